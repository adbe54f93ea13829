using System.Collections.Generic;
using Sitecore.Commerce.Entities;

namespace Sitecore.Commerce.Services.Customers
{
  /// <summary>
  /// Represents the result returned from the service provider's GetParties method.
  /// </summary>
  public class GetPartiesResult : CustomerResult
  {
    /// <summary>
    /// Gets or sets the parties.
    /// </summary>
    public IReadOnlyCollection<Party> Parties { get; set; }
  }
}
