/*
 * The request of the visited-product-details-page pipeline: the shop, the product shown with its
 * parent category, and its price when the page shows one.
 */
namespace Sitecore.Commerce.Services.Catalog
{
    public class VisitedProductDetailsPageRequest : ServiceProviderRequest
    {
        public VisitedProductDetailsPageRequest(string shopName, string productId, string productName, string parentCategoryId, string parentCategoryName)
        {
            this.SetShopName(shopName);
            this.ProductId = productId;
            this.ProductName = productName;
            this.ParentCategoryId = parentCategoryId;
            this.ParentCategoryName = parentCategoryName;
        }

        public string ProductId { get; set; }

        public string ProductName { get; set; }

        public string ParentCategoryId { get; set; }

        public string ParentCategoryName { get; set; }

        public decimal? Amount { get; set; }

        public string CurrencyCode { get; set; }
    }
}
