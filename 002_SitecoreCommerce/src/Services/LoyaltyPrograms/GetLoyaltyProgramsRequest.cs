/*
 * A request for the loyalty programs of a shop, optionally with a user id.
 */
namespace Sitecore.Commerce.Services.LoyaltyPrograms
{
  using Sitecore.Diagnostics;

  public class GetLoyaltyProgramsRequest : LoyaltyProgramRequest
  {
    public GetLoyaltyProgramsRequest(string shopName, string userId = null)
    {
      // A null or empty shop name stops construction, and the user id is optional.
      Assert.IsNotNullOrEmpty(shopName, nameof(shopName));
      this.ShopName = shopName;
      this.UserId = userId;
    }

    [System.Obsolete("Use the base request Shop.Name method instead.")]
    public new string ShopName
    {
      get => base.GetShopName();
      set => base.SetShopName(value);
    }
    public string UserId { get; set; }
  }
}
