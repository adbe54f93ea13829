/*
 * Carries a CustomerSearchCriteria into the getCustomers pipeline. Either constructor leaves the
 * request with non-null criteria: the parameterless one creates a fresh object, and the other
 * rejects null. The property setter does not check later assignments.
 */
using Sitecore.Diagnostics;

namespace Sitecore.Commerce.Services.Customers
{
  /// <summary>
  /// Represents the request object passed into the service provider's GetCustomers method.
  /// </summary>
  public class GetCustomersRequest : CustomerRequest
  {
    /// <summary>
    /// Initializes a new instance of the <see cref="GetCustomersRequest"/> class.
    /// </summary>
    public GetCustomersRequest()
    {
      // A new CustomerSearchCriteria has empty ID lists and leaves Name, ShopName and IsDisabled
      // null, so no filter is set.
      this.CustomerSearchCriteria = new CustomerSearchCriteria();
    }

    /// <summary>
    /// Initializes a new instance of the <see cref="GetCustomersRequest"/> class.
    /// </summary>
    /// <param name="customerSearchCriteria">The customer search criteria.</param>
    public GetCustomersRequest(CustomerSearchCriteria customerSearchCriteria)
    {
      Assert.ArgumentNotNull(customerSearchCriteria, "customerSearchCriteria");
      this.CustomerSearchCriteria = customerSearchCriteria;
    }

    /// <summary>
    /// Gets or sets the customer search criteria.
    /// </summary>
    /// <value>
    /// The customer search criteria.
    /// </value>
    public CustomerSearchCriteria CustomerSearchCriteria { get; set; }
  }
}
