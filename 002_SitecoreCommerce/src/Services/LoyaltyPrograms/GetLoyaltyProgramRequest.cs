/*
 * A request for one loyalty program by id within a shop, optionally for a user.
 */
namespace Sitecore.Commerce.Services.LoyaltyPrograms
{
  using Sitecore.Diagnostics;

  public class GetLoyaltyProgramRequest : LoyaltyProgramRequest
  {
    public GetLoyaltyProgramRequest(string shopName, string programId, string userId = null)
    {
      // The shop name and program id must be non-null and non-empty, while the user id may stay
      // null.
      Assert.IsNotNullOrEmpty(shopName, nameof(shopName));
      Assert.IsNotNullOrEmpty(programId, "programID");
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
