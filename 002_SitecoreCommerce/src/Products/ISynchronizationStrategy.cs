using Sitecore.Commerce.Entities.Products;

namespace Sitecore.Commerce.Products
{
  /// <summary>
  /// A synchronization strategy.
  /// </summary>
  public interface ISynchronizationStrategy
  {
    /// <summary>
    /// Resolves the source of the update.
    /// </summary>
    /// <param name="direction">The target direction for update.</param>
    /// <param name="externalSystemEntity">The entity in external system.</param>
    /// <param name="sitecoreEntity">The entity in Sitecore.</param>
    /// <returns>The <see cref="UpdateIn"/> specified what entity should be updated.</returns>
    /// <remarks>
    /// If Direction is Inbound then UpdateIn will be set to UpdateIn.Sitecore or UpdateIn.None,
    /// if Direction is Outbound then UpdateIn will be set to UpdateIn.ExternalCommerceSystem or UpdateIn.None
    /// if Direction is Both then external process decides the direction of transfer.
    /// </remarks>
    UpdateIn Resolve(Direction direction, ProductEntity externalSystemEntity, ProductEntity sitecoreEntity);
  }
}
