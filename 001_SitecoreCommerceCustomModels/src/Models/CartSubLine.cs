/*
 * Holds one sub line beneath a cart line: its Id and ParentId, quantity, line number, product,
 * total and adjustments. Adjustments starts empty and its setter checks for null.
 * RemoveAllProperties clears the base entity and then the total, product and adjustment list.
 */
using Sitecore.XConnect;
using System;
using System.Collections.Generic;
using System.Diagnostics.CodeAnalysis;

namespace Sitecore.Commerce.CustomModels.Models
{
    using XConnect.Schema;

    /// <summary>
    /// Represents a Cart Sub Line.
    /// </summary>
    [Serializable]
    [DoNotIndex]
    public class CartSubLine : Entity
    {

        private List<CartAdjustment> adjustments = new List<CartAdjustment>(new List<CartAdjustment>());

        [SuppressMessage("Microsoft.Usage", "CA2227:CollectionPropertiesShouldBeReadOnly", Justification = "Setter is required for desired functionality.")]
        public List<CartAdjustment> Adjustments
        {
            get
            {
                return adjustments;
            }

            set
            {
                // The field is assigned only here and in its initializer, which keeps a list for
                // RemoveAllProperties to walk.
                Assert.ArgumentNotNull(value, nameof(value));
                adjustments = value;
            }
        }

        
        public Guid Id { get; set; }

        
        public Guid ParentId { get; set; }
        
        /// <summary>
        /// Gets or sets total for the Cart Line.
        /// </summary>
        public Total Total { get; set; }

        
        public CartProduct Product { get; set; }

        
        public string ExternalCartLineId { get; set; }

        
        public int LineNumber { get; set; }

        
        public decimal Quantity { get; set; }

        /// <summary>
        /// Removes all properties from entity tree.
        /// </summary>
        public override void RemoveAllProperties()
        {
            // Base first, then Total and Product as single entities, then Adjustments as a
            // collection.
            base.RemoveAllProperties();
            this.RemoveAllPropertiesFromEntity(Total);
            this.RemoveAllPropertiesFromEntity(Product);
            this.RemoveCollectionProperties(Adjustments);
        }
    }
}
