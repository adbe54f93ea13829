/*
 * A submitted cart: its order id, when it was placed, its tracking number and whether it was placed offline.
 */
namespace Sitecore.Commerce.Entities.Orders
{
    using System;
    using Sitecore.Commerce.Entities.Carts;

    [Serializable]
    public class Order : Cart
    {
        public string OrderID { get; set; }

        public DateTime OrderDate { get; set; }

        public string TrackingNumber { get; set; }

        public bool? IsOfflineOrder { get; set; }
    }
}
