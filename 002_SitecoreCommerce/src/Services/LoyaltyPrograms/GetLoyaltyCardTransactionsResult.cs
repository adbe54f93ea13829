/*
 * A result that carries the card's transactions as a read-only collection, null until a pipeline
 * step assigns it.
 */
namespace Sitecore.Commerce.Services.LoyaltyPrograms
{
  using System.Collections.ObjectModel;
  using Entities.LoyaltyPrograms;

  public class GetLoyaltyCardTransactionsResult : LoyaltyProgramResult
  {
    [System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Usage", "CA2227:CollectionPropertiesShouldBeReadOnly")]
    public ReadOnlyCollection<LoyaltyCardTransaction> LoyaltyCardTransactions { get; set; }
  }
}
