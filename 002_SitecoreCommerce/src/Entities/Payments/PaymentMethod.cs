/*
 * A way to pay that a shop offers, under one of its payment options.
 */
namespace Sitecore.Commerce.Entities.Payments
{
    using System;

    [Serializable]
    public class PaymentMethod : MappedEntity
    {
        public string ShopName { get; set; }

        public string Name { get; set; }

        public string Description { get; set; }

        public string PaymentOptionId { get; set; }
    }
}
