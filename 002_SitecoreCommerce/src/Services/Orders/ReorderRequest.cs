/*
 * Carries the customer ID, the order ID, an optional set of order-line external IDs, and the
 * ForceNewLines flag for rebuilding a cart from a past order. It offers three constructors. The
 * parameterless one sets nothing. The two-argument one chains to the three-argument one with null
 * line IDs. The three-argument one stores its values without any validation. ForceNewLines is
 * never set by a constructor, so it stays false unless a caller assigns it.
 */
using Sitecore.Commerce.Services.Carts;

namespace Sitecore.Commerce.Services.Orders
{
	using System.Collections.Generic;

	/// <summary>
	/// Defines a <see cref="OrderServiceProvider.Reorder" /> request.
	/// </summary>
	public class ReorderRequest : OrdersRequest
	{
		/// <summary>
		/// Initializes a new instance of the <see cref="ReorderRequest" /> class.
		/// </summary>
		public ReorderRequest()
		{
		}

		/// <summary>
		/// Initializes a new instance of the <see cref="ReorderRequest" /> class.
		/// </summary>
		/// <param name="customerId">The customer identifier.</param>
		/// <param name="orderId">The order identifier.</param>
		public ReorderRequest(string customerId, string orderId)
			: this(customerId, orderId, null)
		{
		}

		/// <summary>
		/// Initializes a new instance of the <see cref="ReorderRequest" /> class.
		/// </summary>
		/// <param name="customerId">The customer identifier.</param>
		/// <param name="orderId">The order identifier.</param>
		/// <param name="reorderLineExternalIds">The external identifiers of the lines to reorder.</param>
		public ReorderRequest(string customerId, string orderId, IEnumerable<string> reorderLineExternalIds)
		{
			// No constructor checks for null or empty, so empty IDs reach the pipeline unchanged.
			this.CustomerId = customerId;
			this.OrderId = orderId;
			// This is null when reached from the two-argument constructor. A caller can also pass
			// an empty sequence, which is not the same value as null.
			this.ReorderLineExternalIds = reorderLineExternalIds;
		}

		/// <summary>
		/// Gets or sets the customer identifier.
		/// </summary>
		/// <value>
		/// The customer identifier.
		/// </value>
		public string CustomerId { get; set; }

		/// <summary>
		/// Gets or sets the order identifier.
		/// </summary>
		/// <value>
		/// The order identifier.
		/// </value>
		public string OrderId { get; set; }

		/// <summary>
		/// Gets or sets the external identifiers of the lines to reorder.
		/// </summary>
		/// <value>
		/// The reorder line external identifiers.
		/// </value>
		public IEnumerable<string> ReorderLineExternalIds { get; set; }

		/// <summary>
		/// Gets or sets whether _new_ lines should be added to the active cart, regardless of whether or not the cart
		/// already contains lines that would be a match.
		/// </summary>
		/// <remarks>
		/// <para>
		/// If this value is <c>false</c> (default), then when an order line is added to the cart, the cart 
		/// will be checked to see if it already contains a line that would match the order line being added, and, 
		/// if so, the line will not be "re-added" to the cart.
		/// </para>
		/// <para>
		/// If this value is <c>true</c>, then this check will not be performed, and a _new_ line will always be
		/// added to the cart for each line in the order being reordered.
		/// </para>
		/// </remarks>
		/// <value>
		///   <c>true</c> if order lines should always be added to the cart as new lines; otherwise, <c>false</c>.
		/// </value>
		public bool ForceNewLines { get; set; }
	}
}
