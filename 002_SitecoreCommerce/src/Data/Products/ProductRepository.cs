/*
 * Reads and writes catalog products as Sitecore items, extending the generic artifact repository
 * for the Product type. Reading goes through PopulateEntity, which fills plain fields and then
 * builds related lists in three ways: pipe-separated item IDs stored in a field, child items under
 * a named sub item, and a "Relations" folder of relation items. Each related list is saved by
 * handing it to one of the injected IProductRelatedEntityRepository properties, which must be set
 * before the matching save method is called. UpdateEntityItem writes the product's fields and
 * turns identification values into lookup item IDs found under a configured path. GetEntityItems
 * lists products by querying the search index named in ProductsIndex rather than walking the
 * content tree.
 */
namespace Sitecore.Commerce.Data.Products
{
  using System;
  using System.Collections.Generic;
  using System.Collections.Specialized;
  using System.Linq;
  using System.Web;
  using Sitecore.ContentSearch;
  using Sitecore.ContentSearch.Linq;
  using Sitecore.ContentSearch.Linq.Common;
  using Sitecore.ContentSearch.SearchTypes;
  using Sitecore.Commerce.Entities;
  using Sitecore.Commerce.Entities.Products;
  using Sitecore.Configuration;
  using Sitecore.Data;  
  using Sitecore.Data.Fields;
  using Sitecore.Data.Items;
  using Sitecore.Diagnostics;
  using Sitecore.SecurityModel;
  using Classification = Sitecore.Commerce.Entities.Products.Classification;

  /// <summary>
  /// Product repository
  /// </summary>
  public class ProductRepository : ArtifactRepository<Product>
  {
    /// <summary>The configured path of the product identification lookup items.</summary>
    private static Lazy<string> identificationPath = new Lazy<string>(() => Factory.GetString("/sitecore/paths/identification", true));

    /// <summary>Gets or sets the manufacturer product related entity repository.</summary>
    /// <value>The manufacturer repository.</value>
    public IProductRelatedEntityRepository<string> ManufacturerRepository { get; set; }

    /// <summary>Gets or sets the division product related entity repository.</summary>
    /// <value>The division repository.</value>
    public IProductRelatedEntityRepository<string> DivisionRepository { get; set; }

    /// <summary>Gets or sets the type product related entity repository.</summary>
    /// <value>The type repository.</value>
    public IProductRelatedEntityRepository<string> TypeRepository { get; set; }

    /// <summary>Gets or sets the classifications product related entity repository.</summary>
    /// <value>The classifications repository.</value>
    public IProductRelatedEntityRepository<ClassificationGroup> ClassificationsRepository { get; set; }

    /// <summary>Gets or sets the resources product related entity repository.</summary>
    /// <value>The resources repository.</value>
    public IProductRelatedEntityRepository<ProductResource> ResourcesRepository { get; set; }

    /// <summary>Gets or sets the global specifications product related entity repository.</summary>
    /// <value>The global specifications repository.</value>
    public IProductRelatedEntityRepository<KeyValuePair<ID, Specification>> GlobalSpecificationsRepository { get; set; }

    /// <summary>Gets or sets the classifications' specifications product related entity repository.</summary>
    /// <value>The classifications' specifications repository.</value>
    public IProductRelatedEntityRepository<KeyValuePair<ID, Specification>> ClassificationsSpecificationsRepository { get; set; }

    /// <summary>Gets or sets the type specifications product related entity repository.</summary>
    /// <value>The type specifications repository.</value>
    public IProductRelatedEntityRepository<KeyValuePair<ID, Specification>> TypeSpecificationsRepository { get; set; }

    /// <summary>Gets or sets the relation product related entity repository.</summary>
    /// <value>The relation product repository.</value>
    public IProductRelatedEntityRepository<RelationType> RelationsRepository { get; set; }

    /// <summary>
    /// This is the index that will be used when populating catalog item relations.
    /// </summary>
    /// <remarks>
    /// You may expand this setting to a dictionary where repository name serves as the key
    /// and the index name as the value. You'll need to handle this via configuration.
    /// </remarks>
    public string ProductsIndex { get; set; }

    /// <summary>Saves the product classifications.</summary>
    /// <param name="externalProductId">The external product identifier.</param>
    /// <param name="classificationGroups">The classification groups.</param>
    public virtual void SaveProductClassifications(string externalProductId, IEnumerable<ClassificationGroup> classificationGroups)
    {
      // Both arguments are checked before the repository, so a null argument is reported even when
      // the repository is also unset.
      Assert.ArgumentNotNull(externalProductId, "externalProductId");
      Assert.ArgumentNotNull(classificationGroups, "classificationGroups");
      var classRepository = this.ClassificationsRepository;
      // The injected repository is read once into a local and asserted, so an unconfigured
      // property fails here with an assertion rather than a null reference inside the save call.
      Assert.IsNotNull(classRepository, "ClassesRepository");
      // The whole set of groups goes over in one call; whether existing entries are replaced or
      // merged is decided by the related repository.
      classRepository.SaveProductEntities(externalProductId, classificationGroups);
    }

    /// <summary>Saves the product manufacturers.</summary>
    /// <param name="externalProductId">The external product identifier.</param>
    /// <param name="manufacturerIds">The manufacturer ids.</param>
    public virtual void SaveProductManufacturers(string externalProductId, IEnumerable<string> manufacturerIds)
    {
      Assert.ArgumentNotNull(externalProductId, "externalProductId");
      Assert.ArgumentNotNull(manufacturerIds, "manufacturerIds");
      var repository = this.ManufacturerRepository;
      Assert.IsNotNull(repository, "ManufacturerRepository");
      // Like the other save methods, this only rejects a null product id; an empty id is passed
      // through to the related repository.
      repository.SaveProductEntities(externalProductId, manufacturerIds);
    }

    /// <summary>Saves the product divisions.</summary>
    /// <param name="externalProductId">The external product identifier.</param>
    /// <param name="divisionIds">The division ids.</param>
    public virtual void SaveProductDivisions(string externalProductId, IEnumerable<string> divisionIds)
    {
      Assert.ArgumentNotNull(externalProductId, "externalProductId");
      Assert.ArgumentNotNull(divisionIds, "divisionIds");
      var repository = this.DivisionRepository;
      Assert.IsNotNull(repository, "DivisionRepository");
      // Division ids are forwarded unchanged; an empty sequence is still passed on, so the related
      // repository decides what an empty list means.
      repository.SaveProductEntities(externalProductId, divisionIds);
    }

    /// <summary>Saves the product types.</summary>
    /// <param name="externalProductId">The external product identifier.</param>
    /// <param name="productTypeIds">The product type ids.</param>
    public virtual void SaveProductTypes(string externalProductId, IEnumerable<string> productTypeIds)
    {
      Assert.ArgumentNotNull(externalProductId, "externalProductId");
      Assert.ArgumentNotNull(productTypeIds, "productTypeIds");
      var repository = this.TypeRepository;
      Assert.IsNotNull(repository, "TypeRepository");
      // Same pattern as the other save methods: the repository property must be assigned, or the
      // assertion above throws.
      repository.SaveProductEntities(externalProductId, productTypeIds);
    }
    
    /// <summary>Saves the product relations.</summary>
    /// <param name="externalProductId">The external product identifier.</param>
    /// <param name="relationTypes">The relation product repository.</param>
    public virtual void SaveProductRelations(string externalProductId, IEnumerable<RelationType> relationTypes)
    {
      Assert.ArgumentNotNull(externalProductId, "externalProductId");
      Assert.ArgumentNotNull(relationTypes, "relationTypes");
      var repository = RelationsRepository;
      Assert.IsNotNull(repository, "RelationsRepository");
      // Each RelationType carries its own list of relations, so one call saves every relation kind
      // for the product.
      repository.SaveProductEntities(externalProductId, relationTypes);
    }

    /// <summary>Saves the product resources.</summary>
    /// <param name="externalProductId">The external product identifier.</param>
    /// <param name="productResources">The product resources.</param>
    public virtual void SaveProductResources(string externalProductId, IEnumerable<ProductResource> productResources)
    {
      Assert.ArgumentNotNull(externalProductId, "externalProductId");
      Assert.ArgumentNotNull(productResources, "productResources");
      var repository = ResourcesRepository;
      Assert.IsNotNull(repository, "ResourcesRepository");
      // Resources are forwarded as entities, not ids; their shape matches what
      // PopulateEntitySubItemCollections reads back from the "Resources" sub item.
      repository.SaveProductEntities(externalProductId, productResources);
    }

    /// <summary>Saves the product specifications.</summary>
    /// <param name="externalProductId">The external product identifier.</param>
    /// <param name="productSpecifications">The product specifications.</param>
    public virtual void SaveProductGlobalSpecifications(string externalProductId, IDictionary<ID, Specification> productSpecifications)
    {
      // The dictionary is passed on as a sequence of ID/Specification pairs, the form the shared
      // helper takes; the helper then checks the arguments, and it rejects an empty product id as
      // well as a null one.
      Assert.IsNotNull(GlobalSpecificationsRepository, "GlobalSpecificationsRepository");
      this.SaveProductSpecifications(externalProductId, productSpecifications, GlobalSpecificationsRepository);
    }

    /// <summary>Saves the product classification specifications.</summary>
    /// <param name="externalProductId">The external product identifier.</param>
    /// <param name="productSpecifications">The product specifications.</param>
    public virtual void SaveProductClassificationsSpecifications(string externalProductId, IDictionary<ID, Specification> productSpecifications)
    {
      // Only the repository is checked here; the null check on the specifications themselves
      // happens in SaveProductSpecifications.
      Assert.IsNotNull(this.ClassificationsSpecificationsRepository, "ClassificationsSpecificationsRepository");
      this.SaveProductSpecifications(externalProductId, productSpecifications, ClassificationsSpecificationsRepository);
    }

    /// <summary>Saves the product type specifications.</summary>
    /// <param name="externalProductId">The external product identifier.</param>
    /// <param name="productSpecifications">The product specifications.</param>
    public virtual void SaveProductTypeSpecifications(string externalProductId, IDictionary<ID, Specification> productSpecifications)
    {
      Assert.IsNotNull(this.TypeSpecificationsRepository, "TypeSpecificationsRepository");
      // The three specification save methods differ only in which repository they pass to the
      // shared helper.
      this.SaveProductSpecifications(externalProductId, productSpecifications, this.TypeSpecificationsRepository);
    }

    /// <summary>Deletes the product.</summary>
    /// <param name="externalId">The external identifier.</param>
    /// <returns>
    ///   <c>true</c> if product deleted succuesfully, <c>false</c> otherwise.
    /// </returns>
    public virtual bool DeleteProduct(string externalId)
    {
      // IsNotNull is used rather than ArgumentNotNull, so a null id raises a general assertion
      // failure instead of an argument exception.
      Assert.IsNotNull(externalId, "externalId");
      // The item is looked up before the SecurityDisabler block begins; only the deletion itself
      // runs inside that block.
      var item = GetEntityItem(GetRepositoryRootItem(), externalId);
      using (new SecurityDisabler())
      {
        if (item != null)
        {
          return base.DeleteItem(item);
        }
      }

      // Returned when no product item matches the external id.
      return false;
    }

    /// <summary>Moves the specified root.</summary>
    /// <param name="root">The root.</param>
    /// <param name="entityItemImmediateRoot">The entity item immediate root.</param>
    /// <param name="entityItem">The entity item.</param>
    protected override void MoveToImmediateRoot(Item root, Item entityItemImmediateRoot, Item entityItem)
    {
      // Product catalog intentionally does not build a tree out of product items.
      // Do nothing since all items have been placed directly under root catalog item.
    }

    /// <summary>Gets the catalog item products.</summary>
    /// <param name="repositoryItem">The repository item.</param>
    /// <returns>All products.</returns>
    protected override IEnumerable<Item> GetEntityItems(Item repositoryItem)
    {
      // Template must hold a valid item ID string; it selects which indexed documents count as
      // products.
      ID id = ID.Parse(Template);
      // The index name has no default, so it must be configured before products can be listed.
      Assert.IsNotNull(this.ProductsIndex, "Unable to retrieve product entities. Product index is not set.");
      using (new SecurityDisabler())
      {
        // The search context is disposed when this block ends, so the query has to be run and
        // turned into items before returning.
        using (IProviderSearchContext context = ContentSearchManager.GetIndex(this.ProductsIndex).CreateSearchContext())
        {
          IQueryable<SearchResultItem> searchContext = context.GetQueryable<SearchResultItem>();
          // Hits are filtered to the context language, the latest version and the product
          // template. The first ToArray runs the query and loads each item while the context is
          // open; the second drops hits whose GetItem returned null, so three hits with one
          // unloadable item yield two items.
          return searchContext
                  .Where(p => p.Language == Sitecore.Context.Language.Name
                    && p["_latestversion"] == "1"
                    && p.TemplateId == id)
                    .Select(searchItem => searchItem.GetItem())
                    .ToArray()
                    .Where(a => a != null)
                    .ToArray();
        }
      }
    }

    /// <summary>Initializes the specified product entity.</summary>
    /// <param name="entityItem">The entity item.</param>
    /// <param name="entity">The stored product.</param>
    protected override void PopulateEntity(Item entityItem, Product entity)
    {
      // The base class fills its part first; the assignments below then set the product-specific
      // properties.
      base.PopulateEntity(entityItem, entity);

      // Each of these fields is read through .Value without a null check, so the item's template
      // must define them.
      entity.ExternalId = entityItem.Fields["ExternalID"].Value;
      entity.Name = entityItem.Fields["Name"].Value;
      // An empty Name field falls back to the item's display name, so the Name returned is not
      // empty as long as the item has a display name.
      if (string.IsNullOrEmpty(entity.Name))
      {
        // If the name is not set, default to the Sitecore item's display name
        entity.Name = entityItem.DisplayName;
      }

      // Unlike Name, DisplayName has no fallback and is taken straight from the item's appearance
      // settings.
      entity.DisplayName = entityItem.Appearance.DisplayName;
      entity.ShortDescription = entityItem.Fields["Short Description"].Value;
      entity.FullDescription = entityItem.Fields["Full Description"].Value;
      entity.BrandName = entityItem.Fields["BrandName"].Value;
      entity.ModelName = entityItem.Fields["ModelName"].Value;
      // The Identification field must be a name-value list field for this cast to succeed.
      var identification = ((NameValueListField)entityItem.Fields["Identification"]).NameValues;
      // Values are copied as stored. Where UpdateEntityItem swapped a value for a lookup item's
      // ID, the ID form comes back and no reverse mapping to the lookup name is done. A key stored
      // twice, for example with "a" and "b", is read by the NameValueCollection indexer as "a,b".
      entity.Identification = identification.AllKeys.ToDictionary(key => key, key => { return identification[key]; });
      // The "Manufacturer" field holds pipe-separated item IDs; the map pairs each entity property
      // with the source item field it is read from.
      entity.Manufacturers = this.PopulateEntityFieldCollections(
        entityItem,
        "Manufacturer",
        typeof(Manufacturer),
        new Dictionary<string, string>
        {
          { "ExternalId", "ExternalID" },
          { "Name", "Name" },
          { "Description", "Description" }
        }).Cast<Manufacturer>().ToList();

      // ExternalId and ProductTypeId are both filled from the same ExternalID field, and the
      // parent link comes from ExternalParentID.
      entity.ProductTypes = this.PopulateEntityFieldCollections(
        entityItem,
        "ProductType",
        typeof(ProductType),
        new Dictionary<string, string>
        {
          { "ExternalId", "ExternalID" },
          { "Name", "Name" },
          { "Description", "Description" },
          { "ParentProductTypeId", "ExternalParentID" },
          { "ProductTypeId", "ExternalID" }
        }).Cast<ProductType>().ToList();

      // Divisions only carry an id and a name; the source field here is named "Divisions", in the
      // plural.
      entity.Divisions = this.PopulateEntityFieldCollections(
        entityItem,
        "Divisions",
        typeof(Division),
        new Dictionary<string, string>
        {
          { "ExternalId", "ExternalID" },
          { "Name", "Name" },
        }).Cast<Division>().ToList();

      // Since we don't have many classification groups in Connect, there will a default one with all the classifications
      var classificationGroups = new List<ClassificationGroup>();
      // The group is made by EntityFactory under the "ClassificationGroup" key, not with new, so
      // the configured entity type is used.
      var classificationGroup = EntityFactory.Create<ClassificationGroup>("ClassificationGroup");
      // The classifications come from the "ProductClasses" field, and each keeps its parent link
      // from ExternalParentID.
      classificationGroup.Classifications = this.PopulateEntityFieldCollections(
        entityItem,
        "ProductClasses",
        typeof(Classification),
        new Dictionary<string, string>
        {
          { "ExternalId", "ExternalID" },
          { "Name", "Name" },
          { "Description", "Description" },
          { "ExternalParentId", "ExternalParentID" }
        }).Cast<Classification>().ToList();
      classificationGroups.Add(classificationGroup);
      // The list always holds exactly one group, even when the product has no classifications; in
      // that case the group's list is empty.
      entity.ClassificationGroups = classificationGroups;

      // Resources are read from the children of a "Resources" sub item, not from a field. Name is
      // taken from each child's display name, so the "DisplayName" field named in the map is not
      // read, and MediaItemId is parsed from the mediaid attribute of the Resource field's XML.
      entity.Resources = this.PopulateEntitySubItemCollections(
        entityItem,
        "Resources",
        typeof(ProductResource),
        new Dictionary<string, string>
        {
          { "ExternalId", "ExternalID" },
          { "Type", "Type" },
          { "Uri", "URI" },
          { "Name", "DisplayName" },
          { "MediaItemId", "Resource" }
        }).Cast<ProductResource>().ToList();

      // Specifications come from the "Specifications" sub item; none of these keys is
      // special-cased, so all four are copied straight from the named fields.
      entity.ProductSpecifications = this.PopulateEntitySubItemCollections(
        entityItem,
        "Specifications",
        typeof(Specification),
        new Dictionary<string, string>
        {
          { "ExternalId", "ExternalID" },
          { "Key", "Key" },
          { "Value", "Value" },
          { "Group", "Group" }
        }).Cast<Specification>().ToList();

      // Product Relations
      entity.RelationTypes = this.PopulateProductRelations(entityItem).ToList();
    }

    /// <summary>Gets the item name.</summary>
    /// <param name="root">The root.</param>
    /// <param name="entity">The entity.</param>
    /// <returns>Item name.</returns>
    protected override string GetEntityItemName(Item root, Product entity)
    {
      // A null name would make the item name impossible to derive, so it is rejected here.
      Assert.IsNotNull(entity.Name, "entity.Name");
      // ProposeValidItemName adjusts the text so it can be used as a Sitecore item name, so the
      // item name can differ from entity.Name.
      return ItemUtil.ProposeValidItemName(entity.Name);
    }

    /// <summary>Updates the entity item.</summary>
    /// <param name="entityItem">The entity item.</param>
    /// <param name="entity">The entity.</param>
    protected override void UpdateEntityItem(Item entityItem, Product entity)
    {
      // The entity's SitecoreItemId is set from the item before any field is edited.
      entity.SitecoreItemId = entityItem.ID.ToGuid();
      // The EditContext commits its changes when disposed, so fields set before the early return
      // below are still saved.
      using (new EditContext(entityItem))
      {
        entityItem["ExternalID"] = entity.ExternalId;
        // The item is renamed on every update, so a changed product name also changes the item
        // name.
        entityItem.Name = ItemUtil.ProposeValidItemName(entity.Name);
        // An empty or whitespace-only display name falls back to Name, so the item always gets a
        // display name.
        entityItem.Appearance.DisplayName = string.IsNullOrWhiteSpace(entity.DisplayName) ? entity.Name : entity.DisplayName;
        entityItem["Name"] = entity.Name;
        entityItem["Short Description"] = entity.ShortDescription;
        entityItem["Full Description"] = entity.FullDescription;
        entityItem["BrandName"] = entity.BrandName;
        entityItem["ModelName"] = entity.ModelName;
        var identificationField = entityItem.Fields["Identification"];
        // When the template has no Identification field, the method stops here; the fields above
        // are still written when the edit context closes.
        if (identificationField == null)
        {
          return;
        }

        // The path setting is read once through the Lazy and kept for the life of the process;
        // Factory.GetString is called with assert set to true. The identification root item must
        // exist in the product item's database.
        var identificationRoot = entityItem.Database.GetItem(identificationPath.Value);
        NameValueCollection value = new NameValueCollection();
        // Each identification pair is written in the dictionary's order; the dictionary already
        // prevents duplicate keys.
        foreach (var item in entity.Identification)
        {
          var nameValue = item.Value;
          // Values are matched against the names of the root's child items. For example, if the
          // value "Barcode" names a child whose ID is {GUID}, the stored value is that ID
          // URL-encoded and upper-cased, so "%7b" becomes "%7B".
          var lookupItem = identificationRoot.Children[item.Value];
          if (lookupItem != null)
          {
            nameValue = HttpUtility.UrlEncode(lookupItem.ID.ToString()).ToUpperInvariant();
          }

          // A value with no matching lookup item is stored as given.
          value.Add(item.Key, nameValue);
        }
        ((NameValueListField)identificationField).NameValues = value;
      }
    }

    /// <summary>Saves the product specifications.</summary>
    /// <param name="externalProductId">The external product identifier.</param>
    /// <param name="productSpecifications">The product specifications.</param>
    /// <param name="specificationsRepository">The specifications repository.</param>
    protected virtual void SaveProductSpecifications(string externalProductId, IEnumerable<KeyValuePair<ID, Specification>> productSpecifications, IProductRelatedEntityRepository<KeyValuePair<ID, Specification>> specificationsRepository)
    {
      // This is stricter than the single-list save methods, since an empty product id is rejected
      // too.
      Assert.ArgumentNotNullOrEmpty(externalProductId, "externalProductId");
      Assert.ArgumentNotNull(productSpecifications, "productSpecifications");
      Assert.ArgumentNotNull(specificationsRepository, "specificationsRepository");
      // The pairs keep their ID keys, so the related repository receives each specification with
      // its ID.
      specificationsRepository.SaveProductEntities(externalProductId, productSpecifications);
    }

    /// <summary>
    /// Populates a product entity's field collection by reading Sitecore items serialized in the specified field name
    /// </summary>
    /// <param name="entityItem">The entity item.</param>
    /// <param name="fieldName">The name of the fields that contains the serialized items.</param>
    /// <param name="collectionMemberType">The entity type of the collection members.</param>
    /// <param name="properties">A list of properties that needs to be populated for each collection member. Dictionary of
    /// (Collection Property Name,source item field name)</param>
    /// <returns>
    ///   Collection of product entities.
    /// </returns>
    protected virtual IEnumerable<ProductEntity> PopulateEntityFieldCollections(Item entityItem, string fieldName, Type collectionMemberType, IDictionary<string, string> properties)
    {
      // The method is an iterator, so none of this runs until the result is enumerated;
      // PopulateEntity enumerates it right away with ToList. A field missing from the template
      // yields an empty sequence.
      if (entityItem.Fields[fieldName] == null)
      {
        yield break;
      }

      string collectionItems = entityItem.Fields[fieldName].Value;
      // An empty field also yields an empty sequence rather than an error.
      if (string.IsNullOrEmpty(collectionItems))
      {
        yield break;
      }

      // Empty pieces are dropped, so "{A}||{B}" gives two IDs.
      string[] collectionItemIds = collectionItems.Split(new[] { "|" }, StringSplitOptions.RemoveEmptyEntries);
      foreach (string collectionItemId in collectionItemIds)
      {
        // Ids that do not resolve to an item in the repository's database are skipped without
        // error.
        Item item = this.Database.GetItem(collectionItemId);

        if (item == null)
        {
          continue;
        }

        // The member type must have a parameterless constructor and derive from ProductEntity, or
        // creation or the cast throws.
        var collectionMember = (ProductEntity)Activator.CreateInstance(collectionMemberType);
        // Created and Updated are read from the standard item fields and converted to UTC.
        collectionMember.Created = DateUtil.IsoDateToDateTime(item[FieldIDs.Created]).ToUniversalTime();
        collectionMember.Updated = DateUtil.IsoDateToDateTime(item[FieldIDs.Updated]).ToUniversalTime();
        collectionMember.SitecoreItemId = item.ID.ToGuid();

        foreach (string propertyName in properties.Keys)
        {
          // Every key in the map must name a public property of the member type that can take a
          // string, since GetProperty returns null for an unknown name.
          collectionMemberType.GetProperty(propertyName).SetValue(collectionMember, item[properties[propertyName]]);
        }

        yield return collectionMember;
      }
    }

    /// <summary>
    /// Populates a product entity's field collection by reading the specified sub item's both current and direct children.
    /// </summary>
    /// <param name="entityItem">The product item.</param>
    /// <param name="itemName">The name of the product's sub item that contains the list of entities.</param>
    /// <param name="collectionMemberType">The entity type of the collection members.</param>
    /// <param name="properties">A list of properties that needs to be populated. In the dictionary, the collection Property Name should be the key, the source item field name should be the value.</param>
    /// <returns>
    ///   Collection of product entities.
    /// </returns>
    protected virtual IEnumerable<ProductEntity> PopulateEntitySubItemCollections(Item entityItem, string itemName, Type collectionMemberType, IDictionary<string, string> properties)
    {
      // Only the first child whose name equals itemName exactly is used; with no such child the
      // result is empty.
      var subItem = entityItem.GetChildren().FirstOrDefault(c => c.Name == itemName);
      if (subItem != null)
      {
        // Only the direct children of the sub item become entities; deeper descendants are not
        // read.
        foreach (Item item in subItem.GetChildren())
        {
          var entity = (ProductEntity)Activator.CreateInstance(collectionMemberType);
          entity.Created = DateUtil.IsoDateToDateTime(item[FieldIDs.Created]).ToUniversalTime();
          entity.Updated = DateUtil.IsoDateToDateTime(item[FieldIDs.Updated]).ToUniversalTime();
          entity.SitecoreItemId = item.ID.ToGuid();

          foreach (var propertyName in properties.Keys)
          {
            object propertyValue;
            switch (propertyName)
            {
              case "Name":
                // Name always comes from the display name, whatever field the map gives for it.
                propertyValue = item.DisplayName;
                break;
              case "MediaItemId":
                // The mapped field is expected to hold XML with a mediaid attribute, as image and
                // file fields do, and that attribute is parsed as the media item's GUID.
                propertyValue = XmlUtility.GetGuidFromAttributeOfXmlNodeString(item[properties[propertyName]], "mediaid");
                break;
              default:
                propertyValue = item[properties[propertyName]];
                break;
            }

            // Each value is set through reflection, so the target property's type must accept what
            // the switch produced.
            collectionMemberType.GetProperty(propertyName).SetValue(entity, propertyValue);
          }

          yield return entity;
        }
      }
    }

    /// <summary>
    /// Populates the product relations.
    /// </summary>
    /// <param name="entityItem">The product item.</param>
    /// <returns>
    ///   Collection of product entities.
    /// </returns>
    protected virtual IEnumerable<RelationType> PopulateProductRelations(Item entityItem)
    {
      // Each child of the "Relations" folder becomes one RelationType; a product with no such
      // folder yields none.
      var relationFolderItem = entityItem.GetChildren().FirstOrDefault(c => c.Name == "Relations");
      if (relationFolderItem != null)
      {
        foreach (Item relation in relationFolderItem.GetChildren())
        {
          // A relation with an empty RelatedProducts field yields a RelationType with an empty
          // Relations list.
          var relatedProductIds = relation["RelatedProducts"].Split(new[] { "|" }, StringSplitOptions.RemoveEmptyEntries);
          List<Relation> productRelations = new List<Relation>();

          foreach (var relatedProductId in relatedProductIds)
          {
            // ID.Parse throws on an entry that is not a valid ID, unlike the string lookup in
            // PopulateEntityFieldCollections; a valid ID with no item is skipped.
            var relProductItem = this.Database.GetItem(ID.Parse(relatedProductId));
            if (relProductItem != null)
            {
              // The referred product is a stub holding only its ExternalID, not a fully populated
              // product.
              var relProductEntity = new Product() { ExternalId = relProductItem["ExternalID"] };
              var productRelation = new Relation() { ReferredProduct = relProductEntity };
              productRelations.Add(productRelation);
            }
          }

          // The relation kind is read from the "Type" field, and the times and item id are taken
          // from the relation item itself.
          var relationType = new RelationType()
          {
            Name = relation["Type"],
            Relations = productRelations,
            Created = DateUtil.IsoDateToDateTime(relation[FieldIDs.Created]).ToUniversalTime(),
            Updated = DateUtil.IsoDateToDateTime(relation[FieldIDs.Updated]).ToUniversalTime(),
            SitecoreItemId = relation.ID.ToGuid()
          };

          yield return relationType;
        }
      }
    }
  }
}
