/*
 * Reads a JSON entity into an instance that the entity factory creates under the entity's type
 * name, so that a configured subclass of T is filled instead of T itself.
 */
namespace Sitecore.Commerce.Data.Converters
{
    using System;
    using Newtonsoft.Json;
    using Sitecore.Commerce.Entities;
    using Sitecore.Diagnostics;

    public class EntityJsonConverter<T> : JsonConverter where T : class
    {
        public EntityJsonConverter(IEntityFactory entityFactory)
        {
            Assert.ArgumentNotNull(entityFactory, nameof(entityFactory));
            this.EntityFactory = entityFactory;
        }

        public override bool CanWrite => false;

        protected IEntityFactory EntityFactory { get; }

        public override bool CanConvert(Type objectType)
        {
            return objectType == typeof(T);
        }

        public override object ReadJson(JsonReader reader, Type objectType, object existingValue, JsonSerializer serializer)
        {
            if (reader.TokenType == JsonToken.Null)
            {
                return null;
            }

            var entity = this.EntityFactory.Create<T>(typeof(T).Name);
            serializer.Populate(reader, entity);
            return entity;
        }

        public override void WriteJson(JsonWriter writer, object value, JsonSerializer serializer)
        {
            throw new NotSupportedException();
        }
    }
}
