/*
 * Serves as the base result for pre-order and back-order lookups, holding a sequence of
 * OrderableInformation that begins empty.
 */
namespace Sitecore.Commerce.Services.Inventory
{
    #region

    using Sitecore.Commerce.Entities.Inventory;
    using System.Collections.Generic;
    using System.Linq;

    #endregion

    /// <summary>
    /// Defines the OrderableInformationResultBase.
    /// </summary>
    public class OrderableInformationResultBase : ServiceProviderResult
    {
        /// <summary>Initializes a new instance of the <see cref="OrderableInformationResultBase"/> class.</summary>
        public OrderableInformationResultBase()
            : base()
        {
            // Seeded with an empty sequence, so a result that the pipeline leaves untouched still
            // enumerates; the setter itself accepts null.
            this.OrderableInformation = Enumerable.Empty<OrderableInformation>();
        }

        /// <summary>Gets or sets the orderable information.</summary>
        /// <value>The orderable information.</value>
        public IEnumerable<OrderableInformation> OrderableInformation { get; set; }
    }
}
