/*
 * Holds one cart line: product, quantity, line number, total, adjustments and a list of sub lines.
 * Each list starts empty and its setter checks for null. RemoveAllProperties follows the same
 * steps as CartSubLine, clearing the base entity and then the total, product and adjustment list.
 */
using Sitecore.XConnect;
using System;
using System.Collections.Generic;
using System.Diagnostics.CodeAnalysis;

namespace Sitecore.Commerce.CustomModels.Models
{
    using XConnect.Schema;

    /// <summary>
    /// Represents a Cart Line.
    /// </summary>
    [Serializable]
    [DoNotIndex]
    public class CartLine : Entity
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
                Assert.ArgumentNotNull(value, nameof(value));
                adjustments = value;
            }
        }

        /// <summary>
        /// Starts as a plain empty list, the same result as the copy pattern used for adjustments.
        /// </summary>
        private List<CartSubLine> subLines = new List<CartSubLine>();

        [SuppressMessage("Microsoft.Usage", "CA2227:CollectionPropertiesShouldBeReadOnly", Justification = "Setter is required for desired functionality.")]
        public List<CartSubLine> SubLines
        {
            get
            {
                return subLines;
            }

            set
            {
                Assert.ArgumentNotNull(value, nameof(value));
                subLines = value;
            }
        }

        public Guid Id { get; set; }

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
            // Base properties first, then Total and Product through RemoveAllPropertiesFromEntity,
            // then Adjustments and SubLines through RemoveCollectionProperties.
            base.RemoveAllProperties();
            this.RemoveAllPropertiesFromEntity(Total);
            this.RemoveAllPropertiesFromEntity(Product);
            this.RemoveCollectionProperties(Adjustments);
            this.RemoveCollectionProperties(SubLines);
        }
    }
}
