/*
 * Request for reading one wish list by user ID and wish list ID within a shop. The shop name goes
 * through the obsolete ShopName property, which resolves it to the base Shop through the shop
 * provider.
 */
namespace Sitecore.Commerce.Services.WishLists
{
  using Sitecore.Diagnostics;

  /// <summary>
  /// Defines a GetWishListRequest.
  /// </summary>
  public class GetWishListRequest : WishListRequest
  {
    /// <summary>
    /// Initializes a new instance of the <see cref="GetWishListRequest"/> class.
    /// </summary>
    /// <param name="userId">The user id.</param>
    /// <param name="wishListId">The wish list id.</param>
    /// <param name="shopName">The shop name.</param>
    public GetWishListRequest(string userId, string wishListId, string shopName)
    {
      // All three arguments must be non-null and non-empty.
      Assert.IsNotNullOrEmpty(userId, "userId");
      Assert.IsNotNullOrEmpty(wishListId, "wishListId");
      Assert.IsNotNullOrEmpty(shopName, "shopName");

      this.UserId = userId;
      this.WishListId = wishListId;
      // Uses the ShopName setter, so the shop provider is called during construction.
      this.ShopName = shopName;
    }

    /// <summary>
    /// Gets or sets the users id.
    /// </summary>
    /// <value>
    /// The users identifier.
    /// </value>
    public string UserId { get; set; }

    /// <summary>
    /// Gets or sets the wish list id
    /// </summary>
    /// <value>
    /// The wish list id.
    /// </value>
    public string WishListId { get; set; }

    /// <summary>
    /// Gets or sets the name of the shop.
    /// </summary>
    /// <value>
    /// The name of the shop.
    /// </value>
    [System.Obsolete("Use the base request Shop.Name method instead.")]
    public string ShopName
    {
      get
      {
        // Reads back the resolved Shop's name, or null when no shop is set, rather than the string
        // that was passed in.
        return this.GetShopName();
      }

      set
      {
        this.SetShopName(value);
      }
    }
  }
}
