using Sitecore.Commerce.Entities;

namespace Sitecore.Commerce.Providers
{
  /// <summary>
  /// A request currency provider.
  /// </summary>
  public interface IRequestCurrencyProvider
  {
    /// <summary>
    /// Gets the currency code.
    /// </summary>
    /// <param name="shop">The shop.</param>
    /// <returns>The currency code.</returns>
    string GetCurrencyCode(Shop shop);
  }
}
