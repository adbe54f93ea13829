/*
 * Carries the stock updates that a back-in-stock lookup returns, in a collection that starts as an
 * empty list and refuses null on set.
 */
namespace Sitecore.Commerce.Services.Inventory
{
    using Sitecore.Commerce.Entities.Inventory;
    using Sitecore.Diagnostics;
    using System.Collections.Generic;

    public class GetBackInStockInformationResult : ServiceProviderResult
    {
        /// <summary>
        /// Starts as an empty List typed as IReadOnlyCollection, so the property never returns
        /// null.
        /// </summary>
        private IReadOnlyCollection<StockInformationUpdate> _stockInformationUpdates = new List<StockInformationUpdate>();

        /// <summary>Gets or sets the back in stock information.</summary>
        /// <value>The stock information.</value>
        public IReadOnlyCollection<StockInformationUpdate> StockInformationUpdates
        {
            get => this._stockInformationUpdates;
            set
            {
                Assert.ArgumentNotNull(value, nameof(value));
                this._stockInformationUpdates = value;
            }
        }
    }
}
