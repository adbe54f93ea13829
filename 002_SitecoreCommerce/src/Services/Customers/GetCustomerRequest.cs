/*
 * Asks the getCustomer pipeline for one customer by its external ID. The constructor rejects null,
 * but an empty string passes.
 */
using Sitecore.Diagnostics;

namespace Sitecore.Commerce.Services.Customers
{
  /// <summary>
  /// Represents the request object passed into the service provider's GetCustomer method.
  /// </summary>
  public class GetCustomerRequest : CustomerRequest
  {
    public GetCustomerRequest(string externalId)
    {
      Assert.ArgumentNotNull(externalId, "externalId");
      this.ExternalId = externalId;
    }

    public string ExternalId { get; set; }
  }
}
