/*
 * Holds the state of one reorder run: the source order, the number of items reordered, two maps
 * from order IDs to cart IDs, and the resulting cart. Get lazily creates a single instance per
 * request context, stored in its Properties under a fixed key, and returns that same instance on
 * each later call, so pipeline steps share it. Nothing here initializes the maps, so they start
 * out null.
 */
using System.Diagnostics.CodeAnalysis;
using Sitecore.Commerce.Entities.Carts;
using Sitecore.Commerce.Entities.Orders;

namespace Sitecore.Commerce.Services.Orders
{
	using System.Collections.Generic;

	/// <summary>
	/// Defines a context class for the <see cref="OrderServiceProvider.Reorder" /> method.
	/// </summary>
	public class ReorderContext : ServiceProviderRequestContext
	{
		/// <summary>
		/// Gets or sets the source order to reorder.
		/// </summary>
		/// <value>
		/// The source order.
		/// </value>
		public Order SourceOrder { get; set; }

		/// <summary>
		/// Gets or sets the items reordered count.
		/// </summary>
		/// <value>
		/// The items reordered count.
		/// </value>
		public int ItemsReorderedCount { get; set; }

		/// <summary>
		/// Gets or sets the order line to cart line identifier map.
		/// </summary>
		/// <value>
		/// The order line to cart line identifier map.
		/// </value>
		[SuppressMessage("Microsoft.Usage", "CA2227:CollectionPropertiesShouldBeReadOnly", Justification = "By design.")]
		public Dictionary<string, string> OrderLineIdToCartLineIdMap { get; set; }

		/// <summary>
		/// Gets or sets the order party to cart party identifier map.
		/// </summary>
		/// <value>
		/// The order party to cart party identifier map.
		/// </value>
		[SuppressMessage("Microsoft.Usage", "CA2227:CollectionPropertiesShouldBeReadOnly", Justification = "By design.")]
		public Dictionary<string, string> OrderPartyIdToCartPartyIdMap { get; set; }

		/// <summary>
		/// Gets or sets the result cart.
		/// </summary>
		/// <value>
		/// The result cart.
		/// </value>
		public Cart ResultCart { get; set; }

		/// <summary>
		/// Gets the context from the request.
		/// </summary>
		/// <param name="requestContext">The request.</param>
		/// <returns>The context.</returns>
		public static ReorderContext Get(ServiceProviderRequestContext requestContext)
		{
			// If the lookup yields null, or an object of another type, the as cast produces null.
			var context = requestContext.Properties["ReorderContext"] as ReorderContext;

			// Only the first Get on a request context creates a context.
			if (context == null)
			{
				// The new context starts with null maps and cart, no source order, and a count of
				// 0.
				context = new ReorderContext();
				// The context is stored back under the same key, so later steps receive this
				// instance.
				requestContext.Properties["ReorderContext"] = context;
			}

			return context;
		}
	}
}
