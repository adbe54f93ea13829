/*
 * Checks the search computed fields against a small in-memory item tree: a catalog holding one
 * product-type item, two manufacturer items and two items built from the product template. The
 * lamp's reference fields hold item IDs, which the fields must turn into item names. Items that
 * are not products, and fields left unset, must give null.
 */
namespace Commerce.Tests
{
  using Sitecore.Commerce.Categories;
  using Sitecore.Commerce.Search.ComputedFields;
  using Sitecore.ContentSearch;
  using Sitecore.Data;
  using Xunit;

  [Collection("host")]
  public class SearchTests
  {
    [Fact]
    public void ComputedFieldsIndexAProductItemsNamesAndStock()
    {
      // Called only for its setup before any item is built; its return value is not kept.
      InventoryTests.Provider();
      var database = new Database("master");
      var catalog = database.AddItem("catalog", null);
      var lamps = database.AddItem("Lamps", catalog);
      var acme = database.AddItem("Acme", catalog);
      var globex = database.AddItem("Globex", catalog);
      var lamp = database.AddItem("lamp", catalog, templateId: Templates.ProductTemplateId);
      lamp["ExternalID"] = "p1";
      lamp["producttype"] = lamps.ID.ToString();
      // Two IDs joined by a pipe, so the manufacturer field must split them and keep their order:
      // Acme, then Globex.
      lamp["manufacturer"] = acme.ID + "|" + globex.ID;
      var desk = database.AddItem("desk", catalog, templateId: Templates.ProductTemplateId);
      desk["ExternalID"] = "p2";

      Assert.Equal(new[] { "Lamps" }, new ProductTypeName().ComputeValue(new SitecoreIndexableItem(lamp)));
      Assert.Equal(new[] { "Acme", "Globex" }, new ManufacturerName().ComputeValue(new SitecoreIndexableItem(lamp)));
      // The lamp has no category field set, so no value is expected.
      Assert.Null(new CategoryName().ComputeValue(new SitecoreIndexableItem(lamp)));
      Assert.Null(new ProductTypeName().ComputeValue(new SitecoreIndexableItem(lamps)));
      Assert.Equal(new[] { "north" }, new InStockLocations().ComputeValue(new SitecoreIndexableItem(lamp)));
      Assert.Equal(true, new PreOrderable().ComputeValue(new SitecoreIndexableItem(desk)));
      Assert.Null(new OutOfStockLocations().ComputeValue(new SitecoreIndexableItem(acme)));
    }
  }
}
