/*
 * Base for every service result: a property bag, a list of system messages and a success flag.
 * Success starts as true, so a pipeline has to set it to false to report failure; a result that no
 * processor changed reads as successful.
 */
namespace Sitecore.Commerce.Services
{
  using System.Collections.Generic;

  /// <summary>
  /// Defines a ServiceProviderResult.
  /// </summary>
  public class ServiceProviderResult
  {
    /// <summary>
    /// The system messages
    /// </summary>
    private readonly IList<SystemMessage> systemMessages = new SynchronizedCollection<SystemMessage>();

    /// <summary>
    /// The properties
    /// </summary>
    private PropertyCollection _properties;

    /// <summary>
    /// The success
    /// </summary>
    private bool _success = true;

    /// <summary>
    /// Gets or sets the Properties.
    /// </summary>
    public PropertyCollection Properties
    {
      get
      {
        // Created on first read; assigning null makes the next read build a new empty collection.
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

    /// <summary>
    /// Gets the System messages.
    /// </summary>
    public IList<SystemMessage> SystemMessages
    {
      get
      {
        // The property has no setter, but the list itself is mutable; processors add messages to
        // it, and SynchronizedCollection locks each operation.
        return this.systemMessages;
      }
    }

    /// <summary>
    /// Gets or sets a value indicating whether the service request was success.
    /// </summary>
    public bool Success
    {
      get
      {
        // Backed by a field initialised to true.
        return this._success;
      }

      set
      {
        this._success = value;
      }
    }
  }
}
