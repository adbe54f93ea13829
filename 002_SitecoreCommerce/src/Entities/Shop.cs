using System;

namespace Sitecore.Commerce.Entities
{
    /// <summary>
    /// The entity that represents Shop site information.
    /// </summary>
    [Serializable]
    public class Shop : Entity
    {

        #region Properties

        /// <summary>
        /// Gets or sets the name.
        /// </summary>
        /// <value>
        /// The name.
        /// </value>
        public string Name { get; set; }

        #endregion
    }
}
