namespace Sitecore.Commerce.Entities
{
  /// <summary>
  /// Creates the instance of entities by the given name.
  /// </summary>
  public interface IEntityFactory
  {
    /// <summary>
    /// Creates the instance of entity identified by its name. Returns null if the entity with such a name can not be created.
    /// </summary>
    /// <param name="entityName">Name of the entity.</param>
    /// <returns>The created entity object or null.</returns>
    object Create(string entityName);
  }
}
