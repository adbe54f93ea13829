using System.Linq;

namespace Sitecore.Commerce.Services.Customers
{
  /// <summary>
  /// Represents a result from the customer service provider.
  /// </summary>
  public class CustomerResult : ServiceProviderResult
  {
  }
}
