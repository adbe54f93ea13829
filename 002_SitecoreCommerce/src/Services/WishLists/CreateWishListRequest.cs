/*
 * Request for creating a wish list for a user in a shop. The shop name passes through the obsolete
 * ShopName property, which resolves it to a Shop object through the configured shop provider
 * during construction.
 */
namespace Sitecore.Commerce.Services.WishLists
{
  using Sitecore.Diagnostics;

  /// <summary>
  /// Defines a CreateWishListRequest.
  /// </summary>
  public class CreateWishListRequest : WishListRequest
  {
    /// <summary>
    /// Initializes a new instance of the <see cref="CreateWishListRequest"/> class.
    /// </summary>
    /// <param name="userId">The customer identifier.</param>
    /// <param name="wishListName">Name of the wish list.</param>
    /// <param name="shopName">Name of the shop.</param>
    public CreateWishListRequest(string userId, string wishListName, string shopName)
    {
      // Each argument must be non-null and non-empty.
      Assert.IsNotNullOrEmpty(userId, "customerId");
      Assert.IsNotNullOrEmpty(wishListName, "wishListName");
      Assert.IsNotNullOrEmpty(shopName, "shopName");

      this.UserId = userId;
      this.WishListName = wishListName;
      // Goes through the ShopName setter, so constructing the request calls the shop provider.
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
    /// Gets or sets the name of the wish list.
    /// </summary>
    /// <value>
    /// The name of the wish list.
    /// </value>
    public string WishListName { get; set; }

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
        // Returns the resolved shop's name, which is not necessarily the string that was assigned;
        // null when no shop is set.
        return this.GetShopName();
      }

      set
      {
        // Replaces the base Shop with whatever the shop provider returns for this name.
        this.SetShopName(value);
      }
    }
  }
}
