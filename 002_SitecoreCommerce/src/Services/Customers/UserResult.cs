namespace Sitecore.Commerce.Services.Customers
{
  /// <summary>
  /// Represents a result form the user service provider.
  /// </summary>
  public class UserResult : ServiceProviderResult
  {
  }
}
