namespace Sitecore.Commerce.Data.Products
{
  /// <summary>
  /// Field names for Commerce Connect catalog items.
  /// </summary>
  public static class FieldNames
  {
    /// <summary>
    /// The name of the ExternalId field.
    /// </summary>
    public const string ExternalId = "ExternalID";

    /// <summary>
    /// The name of the ExternalParentId field.
    /// </summary>
    public const string ExternalParentId = "ExternalParentID";

    /// <summary>
    /// The name of the Name field.
    /// </summary>
    public const string Name = "Name";

    /// <summary>
    /// The name of the Description field.
    /// </summary>
    public const string Description = "Description";

    /// <summary>
    /// The name of the Short Description field.
    /// </summary>
    public const string ShortDescription = "Short Description";

    /// <summary>
    /// The name of the Full Description field.
    /// </summary>
    public const string FullDescription = "Full Description";

    /// <summary>
    /// The name of the Brand field.
    /// </summary>
    public const string BrandName = "BrandName";

    /// <summary>
    /// The name of the Model field.
    /// </summary>
    public const string ModelName = "ModelName";

    /// <summary>
    /// The name of the Identification field.
    /// </summary>
    public const string Identification = "Identification";

    /// <summary>
    /// The name of the WebsiteUrl field.
    /// </summary>
    public const string WebSiteUrl = "WebsiteUrl";

    /// <summary>
    /// The name of the ProductUrlMacro.
    /// </summary>
    public const string ProductUrlMacro = "ProductURLMacro";

    /// <summary>
    /// The name of the Key field.
    /// </summary>
    public const string Key = "Key";

    /// <summary>
    /// The name of the Value field.
    /// </summary>
    public const string Value = "Value";

    /// <summary>
    /// The name of the Group field.
    /// </summary>
    public const string Group = "Group";

    /// <summary>
    /// The name of the Resource field.
    /// </summary>
    public const string Resource = "Resource";

    /// <summary>
    /// The name of the Alt field.
    /// </summary>
    public const string Alt = "Alt";

    /// <summary>
    /// The name of the Width field.
    /// </summary>
    public const string Width = "Width";

    /// <summary>
    /// The name of the Height field.
    /// </summary>
    public const string Height = "Height";

    /// <summary>
    /// The name of the URI field.
    /// </summary>
    public const string Uri = "URI";

    /// <summary>
    /// The name of the Short field.
    /// </summary>
    public const string Short = "Short";

    /// <summary>
    /// The name of the Type field.
    /// </summary>
    public const string Type = "Type";

    /// <summary>
    /// The name of the RelatedProducts field.
    /// </summary>
    public const string RelatedProducts = "RelatedProducts";

    /// <summary>The name of LookupValue field.</summary>
    public const string LookupValue = "LookupValue";
  }
}
