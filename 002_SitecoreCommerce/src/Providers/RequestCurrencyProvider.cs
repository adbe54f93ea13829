/*
 * Default currency provider that returns no currency code for any shop. Its one method is virtual,
 * so a subclass can supply a real code.
 */
namespace Sitecore.Commerce.Providers
{
    using Sitecore.Commerce.Entities;

    /// <summary>
    /// Represents the default request currency provider.
    /// </summary>
    public class RequestCurrencyProvider : IRequestCurrencyProvider
    {
        /// <summary>
        /// Gets the request currency code.
        /// </summary>
        /// <param name="shop">The shop.</param>
        /// <returns>The <see cref="string"/> currency code.</returns>
        public virtual string GetCurrencyCode(Shop shop)
        {
            return null;
        }
    }
}
