/*
 * Pre-order form of the orderable information request; all of its fields and checks come from the
 * shared base.
 */
namespace Sitecore.Commerce.Services.Inventory
{
    using Sitecore.Commerce.Entities.Inventory;
    using System.Collections.Generic;

    /// <summary>
    /// Defines the GetPreOrderableInformationRequest.
    /// </summary>
    public class GetPreOrderableInformationRequest : OrderableInformationRequestBase
    {
        /// <summary>
        /// A null products sequence throws in the base constructor.
        /// </summary>
        public GetPreOrderableInformationRequest(string shopName, IEnumerable<InventoryProduct> products)
            : base(shopName, products)
        {
        }
    }
}
