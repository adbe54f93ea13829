/*
 * The request of the product-sorting pipeline: the shop, the key the products are sorted by and
 * the sort direction.
 */
namespace Sitecore.Commerce.Services.Catalog
{
    public class ProductSortingRequest : ServiceProviderRequest
    {
        public ProductSortingRequest(string shopName, string sortKey, int? sortDirection)
        {
            this.SetShopName(shopName);
            this.SortKey = sortKey;
            this.SortDirection = sortDirection;
        }

        public string SortKey { get; set; }

        public int? SortDirection { get; set; }
    }
}
