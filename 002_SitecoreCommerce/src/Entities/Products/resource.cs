namespace Sitecore.Commerce.Entities.Products
{
  using System;

  /// <summary>
  /// Defines a resource.
  /// </summary>
  [Serializable]
  public class Resource : ProductEntity
  {
    /// <summary>
    /// Gets or sets the name.
    /// </summary>
    /// <value>
    /// The name.
    /// </value>
    public virtual string Name { get; set; }

    /// <summary>
    /// Gets or sets the binary mime type.
    /// </summary>
    /// <value>
    /// The binary mime type.
    /// </value>
    public virtual string MimeType { get; set; }

    /// <summary>
    /// Gets or sets the binary data.
    /// </summary>
    /// <value>
    /// The binary data.
    /// </value>
    public virtual byte[] BinaryData { get; set; }

    /// <summary>
    /// Gets or sets the type of the image.
    /// </summary>
    /// <value>
    /// The type of the image.
    /// </value>
    public virtual string ResourceType { get; set; }
  }
}
