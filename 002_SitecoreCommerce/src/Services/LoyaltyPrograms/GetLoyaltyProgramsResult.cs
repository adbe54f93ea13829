/*
 * A result that carries loyalty program summaries, with a public setter so a pipeline step can
 * assign the whole read-only collection.
 */
namespace Sitecore.Commerce.Services.LoyaltyPrograms
{
  using System.Collections.ObjectModel;
  using Entities.LoyaltyPrograms;

  public class GetLoyaltyProgramsResult : LoyaltyProgramResult
  {
    [System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Usage", "CA2227:CollectionPropertiesShouldBeReadOnly")]
    public ReadOnlyCollection<LoyaltyProgramSummary> LoyaltyProgramSummary { get; set; }
  }
}
