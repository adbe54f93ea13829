namespace Sitecore.Commerce.Data.Products
{
  /// <summary>
  /// Resource types.
  /// </summary>
  public static class ResourceTypes
  {
    /// <summary>
    /// The Download resource type.
    /// </summary>
    public const string Download = "Download";

    /// <summary>
    /// The Image resource type.
    /// </summary>
    public const string Image = "Image";
  }
}
