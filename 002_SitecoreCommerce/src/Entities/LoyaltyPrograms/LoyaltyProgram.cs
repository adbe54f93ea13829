/*
 * A shop's loyalty program.
 */
namespace Sitecore.Commerce.Entities.LoyaltyPrograms
{
    using System;

    [Serializable]
    public class LoyaltyProgram : MappedEntity
    {
        /// <summary>
        /// Names the owning shop, as ShopName does on LoyaltyCard and LoyaltyProgramSummary.
        /// </summary>
        public string ShopName { get; set; }

        public string Name { get; set; }

        public string Description { get; set; }
    }
}
