/*
 * Records the stock status of an ordered product: its id and name, an integer stock status,
 * optional in-stock and shipping dates, and a pre-order flag. It derives directly from
 * BaseCustomPageEvent and has its own fixed definition id. StockStatus is stored here as a plain
 * int rather than as the StockStatus type registered in the model. Both dates are nullable, so
 * they can be left unset when they do not apply.
 */
using System;
using Sitecore.XConnect.Schema;

namespace Sitecore.Commerce.CustomModels.PageEvents
{
    /// <summary>
    /// Defines an Ordered Product Stock Status event.
    /// </summary>
    [Serializable]
    [DoNotIndex]
    public class OrderedProductStockStatusPageEvent : BaseCustomPageEvent
    {
        /// <summary>
        /// A fixed definition id that both constructors hand to the base.
        /// </summary>
        public static readonly Guid ID = new Guid("{4D168822-B85C-4679-A877-FC9C41FCA4AC}");

        /// <summary>
        /// The timestamp defaults to local DateTime.Now.
        /// </summary>
        public OrderedProductStockStatusPageEvent() : base(ID, DateTime.Now)
        {
        }

        public OrderedProductStockStatusPageEvent(DateTime timestamp) : base(ID, timestamp)
        {
        }

        /// <summary>
        /// Gets or sets the id of the product that has been viewed
        /// </summary>
        public string ProductId { get; set; }

        /// <summary>
        /// Gets or sets an integer value that represents a product stock status
        /// </summary>
        public int StockStatus { get; set; }

        /// <summary>
        /// Gets or sets the In-Stock date of the product if the product is on back order.
        /// </summary>
        public DateTime? InStockDate { get; set; }
        /// <summary>
        /// Gets or sets the shipping date of the product if the product is available for pre-order.
        /// </summary>
        public DateTime? ShippingDate { get; set; }
        /// <summary>
        /// Gets or sets whether the product is available for pre-order.
        /// </summary>
        public bool PreOrderable { get; set; }

        /// <summary>
        /// Gets or sets the name of the product that has been viewed
        /// </summary>
        public string ProductName { get; set; }
    }
}
