/*
 * The summary of a loyalty program in a list of programs.
 */
namespace Sitecore.Commerce.Entities.LoyaltyPrograms
{
    using System;

    [Serializable]
    public class LoyaltyProgramSummary : MappedEntity
    {
        public string ShopName { get; set; }

        public string Name { get; set; }
    }
}
