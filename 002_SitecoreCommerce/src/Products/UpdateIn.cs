namespace Sitecore.Commerce.Products
{
  /// <summary>
  /// Return value for GetDirection method of <see cref="ISynchronizationStrategy"/>.
  /// </summary>
  public enum UpdateIn
  {
    /// <summary>
    /// The target entity already up to date.
    /// </summary>
    None,

    /// <summary>
    /// Sitecore entity should be updated.
    /// </summary>
    Sitecore,

    /// <summary>
    /// External commerce system entity should be updated.
    /// </summary>
    ExternalCommerceSystem,
  }
}
