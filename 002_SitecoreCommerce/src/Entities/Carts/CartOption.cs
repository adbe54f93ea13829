/*
 * One option chosen for a cart line's product.
 */
namespace Sitecore.Commerce.Entities.Carts
{
    using System;

    [Serializable]
    public class CartOption : Entity
    {
        public string OptionId { get; set; }

        public string Value { get; set; }

        public string Description { get; set; }
    }
}
