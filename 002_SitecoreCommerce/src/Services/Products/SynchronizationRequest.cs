/*
 * Base for every sync request. Language reads "en" until it is set and rejects null or empty
 * values; UpdateIn and Direction are plain settable properties.
 */
using Sitecore.Diagnostics;

namespace Sitecore.Commerce.Services.Products
{
  public class SynchronizationRequest : ServiceProviderRequest
  {
    private string language;

    public string Language
    {
      get
      {
        return this.language ?? "en";
      }

      set
      {
        Assert.ArgumentNotNullOrEmpty(value, "value");

        this.language = value;
      }
    }

    public Commerce.Products.UpdateIn UpdateIn { get; set; }

    public Commerce.Products.Direction Direction { get; set; }
  }
}
