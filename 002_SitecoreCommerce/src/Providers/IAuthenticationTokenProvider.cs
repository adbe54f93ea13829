using Sitecore.Commerce.Entities;

namespace Sitecore.Commerce.Providers
{
  /// <summary>
  /// An authentication token provider.
  /// </summary>
  public interface IAuthenticationTokenProvider
  {
    /// <summary>
    /// Gets the token for the specified shop.
    /// </summary>
    /// <param name="shop">The shop.</param>
    /// <returns>The token.</returns>
    AuthenticationToken GetToken(Shop shop);
  }
}
