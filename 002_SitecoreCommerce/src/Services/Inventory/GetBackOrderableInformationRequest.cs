/*
 * Back-order form of the orderable information request, adding nothing beyond the shared base.
 */
namespace Sitecore.Commerce.Services.Inventory
{
    using Sitecore.Commerce.Entities.Inventory;
    using System.Collections.Generic;

    /// <summary>
    /// Defines the GetBackOrderableInformationRequest.
    /// </summary>
    public class GetBackOrderableInformationRequest : OrderableInformationRequestBase
    {
        /// <summary>
        /// The base constructor rejects a null products sequence.
        /// </summary>
        public GetBackOrderableInformationRequest(string shopName, IEnumerable<InventoryProduct> products) : base(shopName, products)
        {
        }
    }
}
