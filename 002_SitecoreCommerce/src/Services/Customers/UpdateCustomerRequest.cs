using Sitecore.Commerce.Entities.Customers;

namespace Sitecore.Commerce.Services.Customers
{
  /// <summary>
  /// Represents the request object passed into the service provider's UpdateCustomer method.
  /// </summary>
  /// <seealso cref="Sitecore.Commerce.Services.Customers.CustomerRequestWithCustomer" />
  public class UpdateCustomerRequest : CustomerRequestWithCustomer
  {
    /// <summary>
    /// Initializes a new instance of the <see cref="UpdateCustomerRequest" /> class.
    /// </summary>
    /// <param name="commerceCustomer">The commerce customer.</param>
    public UpdateCustomerRequest(Entities.Customers.CommerceCustomer commerceCustomer) : base(commerceCustomer)
    {
    }
  }
}
