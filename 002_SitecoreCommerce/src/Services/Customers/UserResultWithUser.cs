using Sitecore.Commerce.Entities.Customers;

namespace Sitecore.Commerce.Services.Customers
{
  /// <summary>
  /// Represents a result from the user service provider that has a Commerce User as a property.
  /// </summary>
  public class UserResultWithUser : UserResult
  {
    /// <summary>
    /// Gets or sets the <see cref="CommerceUser"/>.
    /// </summary>
    /// <value>
    /// The <see cref="CommerceUser"/>.
    /// </value>
    public CommerceUser CommerceUser { get; set; }
  }
}
