/*
 * Supplies the account domain names for shop users and for customers.
 */
namespace Sitecore.Commerce.Providers
{
  /// <summary>
  /// A domain provider.
  /// </summary>
  public interface IDomainProvider
  {
    /// <summary>
    /// Gets the user domain.
    /// </summary>
    /// <returns>The user domain.</returns>
    string GetUserDomain();
    /// <summary>
    /// Counterpart of GetUserDomain for customer accounts.
    /// </summary>
    string GetCustomerDomain();
  }
}
