/*
 * Adds a generic Create that asks the entity factory for an entity by name and casts the result to
 * the type the caller asks for.
 */
namespace Sitecore.Commerce.Entities
{
    /// <summary>
    /// Defines the extensions to the IEntity factory
    /// </summary>
    public static class EntityFactoryExtensions
    {
        /// <summary>
        /// Creates the specified entity.
        /// </summary>
        /// <typeparam name="T">The type of the entity.</typeparam>
        /// <param name="entityFactory">The entity factory.</param>
        /// <param name="entityName">Name of the entity.</param>
        public static T Create<T>(this IEntityFactory entityFactory, string entityName)
        {
            // A direct cast, so a result of another type throws InvalidCastException instead of
            // returning null.
            return (T)entityFactory.Create(entityName);
        }
    }
}
