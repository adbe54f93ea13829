/*
 * The summary of an order in a list of orders: its cart values, order id and date.
 */
namespace Sitecore.Commerce.Entities.Orders
{
    using System;
    using Sitecore.Commerce.Entities.Carts;

    [Serializable]
    public class OrderHeader : CartBase
    {
        public string OrderID { get; set; }

        public DateTime OrderDate { get; set; }
    }
}
