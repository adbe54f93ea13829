/*
 * Carries the stock information that a product stock locations lookup returns, as a read-only
 * collection that starts empty and can be replaced but never set to null.
 */
namespace Sitecore.Commerce.Services.Inventory
{
    #region

    using Sitecore.Commerce.Entities;
    using Sitecore.Commerce.Entities.Inventory;
    using Sitecore.Diagnostics;
    using System.Collections.Generic;
    using System.Collections.ObjectModel;
    using System.Diagnostics.CodeAnalysis;

    #endregion

    public class GetProductStockLocationsResult : ServiceProviderResult
    {
        /// <summary>
        /// Starts as an empty read-only wrapper, so readers can enumerate the result without a null
        /// check before any pipeline fills it.
        /// </summary>
        private ReadOnlyCollection<StockInformation> stockInformation = new ReadOnlyCollection<StockInformation>(new List<StockInformation>());

        /// <summary>The locations.</summary>
        [SuppressMessage("Microsoft.Usage", "CA2227:CollectionPropertiesShouldBeReadOnly", Justification = "Setter is required for desired functionality.")]
        public ReadOnlyCollection<StockInformation> StockInformation
        {
            get => this.stockInformation;
            set
            {
                Assert.IsNotNull(value, nameof(value));
                this.stockInformation = value;
            }
        }
    }
}
