using Sitecore.Commerce.Entities.Customers;

namespace Sitecore.Commerce.Services.Customers
{
  /// <summary>
  /// Represents a result from the customer service provider that has a Commerce Customer as a property.
  /// </summary>
  public class CustomerResultWithCart : CustomerResult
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
