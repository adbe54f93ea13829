/*
 * How a cart's lines are shipped: the party shipped to, the method and provider, and the lines it covers.
 */
namespace Sitecore.Commerce.Entities.Carts
{
    using System;
    using System.Collections.Generic;

    [Serializable]
    public class ShippingInfo : MappedEntity
    {
        public string PartyID { get; set; }

        public string ShippingMethodID { get; set; }

        public string ShippingProviderID { get; set; }

        public List<string> LineIDs { get; set; } = new List<string>();
    }
}
