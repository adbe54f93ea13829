/*
 * Helpers on entities that the analytics and outcome data use. ToBaseType copies an entity into
 * a new instance of one of its base types, so a subclass added by an external commerce system is
 * stored in analytics as the base type that the models know: each public read-write property of
 * the base type, and the property bag, are copied. The copy is deep: entities and lists that it
 * holds are copied too, so blanking or moving the copy's sensitive data leaves the caller's entity
 * as it was, and a later change to the caller's entity leaves the copy. ToJson gives the entity as JSON.
 * They are in the Sitecore.Commerce namespace, which every file of this code sees; the files that
 * name Sitecore.Commerce.Extensions find the namespace declared below.
 */
namespace Sitecore.Commerce
{
    using System.Collections;
    using System.Collections.Generic;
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

            return (T)Copy(entity, (Entity)System.Activator.CreateInstance(typeof(T), true));
        }

        private static Entity Copy(Entity entity, Entity copy)
        {
            foreach (var property in copy.GetType().GetProperties(BindingFlags.Public | BindingFlags.Instance).Where(p => p.CanRead && p.CanWrite && p.GetIndexParameters().Length == 0))
            {
                var value = CopyValue(property.GetValue(entity));
                // A clone already holds the values that need no copy, and a setter may refuse one
                // (Price.Conditions refuses null), so only a changed value is set.
                if (!Equals(value, property.GetValue(copy)))
                {
                    property.SetValue(copy, value);
                }
            }

            copy._Properties = entity._Properties == null ? null : new Dictionary<string, object>(entity._Properties);
            return copy;
        }

        private static object CopyValue(object value)
        {
            if (value is Entity entity)
            {
                return Copy(entity, (Entity)MemberwiseCloneMethod.Invoke(entity, null));
            }

            if (value is IList list && value.GetType().IsGenericType && value.GetType().GetGenericTypeDefinition() == typeof(List<>))
            {
                var copy = (IList)System.Activator.CreateInstance(value.GetType());
                foreach (var item in list)
                {
                    copy.Add(CopyValue(item));
                }

                return copy;
            }

            return value;
        }

        private static readonly MethodInfo MemberwiseCloneMethod = typeof(object).GetMethod("MemberwiseClone", BindingFlags.NonPublic | BindingFlags.Instance);

        public static string ToJson(this Entity entity)
        {
            return JsonConvert.SerializeObject(entity);
        }
    }
}

namespace Sitecore.Commerce.Extensions
{
}
