/*
 * Exposes the order operations of an OrderServiceProvider as generic extension methods. Each
 * method hands its request to RunPipeline with a fixed pipeline name and returns the result that
 * pipeline produces. None of them validates or changes anything, so all behaviour lives in the
 * named pipeline. The two type parameters let a caller pass a request subclass and get back a
 * result subclass without casting. Each result type must derive from the matching result base and
 * have a public parameterless constructor. Reorder is the one method whose result is a cart result
 * rather than an order result.
 */
namespace Sitecore.Commerce.Services.Orders.Generics
{
    using System.Diagnostics.CodeAnalysis;
    using Sitecore.Commerce.Services.Carts;

    /// <summary>
    /// Defines the generic controller methods.
    /// </summary>
    public static class GenericOrderServiceProviderExtensions
    {
        /// <summary>
        /// Submits a visitor order.
        /// </summary>
        /// <typeparam name="TSubmitVisitorOrderRequest">The type of the submit visitor order request.</typeparam>
        /// <typeparam name="TSubmitVisitorOrderResult">The type of the submit visitor order result.</typeparam>
        /// <param name="orderProvider">The order service provider.</param>
        /// <param name="request">
        /// The request object which contains the following values:
        ///  - VisitorId : The id of the visitor.
        ///  - CartId : The id of the cart containing products.
        ///  - PaymentInformation : List of payment inforamtion.
        ///  - PreviousOrderId : The previous order id.
        ///  - ShippingInformation: Shipping inforamtion against a cart.
        ///  - Total : Order total.
        /// </param>
        /// <returns>Submitted visitor order</returns>
        public static TSubmitVisitorOrderResult SubmitVisitorOrder<TSubmitVisitorOrderRequest, TSubmitVisitorOrderResult>(this OrderServiceProvider orderProvider, TSubmitVisitorOrderRequest request)
            where TSubmitVisitorOrderRequest : SubmitVisitorOrderRequest
            where TSubmitVisitorOrderResult : SubmitVisitorOrderResult, new()
        {
            // Runs the submit-visitor-order pipeline on the request as given, so the cart,
            // payment, shipping and total values reach the pipeline unchanged. The returned object
            // is of the caller's TSubmitVisitorOrderResult type. Changing the pipeline name string
            // switches which configured pipeline handles submission.
            return orderProvider.RunPipeline<TSubmitVisitorOrderRequest, TSubmitVisitorOrderResult>("commerce.orders.submitVisitorOrder", request);
        }

        /// <summary>
        /// Gets the order associated to the visitor.
        /// </summary>
        /// <typeparam name="TGetVisitorOrderRequest">The type of the get visitor order request.</typeparam>
        /// <typeparam name="TGetVisitorOrderResult">The type of the get visitor order result.</typeparam>
        /// <param name="orderProvider">The order service provider.</param>
        /// <param name="request">The request object which contains the following values:
        ///  - VisitorId : The id of the visitor.
        /// </param>
        /// <returns>A list of orders.</returns>
        public static TGetVisitorOrderResult GetVisitorOrder<TGetVisitorOrderRequest, TGetVisitorOrderResult>(this OrderServiceProvider orderProvider, TGetVisitorOrderRequest request)
            where TGetVisitorOrderRequest : GetVisitorOrderRequest
            where TGetVisitorOrderResult : GetVisitorOrderResult, new()
        {
            // Returns the TGetVisitorOrderResult that RunPipeline produces for the getVisitorOrder
            // pipeline. Whether it carries one order or more is decided by that pipeline, not
            // here.
            return orderProvider.RunPipeline<TGetVisitorOrderRequest, TGetVisitorOrderResult>("commerce.orders.getVisitorOrder", request);
        }

        /// <summary>
        /// Gets the orders associated to the visitor.
        /// </summary>
        /// <typeparam name="TGetVisitorOrdersRequest">The type of the get visitor orders request.</typeparam>
        /// <typeparam name="TGetVisitorOrdersResult">The type of the get visitor orders result.</typeparam>
        /// <param name="orderProvider">The order service provider.</param>
        /// <param name="request">The request object which contains the following values:
        ///  - VisitorId : The id of the visitor visiting the site.
        /// </param>
        /// <returns>A list of orders.</returns>
        public static TGetVisitorOrdersResult GetVisitorOrders<TGetVisitorOrdersRequest, TGetVisitorOrdersResult>(this OrderServiceProvider orderProvider, TGetVisitorOrdersRequest request)
            where TGetVisitorOrdersRequest : GetVisitorOrdersRequest
            where TGetVisitorOrdersResult : GetVisitorOrdersResult, new()
        {
            // Does the same forwarding as the single-order lookup, but through the separate
            // getVisitorOrders pipeline. The two lookups are therefore reached through different
            // pipeline names, even though both take a request keyed by visitor.
            return orderProvider.RunPipeline<TGetVisitorOrdersRequest, TGetVisitorOrdersResult>("commerce.orders.getVisitorOrders", request);
        }

        /// <summary>
        /// Cancels the visitor order.
        /// </summary>
        /// <typeparam name="TVisitorCancelOrderRequest">The type of the cancel order request.</typeparam>
        /// <typeparam name="TVisitorCancelOrderResult">The type of the visitor cancel order result.</typeparam>
        /// <param name="orderProvider">The order service provider.</param>
        /// <param name="request">The request object which contains the following values:
        ///  - OrderId : The id of the order.
        ///  - VisitorId : The id of the visitor visiting the site.
        /// </param>
        /// <returns>Cancelled visitor order.</returns>
        public static TVisitorCancelOrderResult VisitorCancelOrder<TVisitorCancelOrderRequest, TVisitorCancelOrderResult>(this OrderServiceProvider orderProvider, TVisitorCancelOrderRequest request)
            where TVisitorCancelOrderRequest : VisitorCancelOrderRequest
            where TVisitorCancelOrderResult : VisitorCancelOrderResult, new()
        {
            // Hands the cancel request, carrying the order and visitor ids, to the
            // visitorCancelOrder pipeline. Any check that the order belongs to the visitor, or may
            // still be cancelled, has to happen inside that pipeline, because nothing is checked
            // here.
            return orderProvider.RunPipeline<TVisitorCancelOrderRequest, TVisitorCancelOrderResult>("commerce.orders.visitorCancelOrder", request);
        }

        /// <summary>
        /// Updates the staus of the order.
        /// </summary>
        /// <typeparam name="TOrderStatusChangedRequest">The type of the order status changed request.</typeparam>
        /// <typeparam name="TOrderStatusChangedResult">The type of the order status changed result.</typeparam>
        /// <param name="orderProvider">The order service provider.</param>
        /// <param name="request">The request object which contains the following values:
        ///  - OrderId : The id of the order.
        ///  - CartId : The id of the cart.
        ///  - UserId : The id of the connected user.
        ///  - ShopName : The name of the shop.
        ///  - NewStatus: The status string.
        /// </param>
        /// <returns>A boolean value.</returns>
        [SuppressMessage("Microsoft.Design", "CA1011:ConsiderPassingBaseTypesAsParameters")]
        public static TOrderStatusChangedResult OrderStatusChanged<TOrderStatusChangedRequest, TOrderStatusChangedResult>(this OrderServiceProvider orderProvider, TOrderStatusChangedRequest request)
            where TOrderStatusChangedRequest : OrderStatusChangedRequest
            where TOrderStatusChangedResult : OrderStatusChangedResult, new()
        {
            // Forwards a status change to the orderStatusChanged pipeline. The SuppressMessage
            // attribute silences the code-analysis rule that would ask for a base-type parameter.
            // The generic constraint still requires an OrderStatusChangedRequest or a subclass of
            // it.
            return orderProvider.RunPipeline<TOrderStatusChangedRequest, TOrderStatusChangedResult>("commerce.orders.orderStatusChanged", request);
        }

        /// <summary>
        /// Synchronizes the offline orders.
        /// </summary>
        /// <typeparam name="TSynchronizeOfflineOrdersRequest">The type of the synchronize offline orders request.</typeparam>
        /// <typeparam name="TSynchronizeOfflineOrdersResult">The type of the synchronize offline orders result.</typeparam>
        /// <param name="orderProvider">The order service provider.</param>
        /// <param name="request">Normal services request to find an order, cart and the user associated to it.</param>
        /// <returns>Synchronize offline order result.</returns>
        [SuppressMessage("Microsoft.Design", "CA1011:ConsiderPassingBaseTypesAsParameters")]
        public static TSynchronizeOfflineOrdersResult SynchronizeOfflineOrders<TSynchronizeOfflineOrdersRequest, TSynchronizeOfflineOrdersResult>(this OrderServiceProvider orderProvider, TSynchronizeOfflineOrdersRequest request)
            where TSynchronizeOfflineOrdersRequest : SynchronizeOfflineOrdersRequest
            where TSynchronizeOfflineOrdersResult : SynchronizeOfflineOrdersResult, new()
        {
            // Forwards to the synchronizeOfflineOrders pipeline with the request as given. The
            // result type must derive from SynchronizeOfflineOrdersResult and be constructible
            // without arguments.
            return orderProvider.RunPipeline<TSynchronizeOfflineOrdersRequest, TSynchronizeOfflineOrdersResult>("commerce.orders.synchronizeOfflineOrders", request);
        }

        /// <summary>
        /// Re-order a previously submitted order.
        /// </summary>
        /// <typeparam name="TReorderRequest">The type of the re-order request.</typeparam>
        /// <typeparam name="TCartResult">The normal cart results.</typeparam>
        /// <param name="orderProvider">The order service provider.</param>
        /// <param name="request">The request object which contains the order identifier for the order to re-submit.</param>
        /// <returns>The cart with the items which were last purchased in the order.</returns>
        [SuppressMessage("Microsoft.Design", "CA1011:ConsiderPassingBaseTypesAsParameters")]
        public static TCartResult Reorder<TReorderRequest, TCartResult>(this OrderServiceProvider orderProvider, TReorderRequest request)
            where TReorderRequest : ReorderRequest
            where TCartResult : Sitecore.Commerce.Services.Carts.CartResult, new()
        {
            // Runs the reorder pipeline but types the result as a CartResult subclass, so callers
            // receive a cart rather than an order. The fully qualified CartResult name refers to
            // the same type that the Carts using directive brings in.
            return orderProvider.RunPipeline<TReorderRequest, TCartResult>("commerce.orders.reorder", request);
        }
    }
}
