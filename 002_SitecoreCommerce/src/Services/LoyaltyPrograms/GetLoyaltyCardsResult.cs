/*
 * A result that holds the loyalty cards found, as a read-only collection that is null until a
 * pipeline step assigns it.
 */
namespace Sitecore.Commerce.Services.LoyaltyPrograms
{
  using System.Collections.ObjectModel;
  using Entities.LoyaltyPrograms;

  public class GetLoyaltyCardsResult : LoyaltyProgramResult
  {
    [System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Usage", "CA2227:CollectionPropertiesShouldBeReadOnly")]
    public ReadOnlyCollection<LoyaltyCard> LoyaltyCards { get; set; }
  }
}
