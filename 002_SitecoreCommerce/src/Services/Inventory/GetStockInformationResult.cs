/*
 * Holds the stock information that a stock information pipeline returns; the constructor seeds an
 * empty sequence so a fresh result's property is not null.
 */
namespace Sitecore.Commerce.Services.Inventory
{
    #region

    using Sitecore.Commerce.Entities.Inventory;
    using System.Collections.Generic;
    using System.Linq;

    #endregion

    /// <summary>Defines a result object that contains the requested <see cref="StockInformation" />.</summary>
    public class GetStockInformationResult : ServiceProviderResult
    {
        /// <summary>Initializes a new instance of the <see cref="GetStockInformationResult" /> class.</summary>
        public GetStockInformationResult()
        {
            // The setter has no check, so a later assignment can still make the property null.
            this.StockInformation = Enumerable.Empty<StockInformation>();
        }

        /// <summary>Gets or sets the stock information.</summary>
        /// <value>The stock information.</value>
        public IEnumerable<StockInformation> StockInformation { get; set; }
    }
}
