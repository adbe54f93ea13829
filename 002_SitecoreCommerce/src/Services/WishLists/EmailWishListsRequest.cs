/*
 * Request for e-mailing one or more wish lists; the sequence itself must not be null.
 */
namespace Sitecore.Commerce.Services.WishLists
{
  using System.Collections.Generic;
  using Sitecore.Commerce.Entities.WishLists;
  using Sitecore.Diagnostics;

  /// <summary>
  /// Defines a EmailWishListsRequest.
  /// </summary>
  public class EmailWishListsRequest : WishListRequest
  {
    /// <summary>
    /// Initializes a new instance of the <see cref="EmailWishListsRequest"/> class.
    /// </summary>
    /// <param name="wishLists">The wish lists.</param>
    public EmailWishListsRequest(IEnumerable<WishList> wishLists) 
    {
      // An empty sequence passes, and null entries within it are not checked.
      Assert.ArgumentNotNull(wishLists, "wishLists");
      this.WishLists = wishLists;
    }

    /// <summary>
    /// Gets or sets the WishLists.
    /// </summary>
    public IEnumerable<WishList> WishLists { get; set; }
  }
}
