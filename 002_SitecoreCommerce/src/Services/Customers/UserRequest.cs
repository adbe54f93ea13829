namespace Sitecore.Commerce.Services.Customers
{
  /// <summary>
  /// Represents a request to the user service provider.
  /// </summary>
  public class UserRequest : ServiceProviderRequest
  {
  }
}
