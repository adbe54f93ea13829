/*
 * A party named on a cart, such as its buyer or accounting customer.
 */
namespace Sitecore.Commerce.Entities.Carts
{
    using System;

    [Serializable]
    public class CartParty : MappedEntity
    {
        public string PartyID { get; set; }

        public string Name { get; set; }
    }
}
