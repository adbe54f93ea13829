/*
 * A result that carries loyalty program statuses in a read-only collection, which a pipeline step
 * assigns whole; it is null until then.
 */
namespace Sitecore.Commerce.Services.LoyaltyPrograms
{
  using System.Collections.ObjectModel;
  using Entities.LoyaltyPrograms;

  public class GetLoyaltyProgramStatusResult : LoyaltyProgramResult
  {
    [System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Usage", "CA2227:CollectionPropertiesShouldBeReadOnly", Justification = "Required for serialization")]
    public ReadOnlyCollection<LoyaltyProgramStatus> LoyaltyProgramStatuses { get; set; }
  }
}
