/*
 * Helpers on entities that the analytics and outcome data use. ToBaseType copies an entity into
 * a new instance of one of its base types, so a subclass added by an external commerce system is
 * stored in analytics as the base type that the models know: each public read-write property of
 * the base type, and the property bag, are copied (shallow). ToJson gives the entity as JSON.
 * They are in the Sitecore.Commerce namespace, which every file of this code sees; the files that
 * name Sitecore.Commerce.Extensions find the namespace declared below.
 */
namespace Sitecore.Commerce
{
    using System.Linq;
    using System.Reflection;
    using Newtonsoft.Json;
    using Sitecore.Commerce.Entities;

    public static class EntityExtensions
    {
        public static T ToBaseType<T>(this Entity entity) where T : Entity
        {
            if (entity == null)
            {
                return null;
            }

            var copy = (T)System.Activator.CreateInstance(typeof(T), true);
            foreach (var property in typeof(T).GetProperties(BindingFlags.Public | BindingFlags.Instance).Where(p => p.CanRead && p.CanWrite && p.GetIndexParameters().Length == 0))
            {
                property.SetValue(copy, property.GetValue(entity));
            }

            copy._Properties = entity._Properties;
            return copy;
        }

        public static string ToJson(this Entity entity)
        {
            return JsonConvert.SerializeObject(entity);
        }
    }
}

namespace Sitecore.Commerce.Extensions
{
}
