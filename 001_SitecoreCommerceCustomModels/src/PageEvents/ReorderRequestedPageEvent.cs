/*
 * Records a reorder request: the shop name, a count of reordered items, the external ids of the
 * order lines copied to the cart, the source Order and the resulting Cart. The count is a separate
 * field and is not derived from the list, so the two can differ if they are set independently.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics.CodeAnalysis;
using Sitecore.Commerce.CustomModels.Models;
using Sitecore.XConnect.Schema;

namespace Sitecore.Commerce.CustomModels.PageEvents
{
    /// <summary>
    /// Defines an Order Reordered event
    /// </summary>
    [Serializable]
    [DoNotIndex]
    public class ReorderRequestedPageEvent : BaseCustomPageEvent
    {
        /// <summary>
        /// A fixed definition id used by both constructors.
        /// </summary>
        public static readonly Guid ID = new Guid("{4A712959-EEC9-469B-9851-98764DC9F82A}");

        /// <summary>
        /// The timestamp defaults to local DateTime.Now.
        /// </summary>
        public ReorderRequestedPageEvent() : base(ID, DateTime.Now)
        {
        }

        /// <summary>
        /// Takes an explicit timestamp.
        /// </summary>
        public ReorderRequestedPageEvent(DateTime timestamp) : base(ID, timestamp)
        {
        }

        /// <summary>
        /// Gets or sets the shop name
        /// </summary>
        public string ShopName { get; set; }

        /// <summary>
        /// Gets or sets the count items available for reordering
        /// </summary>
        public int ItemsReorderedCount { get; set; }

        /// <summary>
        /// Gets or sets the external ids of order lines to be copied over to the cart
        /// </summary>
        [SuppressMessage("Microsoft.Usage", "CA2227:CollectionPropertiesShouldBeReadOnly")]
        public List<string> OrderLinesReordered { get; set; }

        /// <summary>
        /// Gets or sets the source order
        /// </summary>
        public Order SourceOrder { get; set; }

        /// <summary>
        /// Gets or sets the result cart that contains all the immediately available lines
        /// </summary>
        public Cart ResultCart { get; set; }
    }
}
