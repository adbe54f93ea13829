/*
 * Holds index stock information entries for a stock-status-for-indexing lookup, starting as an
 * empty sequence.
 */
namespace Sitecore.Commerce.Services.Inventory
{
    #region

    using Sitecore.Commerce.Entities.Inventory;
    using System.Collections.Generic;
    using System.Linq;

    #endregion

    /// <summary>Defines the GetStockStatusForIndexingResult.</summary>
    public class StockStatusForIndexingResult : ServiceProviderResult
    {
        /// <summary>Initializes a new instance of the <see cref="StockStatusForIndexingResult" /> class.</summary>
        public StockStatusForIndexingResult()
        {
            // Empty rather than null, so consumers can enumerate a fresh result; the setter has no
            // null check, so an assignment can still set it to null.
            this.IndexStockInformation = Enumerable.Empty<IndexStockInformation>();
        }

        /// <summary>Gets or sets the index stock information.</summary>
        /// <value>The index stock information.</value>
        public IEnumerable<IndexStockInformation> IndexStockInformation { get; set; }
    }
}
