using System.Linq;

namespace Sitecore.Commerce.Services.Customers
{
  /// <summary>
  /// Represents the result returned from the service provider's DisableCustomer method.
  /// </summary>
  /// <seealso cref="Sitecore.Commerce.Services.Customers.CustomerResult" />
  public class DisableCustomerResult : CustomerResultWithCart
  {
  }
}
