/*
 * A request for the program status of one loyalty card, optionally with a set of program ids.
 */
namespace Sitecore.Commerce.Services.LoyaltyPrograms
{
  using System.Collections.Generic;
  using Entities.LoyaltyPrograms;
  using Sitecore.Diagnostics;

  public class GetLoyaltyProgramStatusRequest : LoyaltyProgramRequest
  {
    public GetLoyaltyProgramStatusRequest(LoyaltyCard loyaltyCard, IEnumerable<string> programIds = null)
    {
      // Only the card is required, and ProgramIds may be null; the sequence is stored as passed.
      Assert.IsNotNull(loyaltyCard, nameof(loyaltyCard));

      this.LoyaltyCard = loyaltyCard;
      this.ProgramIds = programIds;
    }

    public LoyaltyCard LoyaltyCard { get; set; }

    [System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Usage", "CA2227:CollectionPropertiesShouldBeReadOnly")]
    public IEnumerable<string> ProgramIds { get; set; }
  }
}
