namespace Sitecore.Commerce.Services.Customers
{
  /// <summary>
  /// Represents the request object passed into the service provider's DeleteCustomer method.
  /// </summary>
  /// <seealso cref="Sitecore.Commerce.Services.Customers.CustomerRequestWithCustomer" />
  public class DeleteCustomerRequest : CustomerRequestWithCustomer
  {
    /// <summary>
    /// Initializes a new instance of the <see cref="DeleteCustomerRequest" /> class.
    /// </summary>
    /// <param name="commerceCustomer">The commerce customer.</param>
    public DeleteCustomerRequest(Entities.Customers.CommerceCustomer commerceCustomer) : base(commerceCustomer)
    {
    }
  }
}
