/*
 * Gives the inventory service one virtual method per operation, each passing its typed request to
 * RunPipeline under a fixed pipeline name and returning the typed result. The class declares no
 * fields, so each call is independent and the request object is its only input.
 * GenericInventoryServiceProviderExtensions uses the same ten pipeline names, so a renamed string
 * has to change in both places. Overriding a method here changes only this entry point, because
 * the generic extensions call RunPipeline directly.
 */
namespace Sitecore.Commerce.Services.Inventory
{
    using System;

    #region

    using Sitecore.Commerce.Entities.Inventory;
    #endregion 
    /// <summary>Defines the inventory service provider.</summary>
    public class InventoryServiceProvider : ServiceProvider
    {/// <summary>Gets the Stock Information for a list of products.</summary>
     /// <param name="request">The Request Object.</param>
     /// <returns>Response object to GetStockInformation.</returns>
        public virtual GetStockInformationResult GetStockInformation(GetStockInformationRequest request)
        {
            // Runs the stock information pipeline; a request built with the two-argument
            // constructor arrives with DetailsLevel set to Status.
            return this.RunPipeline<GetStockInformationRequest, GetStockInformationResult>("commerce.inventory.getStockInformation", request);
        }

        /// <summary>Gets the orderable information for a list of products.</summary>
        /// <param name="request">The Request Object.</param>
        /// <returns>Response object to GetPreOrderableInformation.</returns>
        public virtual GetPreOrderableInformationResult GetPreOrderableInformation(GetPreOrderableInformationRequest request)
        {
            // Pre-order requests derive from OrderableInformationRequestBase, so they carry
            // products, visitor and location; the result holds a sequence of OrderableInformation.
            return this.RunPipeline<GetPreOrderableInformationRequest, GetPreOrderableInformationResult>("commerce.inventory.getPreOrderableInformation", request);
        }

        /// <summary>Gets the back orderable information for a list of products.</summary>
        /// <param name="request">The Request Object.</param>
        /// <returns>Response object to GetBackOrderableInformation.</returns>
        public virtual GetBackOrderableInformationResult GetBackOrderableInformation(GetBackOrderableInformationRequest request)
        {
            // Same request and result shapes as the pre-order call; only the pipeline name and the
            // concrete types differ.
            return this.RunPipeline<GetBackOrderableInformationRequest, GetBackOrderableInformationResult>("commerce.inventory.getBackOrderableInformation", request);
        }

        /// <summary>Gets the visited product stock status.</summary>
        /// <param name="request">The Request Object.</param>
        /// <returns>Response object to VisitedProductStockStatus.</returns>
        public virtual VisitedProductStockStatusResult VisitedProductStockStatus(VisitedProductStockStatusRequest request)
        {
            // The request carries one StockInformation and a Location that starts as an empty
            // string, not null.
            return this.RunPipeline<VisitedProductStockStatusRequest, VisitedProductStockStatusResult>("commerce.inventory.visitedProductStockStatus", request);
        }

        /// <summary>Indications that products are now in stock.</summary>
        /// <param name="request">The Request Object.</param>
        /// <returns>Response object to ProductsAreBackInStock.</returns>
        public virtual ProductsAreBackInStockResult ProductsAreBackInStock(ProductsAreBackInStockRequest request)
        {
            // The result type declares no members, so callers see the outcome only through what
            // ServiceProviderResult offers.
            return this.RunPipeline<ProductsAreBackInStockRequest, ProductsAreBackInStockResult>("commerce.inventory.productsAreBackInStock", request);
        }

        /// <summary>Registers a visitor for stock notification.</summary>
        /// <param name="request">The Request Object.</param>
        /// <returns>Response object to VisitorSignUpForStockNotification.</returns>
        public virtual VisitorSignUpForStockNotificationResult VisitorSignUpForStockNotification(VisitorSignUpForStockNotificationRequest request)
        {
            // The request arrives with shop, visitor, email and product already null-checked;
            // Location and InterestDate start null.
            return this.RunPipeline<VisitorSignUpForStockNotificationRequest, VisitorSignUpForStockNotificationResult>("commerce.inventory.visitorSignUpForStockNotification", request);
        }

        /// <summary>Removes a visitor from the back in stock notices list.</summary>
        /// <param name="request">The Request Object.</param>
        /// <returns>The <see cref="RemoveVisitorFromStockNotificationResult" /> object containing the results of the request.</returns>
        public virtual RemoveVisitorFromStockNotificationResult RemoveVisitorFromStockNotification(RemoveVisitorFromStockNotificationRequest request)
        {
            // Takes a visitor off one product's notice list; the result adds no members to the
            // base result.
            return this.RunPipeline<RemoveVisitorFromStockNotificationRequest, RemoveVisitorFromStockNotificationResult>("commerce.inventory.removeVisitorFromStockNotification", request);
        }

        /// <summary>Gets the Stock Information for previously registered visitors.</summary>
        /// <param name="request">The Request Object.</param>
        /// <returns>Response object to GetBackInStockInformation.</returns>
        public virtual GetBackInStockInformationResult GetBackInStockInformation(GetBackInStockInformationRequest request)
        {
            // The result's StockInformationUpdates starts empty and its setter rejects null, so a
            // pipeline that sets nothing leaves an empty collection.
            return this.RunPipeline<GetBackInStockInformationRequest, GetBackInStockInformationResult>("commerce.inventory.getBackInStockInformation", request);
        }

        /// <summary>Gets the Stock Locations.</summary>
        /// <param name="request">The Request Object.</param>
        /// <returns>Response object to GetStockLocations.</returns>
        public virtual GetStockLocationsResult GetStockLocations(GetStockLocationsRequest request)
        {
            // The request needs a shop name and may carry a customer Id; the result starts with an
            // empty list of locations.
            return this.RunPipeline<GetStockLocationsRequest, GetStockLocationsResult>("commerce.inventory.getStockLocations", request);
        }

        /// <summary>Gets the Product Stock Locations.</summary>
        /// <param name="request">The Request Object.</param>
        /// <returns>Response object to GetProductStockLocations.</returns>
        public virtual GetProductStockLocationsResult GetProductStockLocations(GetProductStockLocationsRequest request)
        {
            // The result's StockInformation collection starts empty, and its setter throws on
            // null.
            return this.RunPipeline<GetProductStockLocationsRequest, GetProductStockLocationsResult>("commerce.inventory.getProductStockLocations", request);
        }
    }
}
