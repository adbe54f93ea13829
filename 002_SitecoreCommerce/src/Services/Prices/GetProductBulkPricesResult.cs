/*
 * Collects prices keyed by string in a per-result dictionary that callers fill in place.
 */
using System.Collections.Generic;
using Sitecore.Commerce.Entities.Prices;

namespace Sitecore.Commerce.Services.Prices
{
    public class GetProductBulkPricesResult : ServiceProviderResult
    {
        /// <summary>
        /// Plain Dictionary with the default comparer: keys are case-sensitive, Add throws on a
        /// repeated key and the indexer overwrites.
        /// </summary>
        private readonly IDictionary<string, Price> prices = new Dictionary<string, Price>();

        #region Properties

        // If you find the need to manipulate this collection from outside this project,
        // you should convert it to a IReadOnlyDictionary instead.
        public IDictionary<string, Price> Prices => this.prices;

        #endregion
    }
}
