/*
 * Request for listing a user's wish lists in a shop. The shop name resolves to the base Shop
 * through the obsolete ShopName property while the request is constructed.
 */
namespace Sitecore.Commerce.Services.WishLists
{
  using Sitecore.Diagnostics;

  /// <summary>
  /// Defines a GetWishListsRequest.
  /// </summary>
  public class GetWishListsRequest : WishListRequest
  {
    /// <summary>
    /// Initializes a new instance of the <see cref="GetWishListsRequest" /> class.
    /// </summary>
    /// <param name="userId">The user id.</param>
    /// <param name="shopName">Name of the shop.</param>
    public GetWishListsRequest(string userId, string shopName)
      {
          // Both arguments must be non-null and non-empty.
          Assert.IsNotNullOrEmpty(userId, "userId");
          Assert.IsNotNullOrEmpty(shopName, "shopName");

          this.UserId = userId;
          // Assigning through ShopName calls the shop provider at construction.
          this.ShopName = shopName;
      }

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
          // Returns the resolved Shop's name, which is null if no shop is set.
          return this.GetShopName();
        }

        set
        {
          this.SetShopName(value);
        }
      }

      /// <summary>
      /// Gets or sets the user identifier.
      /// </summary>
      /// <value>
      /// The user identifier.
      /// </value>
      public string UserId { get; set; }
    }
}
