/*
 * Holds the stock locations that a stock locations lookup reports for choosing from, kept as a
 * read-only collection that is empty at first and cannot be set to null.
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

    /// <summary>Defines a result object that holds the available <see cref="StockLocation" />s to choose from.</summary>
    public class GetStockLocationsResult : ServiceProviderResult
    {
        /// <summary>
        /// An empty list wrapped read-only, so the property is never null even when no locations
        /// were added.
        /// </summary>
        private ReadOnlyCollection<StockLocation> stockLocations = new ReadOnlyCollection<StockLocation>(new List<StockLocation>());

        /// <summary>Gets or sets the collection of <see cref="StockLocation" />s that are available to choose from.</summary>
        /// <value>The locations.</value>
        [SuppressMessage("Microsoft.Usage", "CA2227:CollectionPropertiesShouldBeReadOnly", Justification = "Setter is required for desired functionality.")]
        public ReadOnlyCollection<StockLocation> StockLocations
        {
            get => this.stockLocations;
            set
            {
                // Null throws; assign an empty collection to clear the locations.
                Assert.ArgumentNotNull(value, nameof(value));
                this.stockLocations = value;
            }
        }
    }
}
