/*
 * Holds the supported currencies in a collection that is never null: it starts empty and the
 * setter rejects null.
 */
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Diagnostics.CodeAnalysis;
using Sitecore.Commerce.Entities.Carts;

namespace Sitecore.Commerce.Services.Prices
{
    using Sitecore.Diagnostics;

    public class GetSupportedCurrenciesResult : ServiceProviderResult
    {
        /// <summary>
        /// Starts as an empty read-only wrapper, so readers can enumerate Currencies without a null
        /// check even when nothing ever assigns it.
        /// </summary>
        private ReadOnlyCollection<string> currencies = new ReadOnlyCollection<string>(new List<string>());

        [SuppressMessage("Microsoft.Usage", "CA2227:CollectionPropertiesShouldBeReadOnly", Justification = "Required for desired functionality.")]
        public ReadOnlyCollection<string> Currencies
        {
            get => this.currencies;
            set
            {
                Assert.IsNotNull(value, "value");
                this.currencies = value;
            }
        }
    }
}
