/*
 * The request of the visited-category-page pipeline: the shop and the category shown.
 */
namespace Sitecore.Commerce.Services.Catalog
{
    public class VisitedCategoryPageRequest : ServiceProviderRequest
    {
        public VisitedCategoryPageRequest(string shopName, string categoryId, string categoryName)
        {
            this.SetShopName(shopName);
            this.CategoryId = categoryId;
            this.CategoryName = categoryName;
        }

        public string CategoryId { get; set; }

        public string CategoryName { get; set; }
    }
}
