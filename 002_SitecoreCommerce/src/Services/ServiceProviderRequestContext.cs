/*
 * Wraps a property bag for a request's context and creates it lazily on first read.
 */
namespace Sitecore.Commerce.Services
{
  /// <summary>
  /// Defines a ServiceProviderRequestContext.
  /// </summary>
  public class ServiceProviderRequestContext
  {
    /// <summary>
    /// The properties
    /// </summary>
    private PropertyCollection _properties;

    /// <summary>
    /// Gets or sets the PropertyCollection.
    /// </summary>
    public PropertyCollection Properties
    {
      get
      {
        // A null collection, whether never set or assigned null, is replaced with an empty one on
        // read.
        if (this._properties == null)
        {
          this._properties = new PropertyCollection();
        }

        return this._properties;
      }

      set
      {
        this._properties = value;
      }
    }
  }
}
