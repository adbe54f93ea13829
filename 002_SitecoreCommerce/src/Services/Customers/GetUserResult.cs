using Sitecore.Commerce.Entities.Customers;

namespace Sitecore.Commerce.Services.Customers
{
  /// <summary>
  /// Represents the result returned from the service provider's GetUser method.
  /// </summary>
  public class GetUserResult : UserResult
  {
    /// <summary>
    /// Gets or sets the <see cref="CommerceUser"/> instance.
    /// </summary>
    /// <value>
    /// The <see cref="CommerceUser"/> instance.
    /// </value>
    public CommerceUser CommerceUser { get; set; }
  }
}
