/*
 * Whether a customer's loyalty card takes part in a program.
 */
namespace Sitecore.Commerce.Entities.LoyaltyPrograms
{
    using System;

    [Serializable]
    public class LoyaltyProgramStatus : Entity
    {
        public string LoyaltyProgramId { get; set; }

        public string LoyaltyCardId { get; set; }

        public bool IsActive { get; set; }
    }
}
