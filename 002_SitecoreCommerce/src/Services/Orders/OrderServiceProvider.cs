/*
 * Exposes each order operation as a virtual method that sends its request to a pipeline named
 * under commerce.orders and returns that pipeline's result. Every method is a single RunPipeline
 * call typed with its own request and result classes, so the work itself happens in the processors
 * configured for each name. The one operation that does not return an orders result is Reorder,
 * which turns an order back into a cart and returns a cart result.
 */
using System.Linq;
using Sitecore.Commerce.Entities.Orders;

namespace Sitecore.Commerce.Services.Orders
{
    /// <summary>
    /// Defines a service that manages orders.
    /// </summary>
    public class OrderServiceProvider : ServiceProvider
    {
        /// <summary>
        /// Submits a visitor's cart as an order.
        /// </summary>
        /// <param name="request">The request.</param>
        /// <returns>
        /// A <see cref="SubmitVisitorOrderResult"/>.
        /// </returns>
        public virtual SubmitVisitorOrderResult SubmitVisitorOrder(SubmitVisitorOrderRequest request)
        {
            // SubmitVisitorOrderRequest guarantees a non-null cart. The result type has room for
            // both an order and a cart with errors.
            return this.RunPipeline<SubmitVisitorOrderRequest, SubmitVisitorOrderResult>("commerce.orders.submitVisitorOrder", request);
        }

        /// <summary>
        /// Get a visitor's order.
        /// </summary>
        /// <param name="request">The request.</param>
        /// <returns>A <see cref="GetVisitorOrderResult"/>.</returns>
        public virtual GetVisitorOrderResult GetVisitorOrder(GetVisitorOrderRequest request)
        {
            // All three inputs were checked as non-empty when the request was built.
            return this.RunPipeline<GetVisitorOrderRequest, GetVisitorOrderResult>("commerce.orders.getVisitorOrder", request);
        }

        /// <summary>
        /// Get a visitor's orders.
        /// </summary>
        /// <param name="request">The request.</param>
        /// <returns>A <see cref="GetVisitorOrdersResult"/>.</returns>
        public virtual GetVisitorOrdersResult GetVisitorOrders(GetVisitorOrdersRequest request)
        {
            // The optional state filter on the request may be null when it reaches this pipeline.
            return this.RunPipeline<GetVisitorOrdersRequest, GetVisitorOrdersResult>("commerce.orders.getVisitorOrders", request);
        }

        /// <summary>
        /// Cancels an order on behalf of a visitor.
        /// </summary>
        /// <param name="request">The request.</param>
        /// <returns>A <see cref="VisitorCancelOrderResult"/>.</returns>
        public virtual VisitorCancelOrderResult VisitorCancelOrder(VisitorCancelOrderRequest request)
        {
            // The request's list of line IDs may be null if the caller never set it.
            return this.RunPipeline<VisitorCancelOrderRequest, VisitorCancelOrderResult>("commerce.orders.visitorCancelOrder", request);
        }

        /// <summary>
        /// Gets the available countries.
        /// </summary>
        /// <param name="request">The request.</param>
        /// <returns>A <see cref="GetAvailableCountriesResult"/>.</returns>
        public virtual GetAvailableCountriesResult GetAvailableCountries(GetAvailableCountriesRequest request)
        {
            // The request carries no fields of its own. The countries come back as a
            // string-to-string dictionary.
            return this.RunPipeline<GetAvailableCountriesRequest, GetAvailableCountriesResult>("commerce.orders.getAvailableCountries", request);
        }

        /// <summary>
        /// Gets the available regions for a country.
        /// </summary>
        /// <param name="request">The request.</param>
        /// <returns>A <see cref="GetAvailableRegionsResult"/>.</returns>
        public virtual GetAvailableRegionsResult GetAvailableRegions(GetAvailableRegionsRequest request)
        {
            // This request derives from ServiceProviderRequest directly, not from OrdersRequest,
            // though it is served by the orders provider.
            return this.RunPipeline<GetAvailableRegionsRequest, GetAvailableRegionsResult>("commerce.orders.getAvailableRegions", request);
        }

        /// <summary>
        /// Handles a change of an order's status.
        /// </summary>
        /// <param name="request">The request.</param>
        /// <returns>A <see cref="OrderStatusChangedResult"/>.</returns>
        public virtual OrderStatusChangedResult OrderStatusChanged(OrderStatusChangedRequest request)
        {
            // The status arrives as a non-null string that may be empty.
            return this.RunPipeline<OrderStatusChangedRequest, OrderStatusChangedResult>("commerce.orders.orderStatusChanged", request);
        }

        /// <summary>
        /// Synchronizes the orders.
        /// </summary>
        /// <param name="request">The request.</param>
        /// <returns>A <see cref="SynchronizeOfflineOrdersResult"/>.</returns>
        public virtual SynchronizeOfflineOrdersResult SynchronizeOfflineOrders(SynchronizeOfflineOrdersRequest request)
        {
            // Steps in this pipeline can share state through SynchronizeOfflineOrdersContext.Get
            // on the request context.
            return this.RunPipeline<SynchronizeOfflineOrdersRequest, SynchronizeOfflineOrdersResult>("commerce.orders.synchronizeOfflineOrders", request);
        }

        /// <summary>
        /// Creates a new cart using lines from the specified order.
        /// </summary>
        /// <param name="request">The request.</param>
        /// <returns>A <see cref="Carts.CartResult"/>.</returns>
        public virtual Carts.CartResult Reorder(ReorderRequest request)
        {
            // Returns a cart result from the carts namespace rather than an orders result. Steps
            // can keep shared state in ReorderContext.
            return this.RunPipeline<ReorderRequest, Carts.CartResult>("commerce.orders.reorder", request);
        }
    }
}
