namespace Sitecore.Commerce.Products
{
  /// <summary>
  /// The direction of the synchronization.
  /// </summary>
  public enum Direction
  {
    /// <summary>
    /// Inbound synchronization.
    /// </summary>
    Inbound,

    /// <summary>
    /// Outbound synchronization.
    /// </summary>
    Outbound,

    /// <summary>
    /// Synchronization of both directions.
    /// </summary>
    Both
  }
}
