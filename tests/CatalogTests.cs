/*
 * Checks that each catalog page action on the catalog service provider records one page event on
 * the current visit page, in call order, and that the custom values and the converted xConnect
 * events carry the request data.
 */
namespace Commerce.Tests
{
  using System.Linq;
  using Sitecore.Commerce.CustomModels.PageEvents;
  using Sitecore.Commerce.Services.Catalog;
  using Sitecore.Configuration;
  using Xunit;

  [Collection("host")]
  public class CatalogTests
  {
    [Fact]
    public void CatalogPageActionsRegisterTheirPageEvents()
    {
      // Start reloads configuration and begins a new visit, so the page event list starts empty
      // and indexes 0 to 4 match the five calls below.
      Host.Start();
      var provider = (CatalogServiceProvider)Factory.CreateObject("catalogServiceProvider", true);

      provider.SearchInitiated(new SearchInitiatedRequest("storefront", "lamp", 3));
      provider.ProductSorting(new ProductSortingRequest("storefront", "price", 1));
      provider.FacetApplied(new FacetAppliedRequest("storefront", "brand", true));
      provider.VisitedCategoryPage(new VisitedCategoryPageRequest("storefront", "c1", "Lamps"));
      provider.VisitedProductDetailsPage(new VisitedProductDetailsPageRequest("storefront", "p1", "Desk Lamp", "c1", "Lamps") { Amount = 19.5m, CurrencyCode = "EUR" });

      var events = Host.PageEvents();
      // The assertions below pick events by position, so reordering the calls shifts every index.
      Assert.Equal(new[] { "Search", "Product Sorting", "Facet Applied", "Visited Category Page", "Visited Product Details Page" }, events.Select(e => e.Name));
      Assert.Equal(3, events[0].CustomValues["NumberOfHits"]);
      Assert.Equal(19.5m, events[4].CustomValues["Amount"]);
      // The sort direction 1 passed in the request is read back from the converted event, not from
      // the tracked one.
      Assert.Equal(1, ((ProductSortingPageEvent)Host.ConvertToXConnect(events[1])).SortDirection);
      Assert.True(((FacetAppliedPageEvent)Host.ConvertToXConnect(events[2])).IsApplied);
      Assert.Equal("Lamps", ((VisitedCategoryPageEvent)Host.ConvertToXConnect(events[3])).CategoryName);
    }
  }
}
