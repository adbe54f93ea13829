using Sitecore.Commerce.Entities.Customers;

namespace Sitecore.Commerce.Services.Customers
{
  /// <summary>
   /// Represents the result returned from the service provider's GetCustomer method.
   /// </summary>
  public class GetCustomerResult : CustomerResult
  {
    /// <summary>
    /// Gets or sets the <see cref="CommerceCustomer"/> instance.
    /// </summary>
    /// <value>
    /// The <see cref="CommerceCustomer"/> instance.
    /// </value>
    public CommerceCustomer CommerceCustomer { get; set; }
  }
}
