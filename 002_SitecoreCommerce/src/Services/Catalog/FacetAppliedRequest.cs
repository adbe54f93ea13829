/*
 * The request of the facet-applied pipeline: the shop, the facet and whether it was switched on.
 */
namespace Sitecore.Commerce.Services.Catalog
{
    public class FacetAppliedRequest : ServiceProviderRequest
    {
        public FacetAppliedRequest(string shopName, string facet, bool isApplied)
        {
            this.SetShopName(shopName);
            this.Facet = facet;
            this.IsApplied = isApplied;
        }

        public string Facet { get; set; }

        public bool IsApplied { get; set; }
    }
}
