namespace Sitecore.Commerce.Services.Customers
{
  /// <summary>
  /// Represents a request to the customer service provider.
  /// </summary>
  public class CustomerRequest : ServiceProviderRequest
  {
  }
}
