using System;

namespace Sitecore.Commerce.Entities
{
    /// <summary>
    /// Defines an abstract class that maps to an external entity in an external data storage system.
    /// </summary>
    [Serializable]
    public abstract class MappedEntity : Entity
    {
        #region Properties

        /// <summary>
        /// Gets or sets the external Id.
        /// </summary>
        public virtual string ExternalId { get; set; }

        #endregion
    }
}
