/*
 * A request for the transactions recorded on one loyalty card.
 */
namespace Sitecore.Commerce.Services.LoyaltyPrograms
{
  using Entities.LoyaltyPrograms;
  using Sitecore.Diagnostics;

  public class GetLoyaltyCardTransactionsRequest : LoyaltyProgramRequest
  {
    public GetLoyaltyCardTransactionsRequest(LoyaltyCard loyaltyCard)
    {
        // A null card stops construction, although the public setter can still replace the card
        // later.
        Assert.IsNotNull(loyaltyCard, nameof(loyaltyCard));

        this.LoyaltyCard = loyaltyCard;
    }

    public LoyaltyCard LoyaltyCard { get; set; }
  }
}
