/*
 * Exposes each cart operation as a virtual method that hands its request to a named pipeline
 * through the inherited RunPipeline and returns whatever result the pipeline produces. Every
 * method is a single call, so what an operation actually does is decided by the processors
 * configured under its pipeline name, and the names here must match that configuration. The two
 * type arguments choose the request type the pipeline is run with and the result type handed back.
 * Several methods pass a shared base request type instead of their own. Because every method is
 * virtual, a subclass can reroute or wrap any single operation.
 */
using System.Linq;
using Sitecore.Diagnostics;

namespace Sitecore.Commerce.Services.Carts
{
    /// <summary>
    /// Defines a service that manages carts.
    /// </summary>
    public class CartServiceProvider : ServiceProvider
    {
        /// <summary>
        /// Gets all the customer's carts.
        /// </summary>
        /// <param name="request">The request.</param>
        /// <returns>
        /// A <see cref="GetCartsResult"/>.
        /// </returns>
        public virtual GetCartsResult GetCarts(GetCartsRequest request)
        {
            // The result is typed GetCartsResult, whose constructor starts Carts as an empty
            // sequence.
            return this.RunPipeline<GetCartsRequest, GetCartsResult>("commerce.carts.getCarts", request);
        }

        /// <summary>
        /// Creates the cart, or gets the cart if it already exists.
        /// </summary>
        /// <param name="request">The request.</param>
        /// <returns>
        /// A <see cref="CartResult"/>.
        /// </returns>
        public virtual CartResult CreateOrResumeCart(CreateOrResumeCartRequest request)
        {
            // Creating and resuming share one pipeline. Which of the two happens is decided inside
            // that pipeline, not here.
            return this.RunPipeline<CreateOrResumeCartRequest, CartResult>("commerce.carts.createOrResumeCart", request);
        }

        /// <summary>
        /// Gets the cart.
        /// </summary>
        /// <param name="request">The request.</param>
        /// <returns>
        /// A <see cref="CartResult"/>.
        /// </returns>
        public virtual CartResult LoadCart(LoadCartRequest request)
        {
            // LoadCartRequest has already ensured that the cart ID and shop name are non-empty.
            // The user ID may be null.
            return this.RunPipeline<LoadCartRequest, CartResult>("commerce.carts.loadCart", request);
        }

        /// <summary>
        /// Save the specified cart, all the changes made to it since it was last saved.
        /// </summary>
        /// <param name="request">The request.</param>
        /// <returns>A <see cref="ServiceProviderResult"/>.</returns>
        public virtual ServiceProviderResult SaveCart(SaveCartRequest request)
        {
            // Saving returns only the base ServiceProviderResult, so no cart comes back to the
            // caller.
            return this.RunPipeline<SaveCartRequest, ServiceProviderResult>("commerce.carts.saveCart", request);
        }

        /// <summary>
        /// Add the specified lines to the cart.
        /// </summary>
        /// <param name="request">The request.</param>
        /// <returns>A <see cref="CartResult"/>.</returns>
        public virtual CartResult AddCartLines(AddCartLinesRequest request)
        {
            // RunPipeline is instantiated with the shared base CartLinesRequest rather than
            // AddCartLinesRequest. The concrete request reaches it by implicit conversion.
            return this.RunPipeline<CartLinesRequest, CartResult>("commerce.carts.addCartLines", request);
        }

        /// <summary>
        /// Remove the lines with the specified external IDs from the cart.
        /// </summary>
        /// <param name="request">The request.</param>
        /// <returns>A <see cref="CartResult"/>.</returns>
        public virtual CartResult RemoveCartLines(RemoveCartLinesRequest request)
        {
            // This uses the same CartLinesRequest typing as adding lines. Only the pipeline name
            // tells removal apart.
            return this.RunPipeline<CartLinesRequest, CartResult>("commerce.carts.removeCartLines", request);
        }

        /// <summary>
        /// Update the quantity of the lines with the specified external IDs.
        /// </summary>
        /// <param name="request">The request.</param>
        /// <returns>
        /// A <see cref="CartResult"/>.
        /// </returns>
        public virtual CartResult UpdateCartLines(UpdateCartLinesRequest request)
        {
            // Add, remove and update lines all run with CartLinesRequest and return CartResult.
            // They differ only in the pipeline name.
            return this.RunPipeline<CartLinesRequest, CartResult>("commerce.carts.updateCartLines",  request);
        }

        /// <summary>
        /// Deletes the specified cart.
        /// </summary>
        /// <param name="request">The request.</param>
        /// <returns>
        /// A <see cref="ServiceProviderResult"/>.
        /// </returns>
        public virtual ServiceProviderResult DeleteCart(DeleteCartRequest request)
        {
            // This is typed with the general CartRequest and returns the base result type, so no
            // cart is returned after deletion.
            return this.RunPipeline<CartRequest, ServiceProviderResult>("commerce.carts.deleteCart", request);
        }

        /// <summary>
        /// Updates the specified cart. See remarks for the list of supported changes.
        /// </summary>
        /// <param name="request">The request.</param>
        /// <returns>
        /// A <see cref="CartResult" />.
        /// </returns>
        /// <remarks>
        /// The following changes are supported:
        /// <list type="bullet">
        /// <item>Name</item>
        /// </list>
        /// </remarks>
        public virtual CartResult UpdateCart(UpdateCartRequest request)
        {
            // The request carries the cart plus a separate Changes object. UpdateCartRequest
            // rejects null for Changes in both its constructor and its setter.
            return this.RunPipeline<UpdateCartRequest, CartResult>("commerce.carts.updateCart", request);
        }

        /// <summary>
        /// Lock the specified cart.
        /// </summary>
        /// <param name="request">The request.</param>
        /// <returns>A <see cref="CartResult"/>.</returns>
        public virtual CartResult LockCart(LockCartRequest request)
        {
            // Locking is typed with the general CartRequest and returns a CartResult.
            return this.RunPipeline<CartRequest, CartResult>("commerce.carts.lockCart", request);
        }

        /// <summary>
        /// Unlock the specified cart.
        /// </summary>
        /// <param name="request">The request.</param>
        /// <returns>A <see cref="CartResult"/>.</returns>
        public virtual CartResult UnlockCart(UnlockCartRequest request)
        {
            // This mirrors LockCart, with the same typing and only a different pipeline name.
            return this.RunPipeline<CartRequest, CartResult>("commerce.carts.unlockCart", request);
        }

        /// <summary>
        /// Merge the source cart into the target cart.
        /// </summary>
        /// <param name="request">The request.</param>
        /// <returns>A <see cref="CartResult"/>.</returns>
        public virtual CartResult MergeCart(MergeCartRequest request)
        {
            // Merging runs with its own MergeCartRequest type and returns a CartResult.
            return this.RunPipeline<MergeCartRequest, CartResult>("commerce.carts.mergeCart", request);
        }

        /// <summary>
        /// Adds the specified parties.
        /// </summary>
        /// <param name="request">The request.</param>
        /// <returns>An <see cref="AddPartiesResult"/>.</returns>
        public virtual AddPartiesResult AddParties(AddPartiesRequest request)
        {
            // The party, payment and shipping operations from here on each declare a result type
            // of their own instead of CartResult.
            return this.RunPipeline<AddPartiesRequest, AddPartiesResult>("commerce.carts.addParties", request);
        }

        /// <summary>
        /// Removes the specified parties.
        /// </summary>
        /// <param name="request">The request.</param>
        /// <returns>A <see cref="RemovePartiesResult"/>.</returns>
        public virtual RemovePartiesResult RemoveParties(RemovePartiesRequest request)
        {
            // This uses its own request and result types, paired with the addParties call above.
            return this.RunPipeline<RemovePartiesRequest, RemovePartiesResult>("commerce.carts.removeParties", request);
        }

        /// <summary>
        /// Updates the specified parties.
        /// </summary>
        /// <param name="request">The request.</param>
        /// <returns>An <see cref="UpdatePartiesResult"/>.</returns>
        public virtual UpdatePartiesResult UpdateParties(UpdatePartiesRequest request)
        {
            // This uses its own request and result types, which keeps the three party operations
            // fully separate.
            return this.RunPipeline<UpdatePartiesRequest, UpdatePartiesResult>("commerce.carts.updateParties", request);
        }

        /// <summary>
        /// Adds the specified payment information.
        /// </summary>
        /// <param name="request">The request.</param>
        /// <returns>An <see cref="AddPaymentInfoResult"/>.</returns>
        public virtual AddPaymentInfoResult AddPaymentInfo(AddPaymentInfoRequest request)
        {
            // Payment information is added through its own request and result types.
            return this.RunPipeline<AddPaymentInfoRequest, AddPaymentInfoResult>("commerce.carts.addPaymentInfo", request);
        }

        /// <summary>
        /// Removes the specified payment information.
        /// </summary>
        /// <param name="request">The request.</param>
        /// <returns>A <see cref="RemovePaymentInfoResult"/>.</returns>
        public virtual RemovePaymentInfoResult RemovePaymentInfo(RemovePaymentInfoRequest request)
        {
            // This is the payment counterpart of RemoveParties and has its own result type.
            return this.RunPipeline<RemovePaymentInfoRequest, RemovePaymentInfoResult>("commerce.carts.removePaymentInfo", request);
        }

        /// <summary>
        /// Adds the specified shipping information.
        /// </summary>
        /// <param name="request">The request.</param>
        /// <returns>An <see cref="AddShippingInfoResult"/>.</returns>
        public virtual AddShippingInfoResult AddShippingInfo(AddShippingInfoRequest request)
        {
            // Shipping information is added through its own request and result types.
            return this.RunPipeline<AddShippingInfoRequest, AddShippingInfoResult>("commerce.carts.addShippingInfo", request);
        }

        /// <summary>
        /// Removes the specified shipping information.
        /// </summary>
        /// <param name="request">The request.</param>
        /// <returns>A <see cref="RemoveShippingInfoResult"/>.</returns>
        public virtual RemoveShippingInfoResult RemoveShippingInfo(RemoveShippingInfoRequest request)
        {
            // This is the last cart pipeline. It mirrors RemovePaymentInfo for shipping.
            return this.RunPipeline<RemoveShippingInfoRequest, RemoveShippingInfoResult>("commerce.carts.removeShippingInfo", request);
        }
    }
}
