/*
 * Adds generic versions of the inventory operations as extension methods on
 * InventoryServiceProvider, so a caller can pass a subclass of a request and get back its own
 * subclass of the result. Each method runs the same named pipeline as the matching provider method
 * but calls RunPipeline on the provider directly, so overriding the provider's typed virtual
 * methods does not affect these calls. Each request type parameter is bounded by its base request
 * class, and each result type must derive from its base result and have a public parameterless
 * constructor. Nine of the ten methods give the base request class as RunPipeline's request type;
 * GetProductStockLocations gives the caller's request type.
 */
namespace Sitecore.Commerce.Services.Inventory.Generics
{
    /// <summary>
    /// A static class with no state, in which every member is an extension method taking the
    /// provider as its first parameter; callers write both type arguments, as in
    /// provider.GetStockLocations&lt;MyRequest, MyResult&gt;(request), because the result type
    /// cannot be inferred from the arguments.
    /// </summary>
    public static class GenericInventoryServiceProviderExtensions
    {
        /// <summary>Gets the Stock Information for a list of products.</summary>
        /// <typeparam name="TGetStockInformationRequest">Generic request type.</typeparam>
        /// <typeparam name="TGetStockInformationResult">Generic result type.</typeparam>
        /// <param name="inventoryProvider">The Inventory Service</param>
        /// <param name="request">The Request Object.</param>
        /// <returns>The request as the output of the pipeline.</returns>
        public static TGetStockInformationResult GetStockInformation<TGetStockInformationRequest, TGetStockInformationResult>(this InventoryServiceProvider inventoryProvider, TGetStockInformationRequest request)
            where TGetStockInformationRequest : GetStockInformationRequest
            where TGetStockInformationResult : GetStockInformationResult, new()
        {
            // Example: GetStockInformation<GetStockInformationRequest, MyStockResult>(request)
            // runs the stock information pipeline with the request typed as the base class and
            // returns a MyStockResult. The new() constraint means MyStockResult needs a public
            // parameterless constructor, and a request built with two arguments still arrives with
            // DetailsLevel set to Status.
            return inventoryProvider.RunPipeline<GetStockInformationRequest, TGetStockInformationResult>("commerce.inventory.getStockInformation", request);
        }

        /// <summary>Gets the Stock Locations.</summary>
        /// <typeparam name="TGetStockLocationsRequest">Generic request type.</typeparam>
        /// <typeparam name="TGetStockLocationsResult">Generic result type.</typeparam>
        /// <param name="inventoryProvider">The Inventory Service</param>
        /// <param name="request">The Request Object.</param>
        /// <returns>The request as the output of the pipeline.</returns>
        public static TGetStockLocationsResult GetStockLocations<TGetStockLocationsRequest, TGetStockLocationsResult>(this InventoryServiceProvider inventoryProvider, TGetStockLocationsRequest request)
            where TGetStockLocationsRequest : GetStockLocationsRequest
            where TGetStockLocationsResult : GetStockLocationsResult, new()
        {
            // Uses the same pipeline name as InventoryServiceProvider.GetStockLocations. The
            // request subtype is passed as a GetStockLocationsRequest, and the returned object is
            // typed as the caller's TGetStockLocationsResult, which must derive from
            // GetStockLocationsResult and so starts with an empty location list.
            return inventoryProvider.RunPipeline<GetStockLocationsRequest, TGetStockLocationsResult>("commerce.inventory.getStockLocations", request);
        }

        /// <summary>Gets the Product Stock Locations.</summary>
        /// <typeparam name="TGetProductStockLocationsRequest">Generic request type.</typeparam>
        /// <typeparam name="TGetProductStockLocationsResult">Generic result type.</typeparam>
        /// <param name="inventoryProvider">The Inventory Service</param>
        /// <param name="request">The Request Object.</param>
        /// <returns>The request as the output of the pipeline.</returns>
        public static TGetProductStockLocationsResult GetProductStockLocations<TGetProductStockLocationsRequest, TGetProductStockLocationsResult>(this InventoryServiceProvider inventoryProvider, TGetProductStockLocationsRequest request)
            where TGetProductStockLocationsRequest : GetProductStockLocationsRequest
            where TGetProductStockLocationsResult : GetProductStockLocationsResult, new()
        {
            // Here RunPipeline receives the caller's own request type rather than the base
            // GetProductStockLocationsRequest, the only method in this class that does so; the
            // pipeline name still matches the provider's GetProductStockLocations.
            return inventoryProvider.RunPipeline<TGetProductStockLocationsRequest, TGetProductStockLocationsResult>("commerce.inventory.getProductStockLocations", request);
        }

        /// <summary>Gets the orderable information for a list of products.</summary>
        /// <typeparam name="TGetPreOrderableInformationRequest">Generic request type.</typeparam>
        /// <typeparam name="TGetPreOrderableInformationResult">Generic result type.</typeparam>
        /// <param name="inventoryProvider">The Inventory Service</param>
        /// <param name="request">The Request Object.</param>
        /// <returns>The request as the output of the pipeline.</returns>
        public static TGetPreOrderableInformationResult GetPreOrderableInformation<TGetPreOrderableInformationRequest, TGetPreOrderableInformationResult>(this InventoryServiceProvider inventoryProvider, TGetPreOrderableInformationRequest request)
            where TGetPreOrderableInformationRequest : GetPreOrderableInformationRequest
            where TGetPreOrderableInformationResult : GetPreOrderableInformationResult, new()
        {
            // Runs the pre-order pipeline. Whatever its subtype, the request carries the products,
            // visitor and location of OrderableInformationRequestBase, and the result subtype
            // inherits the OrderableInformation sequence, which starts empty.
            return inventoryProvider.RunPipeline<GetPreOrderableInformationRequest, TGetPreOrderableInformationResult>("commerce.inventory.getPreOrderableInformation", request);
        }

        /// <summary>Gets the back orderable information for a list of products.</summary>
        /// <typeparam name="TGetBackOrderableInformationRequest">Generic request type.</typeparam>
        /// <typeparam name="TGetBackOrderableInformationResult">Generic result type.</typeparam>
        /// <param name="inventoryProvider">The Inventory Service</param>
        /// <param name="request">The Request Object.</param>
        /// <returns>The request as the output of the pipeline.</returns>
        public static TGetBackOrderableInformationResult GetBackOrderableInformation<TGetBackOrderableInformationRequest, TGetBackOrderableInformationResult>(this InventoryServiceProvider inventoryProvider, TGetBackOrderableInformationRequest request)
            where TGetBackOrderableInformationRequest : GetBackOrderableInformationRequest
            where TGetBackOrderableInformationResult : GetBackOrderableInformationResult, new()
        {
            // Back-order counterpart of the previous method, with the same shape and a different
            // pipeline name; GetBackOrderableInformationResult is the lower bound for the result
            // type.
            return inventoryProvider.RunPipeline<GetBackOrderableInformationRequest, TGetBackOrderableInformationResult>("commerce.inventory.getBackOrderableInformation", request);
        }

        /// <summary>Gets the visited product stock status.</summary>
        /// <typeparam name="TVisitedProductStockStatusRequest">Generic request type.</typeparam>
        /// <typeparam name="TVisitedProductStockStatusResult">Generic result type.</typeparam>
        /// <param name="inventoryProvider">The Inventory Service</param>
        /// <param name="request">The Request Object.</param>
        /// <returns>The request as the output of the pipeline.</returns>
        public static TVisitedProductStockStatusResult VisitedProductStockStatus<TVisitedProductStockStatusRequest, TVisitedProductStockStatusResult>(this InventoryServiceProvider inventoryProvider, TVisitedProductStockStatusRequest request)
            where TVisitedProductStockStatusRequest : VisitedProductStockStatusRequest
            where TVisitedProductStockStatusResult : VisitedProductStockStatusResult, new()
        {
            // The constraint on TVisitedProductStockStatusRequest means the request was built
            // through the only shown base constructor, which null-checks the shop name and the
            // stock information and starts Location as an empty string.
            return inventoryProvider.RunPipeline<VisitedProductStockStatusRequest, TVisitedProductStockStatusResult>("commerce.inventory.visitedProductStockStatus", request);
        }

        /// <summary>Indications that products are now in stock.</summary>
        /// <typeparam name="TProductsAreBackInStockRequest">Generic request type.</typeparam>
        /// <typeparam name="TProductsAreBackInStockResult">Generic result type.</typeparam>
        /// <param name="inventoryProvider">The Inventory Service</param>
        /// <param name="request">The Request Object.</param>
        /// <returns>The request as the output of the pipeline.</returns>
        public static TProductsAreBackInStockResult ProductsAreBackInStock<TProductsAreBackInStockRequest, TProductsAreBackInStockResult>(this InventoryServiceProvider inventoryProvider, TProductsAreBackInStockRequest request)
            where TProductsAreBackInStockRequest : ProductsAreBackInStockRequest
            where TProductsAreBackInStockResult : ProductsAreBackInStockResult, new()
        {
            // The request subtype must extend ProductsAreBackInStockRequest, whose constructor
            // rejects a null shop name or null products; the result subtype needs a parameterless
            // constructor.
            return inventoryProvider.RunPipeline<ProductsAreBackInStockRequest, TProductsAreBackInStockResult>("commerce.inventory.productsAreBackInStock", request);
        }

        /// <summary>Registers a visitor for stock notification.</summary>
        /// <typeparam name="TVisitorSignUpForStockNotificationRequest">Generic request type.</typeparam>
        /// <typeparam name="TVisitorSignUpForStockNotificationResult">Generic result type.</typeparam>
        /// <param name="inventoryProvider">The Inventory Service</param>
        /// <param name="request">The Request Object.</param>
        /// <returns>The request as the output of the pipeline.</returns>
        public static TVisitorSignUpForStockNotificationResult VisitorSignUpForStockNotification<TVisitorSignUpForStockNotificationRequest, TVisitorSignUpForStockNotificationResult>(this InventoryServiceProvider inventoryProvider, TVisitorSignUpForStockNotificationRequest request)
            where TVisitorSignUpForStockNotificationRequest : VisitorSignUpForStockNotificationRequest
            where TVisitorSignUpForStockNotificationResult : VisitorSignUpForStockNotificationResult, new()
        {
            // Shares its pipeline name with
            // InventoryServiceProvider.VisitorSignUpForStockNotification; the request has already
            // passed null checks on the shop, the visitor, the email and the product.
            return inventoryProvider.RunPipeline<VisitorSignUpForStockNotificationRequest, TVisitorSignUpForStockNotificationResult>("commerce.inventory.visitorSignUpForStockNotification", request);
        }

        /// <summary>Removes a visitor from the back in stock notices list.</summary>
        /// <typeparam name="TRemoveVisitorFromStockNotificationRequest">Generic request type.</typeparam>
        /// <typeparam name="TRemoveVisitorFromStockNotificationResult">Generic result type.</typeparam>
        /// <param name="inventoryProvider">The Inventory Service</param>
        /// <param name="request">The Request Object.</param>
        /// <returns>The request as the output of the pipeline.</returns>
        public static TRemoveVisitorFromStockNotificationResult RemoveVisitorFromStockNotification<TRemoveVisitorFromStockNotificationRequest, TRemoveVisitorFromStockNotificationResult>(this InventoryServiceProvider inventoryProvider, TRemoveVisitorFromStockNotificationRequest request)
            where TRemoveVisitorFromStockNotificationRequest : RemoveVisitorFromStockNotificationRequest
            where TRemoveVisitorFromStockNotificationResult : RemoveVisitorFromStockNotificationResult, new()
        {
            // Shares the remove-visitor pipeline name with the provider method; the request's
            // visitor Id, product and shop name were null-checked when it was built.
            return inventoryProvider.RunPipeline<RemoveVisitorFromStockNotificationRequest, TRemoveVisitorFromStockNotificationResult>("commerce.inventory.removeVisitorFromStockNotification", request);
        }

        /// <summary>Gets the Stock Information for previously registered visitors.</summary>
        /// <typeparam name="TGetBackInStockInformationRequest">Generic request type.</typeparam>
        /// <typeparam name="TGetBackInStockInformationResult">Generic result type.</typeparam>
        /// <param name="inventoryProvider">The Inventory Service</param>
        /// <param name="request">The Request Object.</param>
        /// <returns>The request as the output of the pipeline.</returns>
        public static TGetBackInStockInformationResult GetBackInStockInformation<TGetBackInStockInformationRequest, TGetBackInStockInformationResult>(this InventoryServiceProvider inventoryProvider, TGetBackInStockInformationRequest request)
            where TGetBackInStockInformationRequest : GetBackInStockInformationRequest
            where TGetBackInStockInformationResult : GetBackInStockInformationResult, new()
        {
            // Runs the back-in-stock pipeline; the result subtype inherits
            // StockInformationUpdates, which starts as an empty list and refuses null on
            // assignment.
            return inventoryProvider.RunPipeline<GetBackInStockInformationRequest, TGetBackInStockInformationResult>("commerce.inventory.getBackInStockInformation", request);
        }
    }
}
