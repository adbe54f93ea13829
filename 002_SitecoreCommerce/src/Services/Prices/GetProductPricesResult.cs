/*
 * Holds prices keyed by string in a dictionary that exists from construction and is filled in
 * place, since Prices has no setter.
 */
using System.Collections.Generic;
using Sitecore.Commerce.Entities.Prices;

namespace Sitecore.Commerce.Services.Prices
{
    public class GetProductPricesResult : ServiceProviderResult
    {
        private readonly IDictionary<string, Price> prices = new Dictionary<string, Price>();

        public IDictionary<string, Price> Prices => this.prices;
    }
}
