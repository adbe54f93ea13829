/*
 * An adjustment on a cart or line: a charge or a discount, by amount or percentage.
 */
namespace Sitecore.Commerce.Entities.Carts
{
    using System;

    [Serializable]
    public class CartAdjustment : Entity
    {
        public decimal Amount { get; set; }

        public string Description { get; set; }

        public bool IsCharge { get; set; }

        public int LineNumber { get; set; }

        public float Percentage { get; set; }
    }
}
