namespace Sitecore.Commerce.Services.Customers
{
  /// <summary>
  /// Represents the request object passed into the service provider's DisableCustomer method.
  /// </summary>
  /// <seealso cref="Sitecore.Commerce.Services.Customers.CustomerRequestWithCustomer" />
  public class DisableCustomerRequest : CustomerRequestWithCustomer
  {
    /// <summary>
    /// Initializes a new instance of the <see cref="DisableCustomerRequest" /> class.
    /// </summary>
    /// <param name="commerceCustomer">The commerce customer.</param>
    public DisableCustomerRequest(Entities.Customers.CommerceCustomer commerceCustomer) : base(commerceCustomer)
    {
    }

    /// <summary>
    /// Gets or sets the comment.
    /// </summary>
    /// <value>
    /// The comment.
    /// </value>
    public string Comment { get; set; }
  }
}
