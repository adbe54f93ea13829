/*
 * Base class for objects passed to and from the service layer; each one carries a string-keyed
 * property bag alongside its subclass's own fields. The bag is created lazily on first access. Its
 * JsonProperty attribute makes Newtonsoft.Json serialize it even though it is internal. The public
 * methods read and write single entries, expose the whole dictionary, and clear the bag on this
 * entity, on another entity or on each entity in a list.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics.CodeAnalysis;
using Newtonsoft.Json;

namespace Sitecore.Commerce.Entities
{
    /// <summary>
    /// Defines the an object that is extended for objects passed to or from a service layer.
    /// </summary>
    [Serializable]
    public abstract class Entity
    {
        /// <summary>
        /// Stays null until the Properties getter first runs, so RemoveAllProperties can tell a
        /// never-used bag apart from a filled one.
        /// </summary>
        internal Dictionary<string, object> _Properties;

        /// <summary>
        /// Gets or sets the properties.
        /// </summary>
        /// <value>
        /// The properties.
        /// </value>
        [JsonProperty]
        internal Dictionary<string, object> Properties
        {
            get 
            { 
                // Reading Properties always yields a dictionary; the ?? assignment creates one
                // whenever the field is null, including after a null was set.
                return this._Properties ?? (this._Properties = new Dictionary<string, object>());
            }

            set
            {
                this._Properties = value;
            }
        }

        /// <summary>
        /// Sets the property value.
        /// </summary>
        /// <param name="key">The key.</param>
        /// <param name="value">The value.</param>
        public void SetPropertyValue(string key, object value)
        {
            this.Properties[key] = value;
        }

        /// <summary>
        /// Sets the property value.
        /// </summary>
        /// <param name="key">The key.</param>
        public void SetPropertyValue(string key)
        {
            // Stores the key with a null value, so ContainsKey reports true for it afterwards.
            this.Properties[key] = null;
        }

        /// <summary>
        /// Gets the property value.
        /// </summary>
        /// <param name="key">The key.</param>
        /// <returns>The value of the property.</returns>
        public object GetPropertyValue(string key)
        {
            // The dictionary indexer throws KeyNotFoundException for a missing key; call
            // ContainsKey first when the key may be absent.
            return this.Properties[key];
        }

        /// <summary>
        /// Gets the properties.
        /// </summary>
        /// <returns>The properties.</returns>
        public Dictionary<string, object> GetProperties()
        {
            // Returns the live dictionary, so changes made by the caller change this entity.
            return this.Properties;
        }

        /// <summary>
        /// Indicates whether a key exists in the properties.
        /// </summary>
        /// <param name="key">The key.</param>
        /// <returns>true/false</returns>
        public bool ContainsKey(string key)
        {
            return this.Properties.ContainsKey(key);
        }

        /// <summary>
        /// Removes an entities properties
        /// </summary>
        public virtual void RemoveAllProperties()
        {
            if (this._Properties == null || this._Properties.Count <= 0)
            {
                return;
            }
            // A new dictionary replaces the old one instead of clearing it, so a dictionary
            // obtained earlier through GetProperties keeps its entries.
            this._Properties = new Dictionary<string, object>();
        }

        /// <summary>
        /// Only removes an entities properties. It does not remove the entity from the storage system.
        /// </summary>
        /// <param name="entity">The entity from which to remove properties.</param>
        public void RemoveAllPropertiesFromEntity(Entity entity)
        {
            entity?.RemoveAllProperties();
        }

        /// <summary>
        /// Removes for all entities the properties. It does not remove the entity from the storage system.
        /// This method is specifically created to handle entity collection properties
        /// </summary>
        /// <typeparam name="T">Type of entity. Must inherit from Entity</typeparam>
        /// <param name="children">The list of entities from which to remove properties.</param>
        public void RemoveCollectionProperties<T>(List<T> children)
            where T : Entity
        {
            if (children == null || children.Count <= 0)
            {
                return;
            }

            foreach (var child in children)
            {
                child.RemoveAllProperties();
            }
        }
    }
}
