/*
 * Default token provider that gives no token for any shop. Unlike the currency and domain
 * providers, its method is not virtual, so replacing it means implementing
 * IAuthenticationTokenProvider instead.
 */
namespace Sitecore.Commerce.Providers
{
    using Sitecore.Commerce.Entities;

    /// <summary>
    /// Represents the default authentication token provider.
    /// </summary>
    public class AuthenticationTokenProvider : IAuthenticationTokenProvider
    {
        /// <summary>
        /// Gets the authentication token.
        /// </summary>
        /// <param name="shop">The shop.</param>
        /// <returns>The authentication key/token pair.
        /// Null if it is not a web session.</returns>
        public AuthenticationToken GetToken(Shop shop)
        {
            return null;
        }
    }
}
