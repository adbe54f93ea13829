/*
 * Holds a catalogue product: its texts, brand and model, lists of product types, makers,
 * classification groups, specifications, resources, divisions and relation types, one variant
 * specification object and a key-to-value identification map. Every list field starts empty and
 * every list or map setter refuses null, while the identification map is created on first read, so
 * readers never meet a null collection. RemoveAllProperties reaches these same members after the
 * inherited cleanup; a new list member is only reached by that cleanup if it is added there too.
 */
namespace Sitecore.Commerce.Entities.Products
{
  using System;
  using System.Collections.Generic;
  using System.Diagnostics.CodeAnalysis;

  /// <summary>
  /// Defines a product.
  /// </summary>
  [Serializable]
  public class Product : ProductEntity
  {
    /// <summary>
    /// The identification.
    /// </summary>
    private IDictionary<string, string> identification;

    /// <summary>
    /// The classification groups.
    /// </summary>
    private List<ClassificationGroup> classificationGroups = new List<ClassificationGroup>();

    /// <summary>
    /// The manufacturers.
    /// </summary>
    private List<Manufacturer> manufacturers = new List<Manufacturer>();

    /// <summary>
    /// The product types.
    /// </summary>
    private List<ProductType> productTypes = new List<ProductType>();

    /// <summary>
    /// The product specifications.
    /// </summary>
    private List<Specification> productSpecifications = new List<Specification>();

    /// <summary>
    /// The resources.
    /// </summary>
    private List<ProductResource> resources = new List<ProductResource>();

    /// <summary>
    /// The divisions.
    /// </summary>
    private List<Division> divisions = new List<Division>();

    /// <summary>
    /// The relation types.
    /// </summary>
    private List<RelationType> relationTypes = new List<RelationType>();

    /// <summary>
    /// Gets or sets the name.
    /// </summary>
    /// <value>
    /// The name.
    /// </value>
    public virtual string Name { get; set; }

    /// <summary>
    /// Gets or sets the display name.
    /// </summary>
    /// <value>
    /// The display name.
    /// </value>
    public virtual string DisplayName { get; set; }

    /// <summary>
    /// Gets or sets the short description.
    /// </summary>
    /// <value>
    /// The short description.
    /// </value>
    public virtual string ShortDescription { get; set; }

    /// <summary>
    /// Gets or sets the full description.
    /// </summary>
    /// <value>
    /// The full description.
    /// </value>
    public virtual string FullDescription { get; set; }

    /// <summary>
    /// Gets or sets the name of the brand.
    /// </summary>
    /// <value>
    /// The name of the brand.
    /// </value>
    public virtual string BrandName { get; set; }

    /// <summary>
    /// Gets or sets the name of the model.
    /// </summary>
    /// <value>
    /// The name of the model.
    /// </value>
    public virtual string ModelName { get; set; }

    /// <summary>
    /// Gets or sets the product types.
    /// </summary>
    /// <value>
    /// The product types.
    /// </value>
    [SuppressMessage("Microsoft.Usage", "CA2227:CollectionPropertiesShouldBeReadOnly", Justification = "Setter is required for desired functionality and serialization into xDB.")]
    public virtual List<ProductType> ProductTypes 
    {
      get
      {
        return this.productTypes;
      }

      set
      {
        // Null is refused through Sitecore's Assert, so ProductTypes never returns null; the given
        // list is stored itself, so caller and product share one list afterward.
        Sitecore.Diagnostics.Assert.ArgumentNotNull(value, nameof(value));
        this.productTypes = value;
      }
    }

    /// <summary>
    /// Gets or sets the manufacturers.
    /// </summary>
    /// <value>
    /// The manufacturers.
    /// </value>
    [SuppressMessage("Microsoft.Usage", "CA2227:CollectionPropertiesShouldBeReadOnly", Justification = "Setter is required for desired functionality and serialization into xDB.")]
    public virtual List<Manufacturer> Manufacturers { get
      {
        return this.manufacturers;
      }

      set
      {
        // Same rule for Manufacturers: null is refused and the list is shared with the caller, not
        // copied.
        Sitecore.Diagnostics.Assert.ArgumentNotNull(value, nameof(value));
        this.manufacturers = value;
      }
    }

    /// <summary>
    /// Gets or sets the classification groups.
    /// </summary>
    /// <value>
    /// The classification group.
    /// </value>
    [SuppressMessage("Microsoft.Usage", "CA2227:CollectionPropertiesShouldBeReadOnly", Justification = "Setter is required for desired functionality and serialization into xDB.")]
    public virtual List<ClassificationGroup> ClassificationGroups
    {
      get
      {
        return this.classificationGroups;
      }

      set
      {
        // ClassificationGroups leads on to Classification entries and their GlobalSpecifications,
        // so this list is where the product's classification tree starts.
        Sitecore.Diagnostics.Assert.ArgumentNotNull(value, nameof(value));
        this.classificationGroups = value;
      }
    }

    /// <summary>
    /// Gets or sets the product specifications.
    /// </summary>
    /// <value>
    /// The product specifications.
    /// </value>
    [SuppressMessage("Microsoft.Usage", "CA2227:CollectionPropertiesShouldBeReadOnly", Justification = "Setter is required for desired functionality and serialization into xDB.")]
    public virtual List<Specification> ProductSpecifications
    {
      get
      {
        return this.productSpecifications;
      }

      set
      {
        // Product-level values are Specification entries of group, key and value strings, unlike
        // VariantSpecifications, which holds GlobalSpecification definitions with option lists.
        Sitecore.Diagnostics.Assert.ArgumentNotNull(value, nameof(value));
        this.productSpecifications = value;
      }
    }

    /// <summary>
    /// Gets or sets the variant product specifications.
    /// </summary>
    /// <value>
    /// The variant product specifications.
    /// </value>
    public virtual ProductVariantSpecifications VariantSpecifications { get; set; }

    /// <summary>
    /// Gets or sets the product resources.
    /// </summary>
    /// <value>
    /// The product resources.
    /// </value>
    [SuppressMessage("Microsoft.Usage", "CA2227:CollectionPropertiesShouldBeReadOnly", Justification = "Setter is required for desired functionality and serialization into xDB.")]
    public virtual List<ProductResource> Resources
    {
      get
      {
        return this.resources;
      }

      set
      {
        // Resources takes ProductResource entries, which refer to media by URI and media item id
        // rather than holding bytes as the Resource class does.
        Sitecore.Diagnostics.Assert.ArgumentNotNull(value, nameof(value));
        this.resources = value;
      }
    }

    /// <summary>
    /// Gets or sets the divisions.
    /// </summary>
    /// <value>
    /// The divisions.
    /// </value>
    [SuppressMessage("Microsoft.Usage", "CA2227:CollectionPropertiesShouldBeReadOnly", Justification = "Setter is required for desired functionality and serialization into xDB.")]
    public virtual List<Division> Divisions 
    {
      get
      {
        return this.divisions;
      }

      set
      {
        Sitecore.Diagnostics.Assert.ArgumentNotNull(value, nameof(value));
        this.divisions = value;
      }
    }

    /// <summary>
    /// Gets or sets the relation types.
    /// </summary>
    /// <value>
    /// The relation types.
    /// </value>
    [SuppressMessage("Microsoft.Usage", "CA2227:CollectionPropertiesShouldBeReadOnly", Justification = "Setter is required for desired functionality and serialization into xDB.")]
    public virtual List<RelationType> RelationTypes 
    {
      get
      {
        return this.relationTypes;
      }

      set
      {
        // Each RelationType carries Relation entries, and each Relation names a Product and a
        // ReferredProduct.
        Sitecore.Diagnostics.Assert.ArgumentNotNull(value, nameof(value));
        this.relationTypes = value;
      }
    }

    /// <summary>
    /// Gets or sets the identification.
    /// </summary>
    /// <value>
    /// The identification.
    /// </value>
    public virtual IDictionary<string, string> Identification
    {
      get
      {
        // Created on the first read when no map is held yet, so a fresh product hands back an
        // empty Dictionary instead of null; later reads return that same instance, so entries
        // added through the getter are kept.
        return this.identification ?? (this.identification = new Dictionary<string, string>());
      }

      set
      {
        Sitecore.Diagnostics.Assert.ArgumentNotNull(value, nameof(value));
        // The setter has no fallback of its own: a null argument is refused, so after any
        // successful set the field stays non-null.
        this.identification = value;
      }
    }
    
    /// <summary>
    /// Clears this product, then its nested members in a fixed order: the variant specifications
    /// object first, then the seven lists in the order they are listed below.
    /// </summary>
    public override void RemoveAllProperties()
    {
      base.RemoveAllProperties();

      // VariantSpecifications is a single object with no default and may still be null here; it
      // goes to the static single-entity helper rather than the collection helper.
      RemoveAllPropertiesFromEntity(this.VariantSpecifications);
      
      // Each list is handed to the collection helper in turn; all seven start as empty lists and
      // cannot be set to null, so every call receives a list, possibly empty.
      this.RemoveCollectionProperties(this.ProductTypes);
      this.RemoveCollectionProperties(this.Manufacturers);
      this.RemoveCollectionProperties(this.ClassificationGroups);
      this.RemoveCollectionProperties(this.ProductSpecifications);
      this.RemoveCollectionProperties(this.Resources);
      this.RemoveCollectionProperties(this.Divisions);
      this.RemoveCollectionProperties(this.RelationTypes);
    }
  }
}
