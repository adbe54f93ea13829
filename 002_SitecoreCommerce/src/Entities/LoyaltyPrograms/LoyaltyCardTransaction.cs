/*
 * A change of a loyalty card's reward points.
 */
namespace Sitecore.Commerce.Entities.LoyaltyPrograms
{
    using System;

    [Serializable]
    public class LoyaltyCardTransaction : MappedEntity
    {
        public string LoyaltyCardId { get; set; }

        public DateTime TransactionDate { get; set; }

        public decimal RewardPointAmount { get; set; }

        public string Description { get; set; }
    }
}
