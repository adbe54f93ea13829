/*
 * The outcome of a visitor's request to cancel an order.
 */
namespace Sitecore.Commerce.Entities.Orders
{
    using System;

    /// <summary>
    /// Two outcomes only, numbered 1 and 2; unlike CardType or PaymentOptionType, there is no None
    /// value at 0.
    /// </summary>
    [Serializable]
    public class OrderCancellation : EnumType<OrderCancellation>
    {
        public static readonly OrderCancellation Cancelled = new OrderCancellation(1, "Cancelled");

        public static readonly OrderCancellation NotCancelled = new OrderCancellation(2, "NotCancelled");

        public OrderCancellation()
        {
        }

        /// <summary>
        /// Public, so code outside this class can make an outcome with its own number and name.
        /// </summary>
        public OrderCancellation(int value, string name) : base(value, name)
        {
        }
    }
}
