using System.Collections.Generic;
using Sitecore.Commerce.Entities.Carts;

namespace Sitecore.Commerce.Data.Carts
{
  /// <summary>
  /// A cart repository.
  /// </summary>
  public interface ICartRepository : IEntityRepository<Cart>
  {
    /// <summary>
    /// Returns all carts for the specified shop.
    /// </summary>
    /// <param name="shopName">The shop name.</param>
    /// <returns>All carts for the specified shop.</returns>
    IEnumerable<CartBase> GetAll(string shopName);

    /// <summary>
    /// Returns the carts for the specified user.
    /// </summary>
    /// <param name="userName">The name of the user.</param>
    /// <param name="shopName">The shop name.</param>
    /// <returns>The carts for the specified user.</returns>
    IEnumerable<CartBase> GetByUserName(string userName, string shopName);

    /// <summary>
    /// Gets the cart by cart id.
    /// </summary>
    /// <param name="cartId">The cart id.</param>
    /// <param name="shopName">The shop name.</param>
    /// <returns>The <see cref="Cart"/>.</returns>
    Cart GetByCartId(string cartId, string shopName);
  }
}
