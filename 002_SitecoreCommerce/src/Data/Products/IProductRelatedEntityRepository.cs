using System.Collections.Generic;

namespace Sitecore.Commerce.Data.Products
{
  /// <summary>
  /// The product related entity repository interface.
  /// </summary>
  /// <typeparam name="TEntity">The entity type.</typeparam>
  public interface IProductRelatedEntityRepository<in TEntity>
  {
    /// <summary>
    /// Saves product entities for the entity with specified <paramref name="externalProductId"/>.
    /// </summary>
    /// <param name="externalProductId">The product id in external commerce system.</param>
    /// <param name="entities">The list of entities to save.</param>
    void SaveProductEntities(string externalProductId, IEnumerable<TEntity> entities);
  }
}
