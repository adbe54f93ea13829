/*
 * A request to enrol a user in a loyalty program of a shop.
 */
namespace Sitecore.Commerce.Services.LoyaltyPrograms
{
  using Sitecore.Diagnostics;

  public class JoinLoyaltyProgramRequest : LoyaltyProgramRequest
  {
    /// <summary>
    /// The user id comes before the shop name here, the reverse of the program lookup requests, and
    /// swapped strings still compile. Both must be non-empty, while the program id may be null.
    /// </summary>
    public JoinLoyaltyProgramRequest(string userId, string shopName, string programId = null)
    {
      Assert.IsNotNullOrEmpty(userId, nameof(userId));
      Assert.IsNotNullOrEmpty(shopName, nameof(shopName));
      this.UserId = userId;
      this.ShopName = shopName;
      this.ProgramId = programId;
    }

    public string UserId { get; set; }

    [System.Obsolete("Use the base request Shop.Name method instead.")]
    public new string ShopName
    {
      get => base.GetShopName();
      set => base.SetShopName(value);
    }

    public string ProgramId { get; set; }
  }
}
