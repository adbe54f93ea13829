/*
 * Base for customer requests built around one CommerceCustomer, such as create, update, delete,
 * enable and disable and the party and payment-info requests. The constructor rejects a null
 * customer, so each request starts with one. Unlike UserRequestWithUser, the customer can be
 * replaced later through the setter.
 */
using Sitecore.Commerce.Entities.Customers;
using Sitecore.Diagnostics;

namespace Sitecore.Commerce.Services.Customers
{
  /// <summary>
  /// Represents a request to the customer service provider with the commerce customer as a property.
  /// </summary>
  public abstract class CustomerRequestWithCustomer : CustomerRequest
  {
    protected CustomerRequestWithCustomer(CommerceCustomer commerceCustomer)
    {
      Assert.ArgumentNotNull(commerceCustomer, "commerceCustomer");
      this.commerceCustomer = commerceCustomer;
    }

    /// <summary>
    /// Not readonly, because the public setter below replaces it.
    /// </summary>
    private CommerceCustomer commerceCustomer;

    /// <summary>
    /// Gets or sets the commerce customer.
    /// </summary>
    /// <value>
    /// The commerce customer.
    /// </value>
    public CommerceCustomer CommerceCustomer
    {
      get
      {
        return this.commerceCustomer;
      }

      set
      {
        Assert.IsNotNull(value, typeof(CommerceCustomer));
        this.commerceCustomer = value;
      }
    }
  }
}
