namespace Sitecore.Commerce.Services.Customers
{
  /// <summary>
  /// Represents the request object passed into the service provider's CreateCustomer method.
  /// </summary>
  /// <seealso cref="Sitecore.Commerce.Services.Customers.CustomerRequestWithCustomer" />
  public class CreateCustomerRequest : CustomerRequestWithCustomer
  {
    /// <summary>
    /// Initializes a new instance of the <see cref="CreateCustomerRequest" /> class.
    /// </summary>
    /// <param name="commerceCustomer">The commerce customer.</param>
    public CreateCustomerRequest(Entities.Customers.CommerceCustomer commerceCustomer) : base(commerceCustomer)
    {
    }
  }
}
