/*
 * A request for a user's loyalty cards in a shop, optionally for one card id.
 */
namespace Sitecore.Commerce.Services.LoyaltyPrograms
{
  using Sitecore.Diagnostics;

  public class GetLoyaltyCardsRequest : LoyaltyProgramRequest
  {
    public GetLoyaltyCardsRequest(string userId, string shopName, string cardId = null)
    {
      // The user id and shop name must be non-empty, and they come in that argument order; cardId
      // defaults to null.
      Assert.IsNotNullOrEmpty(userId, "customerId");
      Assert.IsNotNullOrEmpty(shopName, "shopName");
      this.UserId = userId;
      this.ShopName = shopName;
      this.CardId = cardId;
    }

    public string UserId { get; set; }

    [System.Obsolete("Use the base request Shop.Name method instead.")]
    public new string ShopName
    {
      get => base.GetShopName();
      set => base.SetShopName(value);
    }

    public string CardId { get; set; }
  }
}
