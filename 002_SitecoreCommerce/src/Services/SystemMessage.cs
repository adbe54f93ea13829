/*
 * Holds one text message that a service call can report back in a result's SystemMessages. The
 * text is either set directly or built with composite formatting under a given format provider.
 */
namespace Sitecore.Commerce.Services
{
  using System;

  /// <summary>
  /// Defines a SystemMessage.
  /// </summary>
  public class SystemMessage
  {
    /// <summary>
    /// Initializes a new instance of the <see cref="SystemMessage" /> class.
    /// </summary>
    public SystemMessage()
    {
    }

    /// <summary>
    /// Initializes a new instance of the <see cref="SystemMessage" /> class.
    /// </summary>
    /// <param name="message">The message.</param>
    public SystemMessage(string message)
    {
      // Stored as given; null and empty text are accepted.
      this.Message = message;
    }

    /// <summary>
    /// Initializes a new instance of the <see cref="SystemMessage" /> class.
    /// </summary>
    /// <param name="provider">The provider.</param>
    /// <param name="format">The format.</param>
    /// <param name="args">The arguments.</param>
    public SystemMessage(IFormatProvider provider, string format, params object[] args)
    {
      // For example, the format "{0} items" with argument 3 gives "3 items"; a null format throws,
      // as string.Format does.
      this.Message = string.Format(provider, format, args);
    }

    /// <summary>
    /// Gets or sets the message.
    /// </summary>
    /// <value>
    /// The message.
    /// </value>
    public string Message { get; set; }
  }
}
