/*
 * A customer's reference to a party: the party id, a name and the party type (CustomerPartyTypes).
 */
namespace Sitecore.Commerce.Entities.Customers
{
    using System;

    [Serializable]
    public class CustomerParty : MappedEntity
    {
        public string PartyID { get; set; }

        public string Name { get; set; }

        public int PartyType { get; set; }
    }
}
