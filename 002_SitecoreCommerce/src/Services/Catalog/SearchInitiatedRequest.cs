/*
 * The request of the search-initiated pipeline: the shop, the search term and the number of hits.
 */
namespace Sitecore.Commerce.Services.Catalog
{
    public class SearchInitiatedRequest : ServiceProviderRequest
    {
        public SearchInitiatedRequest(string shopName, string searchTerm, int numberOfHits)
        {
            this.SetShopName(shopName);
            this.SearchTerm = searchTerm;
            this.NumberOfHits = numberOfHits;
        }

        public string SearchTerm { get; set; }

        public int NumberOfHits { get; set; }
    }
}
