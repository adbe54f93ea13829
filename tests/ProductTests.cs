/*
 * Runs product synchronization from ExternalCatalog into the master database and reads the results
 * back through the repository, the content tree and the catalog commands. StartWithCatalog starts
 * the host and plugs ExternalCatalog into each listed synchronizeProducts step. It then rebuilds
 * the catalog folders from nothing and resets the external data, so every test starts with the
 * same two products. ExternalCatalog fills each request's properties with the values that the
 * pipelines write as items. Tests then change its static Products and Deleted between runs to
 * drive updates and deletions.
 */
namespace Commerce.Tests
{
  using System;
  using System.Collections.Generic;
  using System.Linq;
  using Sitecore;
  using Sitecore.Commerce.Categories;
  using Sitecore.Commerce.Data.Products;
  using Sitecore.Commerce.Entities.Products;
  using Sitecore.Commerce.Pipelines;
  using Sitecore.Commerce.Products;
  using Sitecore.Commerce.Services.Products;
  using Sitecore.Configuration;
  using Sitecore.ContentSearch;
  using Sitecore.Data;
  using Sitecore.Data.Items;
  using Sitecore.Shell.Framework.Commands;
  using Xunit;

  [Collection("host")]
  public class ProductTests
  {
    private const string Catalog = "/sitecore/commerce/catalog";

    /// <summary>
    /// These pipeline steps are the ones that reach the external system, and StartWithCatalog adds
    /// the commerce.synchronizeProducts. prefix to each name.
    /// </summary>
    private static readonly string[] ExternalPipelines =
    {
      "getExternalCommerceSystemProductList", "synchronizeManufacturers", "synchronizeDivisions", "synchronizeTypes", "synchronizeClassifications",
      "synchronizeResources", "synchronizeGlobalSpecifications", "synchronizeClassificationSpecifications", "synchronizeTypeSpecifications",
      "synchronizeProductEntity", "synchronizeProductManufacturers", "synchronizeProductDivisions", "synchronizeProductTypes",
      "synchronizeProductClassifications", "synchronizeProductResources", "synchronizeProductRelations", "synchronizeProductGlobalSpecifications",
      "synchronizeProductClassificationsSpecifications", "synchronizeProductTypeSpecifications"
    };

    /// <summary>Starts the host with the catalog's content tree, as the host's install makes it.</summary>
    public static Database StartWithCatalog()
    {
      Host.Start();
      Host.PlugInExternalSystem(typeof(ExternalCatalog), ExternalPipelines.Select(n => "commerce.synchronizeProducts." + n).ToArray());
      var master = Database.GetDatabase("master");
      // Deleting the whole /sitecore tree gives each test an empty database, and the null check
      // covers a start where the tree does not exist yet.
      master.GetItem("/sitecore")?.Delete();
      var catalog = master.AddItem("catalog", master.AddItem("commerce", master.AddItem("sitecore", null)));
      // One new template id is shared by all nine folders.
      var folder = ID.NewID;
      foreach (var name in new[] { "products", "manufacturers", "divisions", "types", "resources", "specifications", "classifications", "relation types", "identification" })
      {
        master.AddItem(name, catalog, templateId: folder);
      }

      // The CrossSell item matches the relation type name that ExternalCatalog gives p1, so
      // relations have a type to attach to.
      master.AddItem("CrossSell", master.GetItem(Catalog + "/relation types"));
      master.AddItem("product entity", catalog, new ID("{52AA775A-29B8-4C03-B8A1-FB685BF7E7D0}"));
      // Reset runs after the tree is built, so the external data is back to its two products even
      // after an earlier test changed it.
      ExternalCatalog.Reset();
      return master;
    }

    private static ProductSynchronizationProvider Provider()
    {
      return (ProductSynchronizationProvider)Factory.CreateObject("productSynchronizationProvider", true);
    }

    [Fact]
    public void SynchronizedProductsAreWrittenWithTheirArtifactsAndReadBack()
    {
      var master = StartWithCatalog();

      var result = Provider().SynchronizeProducts(new SynchronizationRequest { Direction = Direction.Inbound });

      Assert.True(result.Success);
      var products = master.GetItem(Catalog + "/products").Children;
      Assert.Equal(new[] { "Desk Lamp", "Shade" }, products.Select(p => p.Name).OrderBy(n => n));
      // After a successful run, no delayed-sync repository item remains under the catalog.
      Assert.Null(DelayedSyncProductRepositoryHelper.GetDelayedSyncRepositoryItem(master.GetItem(Catalog)));
      var index = (ItemIndex)ContentSearchManager.GetIndex("commerce_products_master_index");
      Assert.False(index.IsPaused);
      // The products index must end unpaused and rebuilt exactly once by the run.
      Assert.Equal(1, index.RebuildCount);

      // Reading p1 through the repository gathers the linked artifact items back into one Product.
      var lamp = ((ProductRepository)Factory.CreateObject("productRepository", true)).Get("p1");
      Assert.Equal("Desk Lamp", lamp.Name);
      Assert.Equal("Acme", lamp.Manufacturers.Single().Name);
      Assert.Equal("Home", lamp.Divisions.Single().Name);
      Assert.Equal("Lamps", lamp.ProductTypes.Single().Name);
      Assert.Equal("Desk", lamp.ClassificationGroups.Single().Classifications.Single().Name);
      Assert.Equal("Front", lamp.Resources.Single().Name);
      // The resource keeps the Media id that ExternalCatalog handed out.
      Assert.Equal(ExternalCatalog.Media, lamp.Resources.Single().MediaItemId);
      // The global specification (Wattage 40) and the classification specification (Color Red)
      // both appear, and sorting makes their order irrelevant.
      Assert.Equal(new[] { "Color=Red", "Wattage=40" }, lamp.ProductSpecifications.Select(s => s.Key + "=" + s.Value).OrderBy(s => s));
      Assert.Equal("p2", lamp.RelationTypes.Single().Relations.Single().ReferredProduct.ExternalId);
      Assert.Equal("4006381333931", lamp.Identification["EAN"]);

      var types = master.GetItem(Catalog + "/types");
      Assert.Equal("Lamps", types.Children.Single()["Name"]);
      // Type t2 names t1 as its parent, so Floor is written under Lamps.
      Assert.Equal("Floor", types.Children.Single().Children["Floor"]["Name"]);
      // The type's default values from DefaultValues are written to a Default Values child.
      Assert.Equal("White", types.Children.Single().Children["Default Values"]["Color"]);
      var classification = master.GetItem(Catalog + "/classifications").Children["Lighting"].Children["Desk"];
      Assert.NotEmpty(classification.Children["Specifications"]["Specifications"]);
      Assert.Equal("Watt", master.GetItem(Catalog + "/specifications").Children["Wattage"].Children["Watt"]["Name"]);
      Assert.Equal("image/png", master.GetItem(Catalog + "/resources").Children["Logo"]["MimeType"]);
    }

    [Fact]
    public void ProductsNoLongerInTheExternalSystemAreDeletedAndChangedOnesUpdated()
    {
      var master = StartWithCatalog();
      Provider().SynchronizeProducts(new SynchronizationRequest { Direction = Direction.Inbound });
      // Removing p2, renaming p1 and clearing its relations should make the second run delete one
      // item, rename the other and empty its CrossSell relation field.
      ExternalCatalog.Products.Remove("p2");
      ExternalCatalog.Products["p1"].Name = "Reading Lamp";
      ExternalCatalog.Products["p1"].RelationTypes.Clear();

      Provider().SynchronizeProducts(new SynchronizationRequest { Direction = Direction.Inbound });

      var products = master.GetItem(Catalog + "/products").Children;
      Assert.Equal("Reading Lamp", products.Single().Name);
      Assert.Empty(products.Single().Children["Relations"].Children["CrossSell"]["RelatedProducts"]);
    }

    [Fact]
    public void ProductThatTheExternalSystemDeletedIsDeletedBySynchronizingIt()
    {
      var master = StartWithCatalog();
      Provider().SynchronizeProducts(new SynchronizationRequest { Direction = Direction.Inbound });
      // Marking p2 as deleted makes ExternalCatalog put its id under ProductToDelete for the
      // single-product run.
      ExternalCatalog.Deleted.Add("p2");

      var result = Provider().SynchronizeProduct(new ProductSynchronizationRequest("p2") { Direction = Direction.Inbound });

      // The exact system message is expected, so changing its wording breaks this test.
      Assert.Equal("Synchronize product. Product deleted: p2", result.SystemMessages.Single().Message);
      Assert.Equal(new[] { "Desk Lamp" }, master.GetItem(Catalog + "/products").Children.Select(p => p.Name));
    }

    [Fact]
    public void SynchronizeProductCommandIsOfferedForOneProductItemOnly()
    {
      var master = StartWithCatalog();
      var products = master.GetItem(Catalog + "/products");
      // The item added here takes the product template id as its own id, and the variant template
      // names it as its base template.
      master.AddItem("product", master.GetItem(Catalog), Templates.ProductTemplateId);
      var variantTemplate = master.AddItem("variant", master.GetItem(Catalog));
      variantTemplate[FieldIDs.BaseTemplate] = Templates.ProductTemplateId.ToString();
      var lamp = master.AddItem("lamp", products, templateId: Templates.ProductTemplateId);
      var variant = master.AddItem("lamp variant", products, templateId: variantTemplate.ID);
      var command = new Sitecore.Commerce.Commands.Products.SynchronizeProduct();

      // Two selected items disable the command and a non-product item hides it. A single item
      // whose template is the product template, or is based on it, enables it.
      Assert.Equal(CommandState.Disabled, command.QueryState(new CommandContext(lamp, variant)));
      Assert.Equal(CommandState.Hidden, command.QueryState(new CommandContext(products)));
      Assert.Equal(CommandState.Enabled, command.QueryState(new CommandContext(lamp)));
      Assert.Equal(CommandState.Enabled, command.QueryState(new CommandContext(variant)));
    }

    [Fact]
    public void CommandsSynchronizeTheArtifactsTheSearchedProductsAndTheSelectedProduct()
    {
      var master = StartWithCatalog();
      var products = master.GetItem(Catalog + "/products");

      // SynchronizeArtifacts runs with an empty context, needing no selected item, and writes
      // artifacts such as the one manufacturer.
      new Sitecore.Commerce.Commands.Products.SynchronizeArtifacts().Execute(new CommandContext());
      Assert.Equal("Acme", master.GetItem(Catalog + "/manufacturers").Children.Single().Name);

      Provider().SynchronizeProducts(new SynchronizationRequest { Direction = Direction.Inbound });
      ExternalCatalog.Products["p1"].Name = "Reading Lamp";
      // Later Updated times mark both products as changed for the next synchronization.
      ExternalCatalog.Products["p1"].Updated = DateTime.UtcNow.AddDays(1);
      ExternalCatalog.Products["p2"].Name = "Big Shade";
      ExternalCatalog.Products["p2"].Updated = DateTime.UtcNow.AddDays(1);
      var search = new CommandContext(products);
      // The url parameter carries a quoted search term. Only the lamp is expected to be renamed,
      // so Shade keeps its old name although its Updated time changed too.
      search.Parameters["url"] = "\"text:desk\"";
      new Sitecore.Commerce.Commands.Products.SynchronizeProductList().Execute(search);
      Assert.Equal(new[] { "Reading Lamp", "Shade" }, products.Children.Select(p => p.Name).OrderBy(n => n));

      ExternalCatalog.Deleted.Add("p2");
      // Synchronizing the Shade item while p2 is marked deleted removes that item.
      new Sitecore.Commerce.Commands.Products.SynchronizeProduct().Execute(new CommandContext(products.Children["Shade"]));
      Assert.Equal(new[] { "Reading Lamp" }, products.Children.Select(p => p.Name));
    }

    /// <summary>
    /// Plays the external commerce system's catalog: its artifacts and two products, the desk lamp
    /// p1 (related to p2) and the shade p2; each read step puts into the request what the code
    /// reads from it.
    /// </summary>
    public class ExternalCatalog : PipelineProcessor<ServicePipelineArgs>
    {
      /// <summary>
      /// A new id is made on each run, and tests compare the resource's MediaItemId with it.
      /// </summary>
      public static readonly Guid Media = Guid.NewGuid();

      /// <summary>
      /// Products and Deleted are replaced by Reset and stay null until it runs.
      /// </summary>
      public static Dictionary<string, Product> Products { get; private set; }

      public static List<string> Deleted { get; private set; }

      public static void Reset()
      {
        Deleted = new List<string>();
        Products = new Dictionary<string, Product>
        {
          { "p1", new Product { ExternalId = "p1", Name = "Desk Lamp" } },
          { "p2", new Product { ExternalId = "p2", Name = "Shade" } }
        };
        // Only p1 has an EAN and a CrossSell relation to p2.
        Products["p1"].Identification["EAN"] = "4006381333931";
        Products["p1"].RelationTypes.Add(new RelationType { Name = "CrossSell", Relations = { new Relation { ExternalId = "p2" } } });
      }

      public override void Process(ServicePipelineArgs args)
      {
        var properties = args.Request.Properties;
        var group = new ClassificationGroup { ExternalId = "g1", Name = "Lighting", Classifications = { new Classification { ExternalId = "c1", Name = "Desk" } } };
        var wattage = new GlobalSpecification { ExternalId = "s1", Name = "Wattage", Options = { new GlobalSpecificationOption { ExternalId = "o1", Name = "Watt" } } };
        var specifications = new GlobalSpecifications { Specifications = { wattage } };
        // Single-product runs come as ProductSynchronizationRequest and get that product's values.
        // Every other request gets the catalog-wide product id list and all artifacts.
        var productRequest = args.Request as ProductSynchronizationRequest;
        var values = productRequest == null ? new Dictionary<string, object>
        {
          { "ExternalCommerceSystemProductIds", Products.Keys.ToList() },
          { "Manufacturers", new List<Manufacturer> { new Manufacturer { ExternalId = "m1", Name = "Acme" } } },
          { "Divisions", new List<Division> { new Division { ExternalId = "d1", Name = "Home" } } },
          { "ProductTypes", new List<ProductType> { new ProductType { ExternalId = "t1", Name = "Lamps" }, new ProductType { ExternalId = "t2", Name = "Floor", ParentProductTypeId = "t1" } } },
          { "ClassificationGroups", new List<ClassificationGroup> { group } },
          { "ProductClassificationGroups", new List<ClassificationGroup> { new ClassificationGroup { ExternalId = "g1", Name = "Lighting", Classifications = { new Classification { ExternalId = "c1", Specifications = specifications } } } } },
          { "Resources", new List<Resource> { new Resource { ExternalId = "r1", Name = "Logo", MimeType = "image/png", BinaryData = new byte[] { 1, 2 } } } },
          { "Specifications", new List<GlobalSpecification> { wattage } },
          { "SpecificationCollection", new Dictionary<string, GlobalSpecifications> { { "t1", specifications } } },
          { "DefaultValues", new Dictionary<string, ProductSpecifications> { { "t1", new ProductSpecifications { Specifications = { new Specification { Key = "Color", Value = "White" } } } } } }
        } : new Dictionary<string, object>
        {
          { "ProductToDelete", Deleted.Contains(productRequest.ProductId) ? productRequest.ProductId : null },
          { "Product", Products.ContainsKey(productRequest.ProductId) ? Products[productRequest.ProductId] : null },
          { "ManufacturerIds", new List<string> { "m1" } },
          { "DivisionIds", new List<string> { "d1" } },
          { "ProductTypeIds", new List<string> { "t1" } },
          { "ClassificationGroups", new List<ClassificationGroup> { group } },
          { "ProductResources", new List<ProductResource> { new ProductResource { ExternalId = "r1", Name = "Front", Type = "Image", MediaItemId = Media } } },
          { "RelatedProducts", Products.ContainsKey(productRequest.ProductId) ? Products[productRequest.ProductId].RelationTypes : null },
          { "ProductSpecifications", new List<Specification> { new Specification { ExternalId = "s1", Key = "Wattage", Value = "40" } } },
          { "ClassificationGroup", group },
          { "ProductClassificationsSpecifications", new Dictionary<string, IEnumerable<Specification>> { { "c1", new[] { new Specification { ExternalId = "s2", Key = "Color", Value = "Red" } } } } }
        };
        // Only properties that the request does not already hold are filled, so values set by the
        // caller or by an earlier step are kept, and one processor can serve every step.
        foreach (var value in values.Where(v => properties[v.Key] == null))
        {
          properties[value.Key] = value.Value;
        }
      }
    }
  }
}
