namespace Sitecore.Commerce.Data
{
  /// <summary>
  /// The entity repository interface.
  /// </summary>
  /// <typeparam name="TEntity">The type of the entity.</typeparam>
  public interface IEntityRepository<in TEntity> where TEntity : new()
  {
    /// <summary>
    /// Creates entity.
    /// </summary>
    /// <param name="entity">The entity.</param>
    void Create(TEntity entity);

    /// <summary>
    /// Updates the entity.
    /// </summary>
    /// <param name="entity">The entity.</param>
    void Update(TEntity entity);

    /// <summary>
    /// Deletes the entity.
    /// </summary>
    /// <param name="entity">The entity.</param>
    void Delete(TEntity entity);
  }
}
