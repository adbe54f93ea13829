using Sitecore.Commerce.Extensions;
using Sitecore.Diagnostics;

namespace Sitecore.Commerce.Services.Carts.Generics
{
	/// <summary>
	/// Defines generic methods to call the <see cref="CartServiceProvider" /> methods.
	/// </summary>
	public static class GenericCartServiceProviderExtensions
    {
        /// <summary>
        /// Gets all the customer's carts.
        /// </summary>
        /// <typeparam name="TGetCartsRequest">The type of the get carts request.</typeparam>
        /// <typeparam name="TGetCartsResult">The type of the get carts result.</typeparam>
        /// <param name="cartProvider">The <see cref="CartServiceProvider"/>.</param>
        /// <param name="request">The request.</param>
        /// <returns>
        /// A <see cref="GetCartsResult"/>.
        /// </returns>
	    public static TGetCartsResult GetCarts<TGetCartsRequest, TGetCartsResult>(this CartServiceProvider cartProvider, TGetCartsRequest request)
			where TGetCartsRequest : GetCartsRequest
			where TGetCartsResult : GetCartsResult, new()
        {
            return cartProvider.RunPipeline<GetCartsRequest, TGetCartsResult>("commerce.carts.getCarts", request);
        }

        /// <summary>
        /// Creates the cart, or gets the cart if it already exists.
        /// </summary>
        /// <typeparam name="TCreateOrResumeCartRequest">The type of the create or resume cart request.</typeparam>
        /// <typeparam name="TCreateCartResult">The type of the create cart result.</typeparam>
        /// <param name="cartProvider">The <see cref="CartServiceProvider"/>.</param>
        /// <param name="request">The request.</param>
        /// <returns>
        /// A <see cref="CartResult"/>.
        /// </returns>
	    public static TCreateCartResult CreateOrResumeCart<TCreateOrResumeCartRequest, TCreateCartResult>(this CartServiceProvider cartProvider, TCreateOrResumeCartRequest request)
			where TCreateOrResumeCartRequest : CreateOrResumeCartRequest
			where TCreateCartResult : CartResult, new()
        {
            return cartProvider.RunPipeline<CreateOrResumeCartRequest, TCreateCartResult>("commerce.carts.createOrResumeCart", request);
        }

        /// <summary>
        /// Gets the cart.
        /// </summary>
        /// <typeparam name="TLoadCartRequest">The type of the load cart request.</typeparam>
        /// <typeparam name="TLoadCartResult">The type of the load cart result.</typeparam>
        /// <param name="cartProvider">The <see cref="CartServiceProvider"/>.</param>
        /// <param name="request">The request.</param>
        /// <returns>
        /// A <see cref="CartResult"/>.
        /// </returns>
	    public static TLoadCartResult LoadCart<TLoadCartRequest, TLoadCartResult>(this CartServiceProvider cartProvider, TLoadCartRequest request)
			where TLoadCartRequest : LoadCartRequest
			where TLoadCartResult : CartResult, new()
        {
            return cartProvider.RunPipeline<LoadCartRequest, TLoadCartResult>("commerce.carts.loadCart", request);
        }

        /// <summary>
        /// Save the specified cart, all the changes made to it since it was last saved.
        /// </summary>
        /// <typeparam name="TSaveCartRequest">The type of the save cart request.</typeparam>
        /// <typeparam name="TSaveCartResult">The type of the save cart result.</typeparam>
        /// <param name="cartProvider">The <see cref="CartServiceProvider"/>.</param>
        /// <param name="request">The request.</param>
        /// <returns>A <see cref="ServiceProviderResult" />.</returns>
	    public static TSaveCartResult SaveCart<TSaveCartRequest, TSaveCartResult>(this CartServiceProvider cartProvider, TSaveCartRequest request)
			where TSaveCartRequest : SaveCartRequest
			where TSaveCartResult : ServiceProviderResult, new()
        {
            return cartProvider.RunPipeline<SaveCartRequest, TSaveCartResult>("commerce.carts.saveCart", request);
        }

        /// <summary>
        /// Add the specified lines to the cart.
        /// </summary>
        /// <typeparam name="TAddCartLinesRequest">The type of the add cart lines request.</typeparam>
        /// <typeparam name="TAddCartLinesResult">The type of the add cart lines result.</typeparam>
        /// <param name="cartProvider">The <see cref="CartServiceProvider"/>.</param>
        /// <param name="request">The request.</param>
        /// <returns>
        /// A <see cref="CartResult"/>.
        /// </returns>
	   public static TAddCartLinesResult AddCartLines<TAddCartLinesRequest, TAddCartLinesResult>(this CartServiceProvider cartProvider, TAddCartLinesRequest request)
			where TAddCartLinesRequest : AddCartLinesRequest
			where TAddCartLinesResult : CartResult, new()
        {
            return cartProvider.RunPipeline<AddCartLinesRequest, TAddCartLinesResult>("commerce.carts.addCartLines", request);
        }

        /// <summary>
        /// Remove the lines with the specified external IDs from the cart.
        /// </summary>
        /// <typeparam name="TRemoveCartLinesRequest">The type of the remove cart lines request.</typeparam>
        /// <typeparam name="TRemoveCartLinesResult">The type of the remove cart lines result.</typeparam>
        /// <param name="cartProvider">The <see cref="CartServiceProvider"/>.</param>
        /// <param name="request">The request.</param>
        /// <returns>
        /// A cart result.
        /// </returns>
	    public static TRemoveCartLinesResult RemoveCartLines<TRemoveCartLinesRequest, TRemoveCartLinesResult>(this CartServiceProvider cartProvider, TRemoveCartLinesRequest request)
			where TRemoveCartLinesRequest : RemoveCartLinesRequest
			where TRemoveCartLinesResult : CartResult, new()
        {
            return cartProvider.RunPipeline<RemoveCartLinesRequest, TRemoveCartLinesResult>("commerce.carts.removeCartLines", request);
        }

        /// <summary>
        /// Update the quantity of the lines with the specified external IDs.
        /// </summary>
        /// <typeparam name="TUpdateCartLinesRequest">The type of the update cart lines request.</typeparam>
        /// <typeparam name="TUpdateCartLinesResult">The type of the update cart lines result.</typeparam>
        /// <param name="cartProvider">The <see cref="CartServiceProvider"/>.</param>
        /// <param name="request">The request.</param>
        /// <returns>
        /// A <see cref="CartResult"/>.
        /// </returns>
	    public static TUpdateCartLinesResult UpdateCartLines<TUpdateCartLinesRequest, TUpdateCartLinesResult>(this CartServiceProvider cartProvider, TUpdateCartLinesRequest request)
			where TUpdateCartLinesRequest : UpdateCartLinesRequest
			where TUpdateCartLinesResult : CartResult, new()
        {
            return cartProvider.RunPipeline<UpdateCartLinesRequest, TUpdateCartLinesResult>("commerce.carts.updateCartLines", request);
        }

        /// <summary>
        /// Deletes the specified cart.
        /// </summary>
        /// <typeparam name="TDeleteCartRequest">The type of the delete cart request.</typeparam>
        /// <typeparam name="TDeleteCartResult">The type of the delete cart result.</typeparam>
        /// <param name="cartProvider">The <see cref="CartServiceProvider"/>.</param>
        /// <param name="request">The request.</param>
        /// <returns>
        /// A <see cref="ServiceProviderResult" />.
        /// </returns>
	    public static TDeleteCartResult DeleteCart<TDeleteCartRequest, TDeleteCartResult>(this CartServiceProvider cartProvider, TDeleteCartRequest request)
			where TDeleteCartRequest : DeleteCartRequest
			where TDeleteCartResult : ServiceProviderResult, new()
        {
            return cartProvider.RunPipeline<DeleteCartRequest, TDeleteCartResult>("commerce.carts.deleteCart", request);
        }

        /// <summary>
        /// Updates the specified cart. See remarks for the list of supported changes.
        /// </summary>
        /// <typeparam name="TUpdateCartRequest">The type of the update cart request.</typeparam>
        /// <typeparam name="TUpdateCartResult">The type of the update cart result.</typeparam>
        /// <param name="cartProvider">The <see cref="CartServiceProvider"/>.</param>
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
        public static TUpdateCartResult UpdateCart<TUpdateCartRequest, TUpdateCartResult>(this CartServiceProvider cartProvider, TUpdateCartRequest request)
            where TUpdateCartRequest : UpdateCartRequest
			where TUpdateCartResult : CartResult, new()
		{
            return cartProvider.RunPipeline<UpdateCartRequest, TUpdateCartResult>("commerce.carts.updateCart", request);
        }

        /// <summary>
        /// Lock the specified cart.
        /// </summary>
        /// <typeparam name="TLockCartRequest">The type of the lock cart request.</typeparam>
        /// <typeparam name="TLockCartResult">The type of the lock cart result.</typeparam>
        /// <param name="cartProvider">The cartProvider.</param>
        /// <param name="request">The request.</param>
        /// <returns>A <see cref="CartResult" />.</returns>
	    public static TLockCartResult LockCart<TLockCartRequest, TLockCartResult>(this CartServiceProvider cartProvider, TLockCartRequest request)
			where TLockCartRequest : LockCartRequest
			where TLockCartResult : CartResult, new()
        {
            return cartProvider.RunPipeline<LockCartRequest, TLockCartResult>("commerce.carts.lockCart", request);
        }

        /// <summary>
        /// Unlock the specified cart.
        /// </summary>
        /// <typeparam name="TUnlockCartRequest">The type of the unlock cart request.</typeparam>
        /// <typeparam name="TUnlockCartResult">The type of the unlock cart result.</typeparam>
        /// <param name="cartProvider">The cartProvider.</param>
        /// <param name="request">The request.</param>
        /// <returns>
        /// A <see cref="CartResult" />.
        /// </returns>
	    public static TUnlockCartResult UnlockCart<TUnlockCartRequest, TUnlockCartResult>(this CartServiceProvider cartProvider, TUnlockCartRequest request)
			where TUnlockCartRequest : UnlockCartRequest
			where TUnlockCartResult : CartResult, new()
        {
            return cartProvider.RunPipeline<UnlockCartRequest, TUnlockCartResult>("commerce.carts.unlockCart", request);
        }

        /// <summary>
        /// Adds the specified parties.
        /// </summary>
        /// <typeparam name="TAddPartiesRequest">The type of the add addresses request.</typeparam>
        /// <typeparam name="TAddPartiesResult">The type of the add addresses result.</typeparam>
        /// <param name="cartProvider">The cartProvider.</param>
        /// <param name="request">The request.</param>
        /// <returns>A <see cref="CartResult" />.</returns>
	    public static TAddPartiesResult AddParties<TAddPartiesRequest, TAddPartiesResult>(this CartServiceProvider cartProvider, TAddPartiesRequest request)
			where TAddPartiesRequest : AddPartiesRequest
			where TAddPartiesResult : CartResult, new()
        {
            return cartProvider.RunPipeline<AddPartiesRequest, TAddPartiesResult>("commerce.carts.addParties", request);
        }

        /// <summary>
        /// Removes the specified parties.
        /// </summary>
        /// <typeparam name="TRemovePartiesRequest">The type of the remove addresses request.</typeparam>
        /// <typeparam name="TRemovePartiesResult">The type of the remove addresses result.</typeparam>
        /// <param name="cartProvider">The cartProvider.</param>
        /// <param name="request">The request.</param>
        /// <returns>A <see cref="CartResult" />.</returns>
	    public static TRemovePartiesResult RemoveParties<TRemovePartiesRequest, TRemovePartiesResult>(this CartServiceProvider cartProvider, TRemovePartiesRequest request)
			where TRemovePartiesRequest : RemovePartiesRequest
			where TRemovePartiesResult : CartResult, new()
        {
            return cartProvider.RunPipeline<RemovePartiesRequest, TRemovePartiesResult>("commerce.carts.removeParties", request);
        }

        /// <summary>
        /// Updates the specified parties.
        /// </summary>
        /// <typeparam name="TUpdatePartiesRequest">The type of the update addresses request.</typeparam>
        /// <typeparam name="TUpdatePartiesResult">The type of the update addresses result.</typeparam>
        /// <param name="cartProvider">The cartProvider.</param>
        /// <param name="request">The request.</param>
        /// <returns>A <see cref="CartResult" />.</returns>
	    public static TUpdatePartiesResult UpdateParties<TUpdatePartiesRequest, TUpdatePartiesResult>(this CartServiceProvider cartProvider, TUpdatePartiesRequest request)
			where TUpdatePartiesRequest : UpdatePartiesRequest
			where TUpdatePartiesResult : CartResult, new()
        {
            return cartProvider.RunPipeline<UpdatePartiesRequest, TUpdatePartiesResult>("commerce.carts.updateParties", request);
        }

        /// <summary>
        /// Adds the specified payment information.
        /// </summary>
        /// <typeparam name="TAddPaymentInfoRequest">The type of the add payment information request.</typeparam>
        /// <typeparam name="TAddPaymentInfoResult">The type of the add payment information result.</typeparam>
        /// <param name="cartProvider">The cartProvider.</param>
        /// <param name="request">The request.</param>
        /// <returns>A <see cref="AddPaymentInfoResult" />.</returns>
        public static TAddPaymentInfoResult AddPaymentInfo<TAddPaymentInfoRequest, TAddPaymentInfoResult>(this CartServiceProvider cartProvider, TAddPaymentInfoRequest request)
            where TAddPaymentInfoRequest : AddPaymentInfoRequest
            where TAddPaymentInfoResult : AddPaymentInfoResult, new()
        {
            return cartProvider.RunPipeline<TAddPaymentInfoRequest, TAddPaymentInfoResult>("commerce.carts.addPaymentInfo", request);
        }

        /// <summary>
        /// Removes the specified payment information.
        /// </summary>
        /// <typeparam name="TRemovePaymentInfoRequest">The type of the remove payment information request.</typeparam>
        /// <typeparam name="TRemovePaymentInfoResult">The type of the remove payment information result.</typeparam>
        /// <param name="cartProvider">The cartProvider.</param>
        /// <param name="request">The request.</param>
        /// <returns>A <see cref="RemovePaymentInfoResult" />.</returns>
        public static TRemovePaymentInfoResult RemovePaymentInfo<TRemovePaymentInfoRequest, TRemovePaymentInfoResult>(this CartServiceProvider cartProvider, TRemovePaymentInfoRequest request)
            where TRemovePaymentInfoRequest : RemovePaymentInfoRequest
            where TRemovePaymentInfoResult : RemovePaymentInfoResult, new()
        {
            return cartProvider.RunPipeline<TRemovePaymentInfoRequest, TRemovePaymentInfoResult>("commerce.carts.removePaymentInfo", request);
        }

        /// <summary>
        /// Adds the specified shipping information.
        /// </summary>
        /// <typeparam name="TAddShippingInfoRequest">The type of the add shipping information request.</typeparam>
        /// <typeparam name="TAddShippingInfoResult">The type of the add shipping information result.</typeparam>
        /// <param name="cartProvider">The cartProvider.</param>
        /// <param name="request">The request.</param>
        /// <returns>A <see cref="AddShippingInfoResult" />.</returns>
        public static TAddShippingInfoResult AddShippingInfo<TAddShippingInfoRequest, TAddShippingInfoResult>(this CartServiceProvider cartProvider, TAddShippingInfoRequest request)
            where TAddShippingInfoRequest : AddShippingInfoRequest
            where TAddShippingInfoResult : AddShippingInfoResult, new()
        {
            return cartProvider.RunPipeline<TAddShippingInfoRequest, TAddShippingInfoResult>("commerce.carts.addShippingInfo", request);
        }

        /// <summary>
        /// Removes the specified shipping information.
        /// </summary>
        /// <typeparam name="TRemoveShippingInfoRequest">The type of the remove shipping information request.</typeparam>
        /// <typeparam name="TRemoveShippingInfoResult">The type of the remove shipping information result.</typeparam>
        /// <param name="cartProvider">The cartProvider.</param>
        /// <param name="request">The request.</param>
        /// <returns>A <see cref="RemoveShippingInfoResult" />.</returns>
        public static TRemoveShippingInfoResult RemoveShippingInfo<TRemoveShippingInfoRequest, TRemoveShippingInfoResult>(this CartServiceProvider cartProvider, TRemoveShippingInfoRequest request)
            where TRemoveShippingInfoRequest : RemoveShippingInfoRequest
            where TRemoveShippingInfoResult : RemoveShippingInfoResult, new()
        {
            return cartProvider.RunPipeline<TRemoveShippingInfoRequest, TRemoveShippingInfoResult>("commerce.carts.removeShippingInfo", request);
        }
	}
}
