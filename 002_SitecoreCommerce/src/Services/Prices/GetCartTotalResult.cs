/*
 * Returns a Cart, which is null until assigned.
 */
using Sitecore.Commerce.Entities.Carts;

namespace Sitecore.Commerce.Services.Prices
{
    public class GetCartTotalResult : ServiceProviderResult
    {
        public Cart Cart { get; set; }
    }
}
