/*
 * Builds commerce entities by name from Sitecore configuration; for example "SystemMessage" is
 * created from the path commerce.Entities/SystemMessage, and an empty name is rejected.
 */
using System;
using Sitecore.Configuration;
using Sitecore.Diagnostics;

namespace Sitecore.Commerce.Entities
{
    /// <summary>
    /// The entity factory. 
    /// </summary>
    [Serializable]
    public class EntityFactory : IEntityFactory
    {
        private const string CommerceEntities = "commerce.Entities";

        public object Create(string entityName)
        {
            Assert.ArgumentNotNullOrEmpty(entityName, nameof(entityName));
            return Factory.CreateObject($"{CommerceEntities}/{entityName}", true);
        }
    }
}
