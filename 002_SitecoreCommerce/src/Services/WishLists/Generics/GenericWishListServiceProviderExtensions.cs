/*
 * Generic wrappers that run each wish list operation on a WishListServiceProvider, with the caller
 * choosing its own derived request and result classes. Each method hands the request to the
 * provider's RunPipeline under one fixed pipeline name. It returns RunPipeline's result, typed as
 * the caller's result class. The methods share no state and need no call order; each is a single
 * pass-through with no checks of its own.
 */
using System.Diagnostics.CodeAnalysis;

namespace Sitecore.Commerce.Services.WishLists.Generics
{
  /// <summary>
  /// Extensions methods for generic methods on <see cref="WishListServiceProvider"/>.
  /// </summary>
  public static class GenericWishListServiceProviderExtensions
  {
    /// <summary>
    /// Creates a wishlist.
    /// </summary>
    /// <typeparam name="TCreateWishListRequest">the class of the request.</typeparam>
    /// <typeparam name="TCreateWishListResult">the class of the result.</typeparam>
    /// <param name="wishListProvider">The wishlist provider.</param>
    /// <param name="request">The request to use.</param>
    /// <returns>The result of the service provider operation.</returns>
    [SuppressMessage("Microsoft.Design", "CA1011:ConsiderPassingBaseTypesAsParameters")]
    public static TCreateWishListResult CreateWishList<TCreateWishListRequest, TCreateWishListResult>(this WishListServiceProvider wishListProvider, TCreateWishListRequest request)
      where TCreateWishListRequest : CreateWishListRequest
      where TCreateWishListResult : CreateWishListResult, new()
    {
      // The request goes in typed as the CreateWishListRequest base, while TCreateWishListResult
      // is passed through unchanged, so the caller gets its own result subclass back without a
      // cast. The new() constraint is needed because RunPipeline also requires a result type with
      // a parameterless constructor.
      return wishListProvider.RunPipeline<CreateWishListRequest, TCreateWishListResult>("commerce.wishLists.createWishList", request);
    }

    /// <summary>
    /// Deletes a wish list.
    /// </summary>
    /// <typeparam name="TDeleteWishListRequest">the class of the request.</typeparam>
    /// <typeparam name="TDeleteWishListResult">the class of the result.</typeparam>
    /// <param name="wishListProvider">The wishlist provider.</param>
    /// <param name="request">The request to use.</param>
    /// <returns>The result of the service provider operation.</returns>
    [SuppressMessage("Microsoft.Design", "CA1011:ConsiderPassingBaseTypesAsParameters")]
    public static TDeleteWishListResult DeleteWishList<TDeleteWishListRequest, TDeleteWishListResult>(this WishListServiceProvider wishListProvider, TDeleteWishListRequest request)
      where TDeleteWishListRequest : DeleteWishListRequest
      where TDeleteWishListResult : DeleteWishListResult, new()
    {
      // The pipeline is chosen by this name string alone. A DeleteWishListRequest subclass passed
      // by the caller is seen only as the base type at this call, so its extra members are not
      // visible through the RunPipeline signature.
      return wishListProvider.RunPipeline<DeleteWishListRequest, TDeleteWishListResult>("commerce.wishLists.deleteWishList", request);
    }

    /// <summary>
    /// Emails the wishListProvider.
    /// </summary>
    /// <typeparam name="TEmailWishListRequest">the class of the request.</typeparam>
    /// <typeparam name="TEmailWishListsResult">the class of the result.</typeparam>
    /// <param name="wishListProvider">The wishlist provider.</param>
    /// <param name="request">The request to use.</param>
    /// <returns>The result of the service provider operation.</returns>
    [SuppressMessage("Microsoft.Design", "CA1011:ConsiderPassingBaseTypesAsParameters")]
    public static TEmailWishListsResult EmailWishLists<TEmailWishListRequest, TEmailWishListsResult>(this WishListServiceProvider wishListProvider, TEmailWishListRequest request)
      where TEmailWishListRequest : EmailWishListsRequest
      where TEmailWishListsResult : EmailWishListsResult, new()
    {
      // The request type parameter has a singular name but is bound to EmailWishListsRequest.
      // RunPipeline is called once for the whole request, however many lists it names.
      return wishListProvider.RunPipeline<EmailWishListsRequest, TEmailWishListsResult>("commerce.wishLists.emailWishLists", request);
    }

    /// <summary>
    /// Gets wishlist.
    /// </summary>
    /// <typeparam name="TGetWishListRequest">the class of the request.</typeparam>
    /// <typeparam name="TGetWishListResult">the class of the result.</typeparam>
    /// <param name="wishListProvider">The wishlist provider.</param>
    /// <param name="request">The request to use.</param>
    /// <returns>The result of the service provider operation.</returns>
    [SuppressMessage("Microsoft.Design", "CA1011:ConsiderPassingBaseTypesAsParameters")]
    public static TGetWishListResult GetWishList<TGetWishListRequest, TGetWishListResult>(this WishListServiceProvider wishListProvider, TGetWishListRequest request)
      where TGetWishListRequest : GetWishListRequest
      where TGetWishListResult : GetWishListResult, new()
    {
      // Returns RunPipeline's result directly. Nothing here checks whether a list was found or the
      // run succeeded, so callers have to inspect the returned result object themselves.
      return wishListProvider.RunPipeline<GetWishListRequest, TGetWishListResult>("commerce.wishLists.getWishList", request);
    }

    /// <summary>
    /// Gets the wishlists.
    /// </summary>
    /// <typeparam name="TGetWishListsRequest">the class of the request.</typeparam>
    /// <typeparam name="TGetWishListsResult">the class of the result.</typeparam>
    /// <param name="wishListProvider">The wishlist provider.</param>
    /// <param name="request">The request to use.</param>
    /// <returns>The result of the service provider operation.</returns>
    [SuppressMessage("Microsoft.Design", "CA1011:ConsiderPassingBaseTypesAsParameters")]
    public static TGetWishListsResult GetWishLists<TGetWishListsRequest, TGetWishListsResult>(this WishListServiceProvider wishListProvider, TGetWishListsRequest request)
      where TGetWishListsRequest : GetWishListsRequest
      where TGetWishListsResult : GetWishListsResult, new()
    {
      // Runs under a different pipeline name from GetWishList, so what is configured for fetching
      // one list does not apply to fetching many.
      return wishListProvider.RunPipeline<GetWishListsRequest, TGetWishListsResult>("commerce.wishLists.getWishLists", request);
    }

    /// <summary>
    /// Updates the wishlist.
    /// </summary>
    /// <typeparam name="TUpdateWishListRequest">the class of the request.</typeparam>
    /// <typeparam name="TUpdateWishListResult">the class of the result.</typeparam>
    /// <param name="wishListProvider">The wishlist provider.</param>
    /// <param name="request">The request to use.</param>
    /// <returns>The result of the service provider operation.</returns>
    [SuppressMessage("Microsoft.Design", "CA1011:ConsiderPassingBaseTypesAsParameters")]
    public static TUpdateWishListResult UpdateWishList<TUpdateWishListRequest, TUpdateWishListResult>(this WishListServiceProvider wishListProvider, TUpdateWishListRequest request)
      where TUpdateWishListRequest : UpdateWishListRequest
      where TUpdateWishListResult : UpdateWishListResult, new()
    {
      // A null request is not checked here; it reaches RunPipeline as given. Whatever happens with
      // it is decided by the provider, not by this wrapper.
      return wishListProvider.RunPipeline<UpdateWishListRequest, TUpdateWishListResult>("commerce.wishLists.updateWishList", request);
    }

    /// <summary>
    /// Adds items to wish list.
    /// </summary>
    /// <typeparam name="TAddLinesToWishListRequest">the class of the request.</typeparam>
    /// <typeparam name="TAddLinesToWishListResult">the class of the result.</typeparam>
    /// <param name="wishListProvider">The wishlist provider.</param>
    /// <param name="request">The request to use.</param>
    /// <returns>The result of the service provider operation.</returns>
    [SuppressMessage("Microsoft.Design", "CA1011:ConsiderPassingBaseTypesAsParameters")]
    public static TAddLinesToWishListResult AddLinesToWishList<TAddLinesToWishListRequest, TAddLinesToWishListResult>(this WishListServiceProvider wishListProvider, TAddLinesToWishListRequest request)
      where TAddLinesToWishListRequest : AddLinesToWishListRequest
      where TAddLinesToWishListResult : AddLinesToWishListResult, new()
    {
      // This wrapper never reads the request's contents. It only fixes the pipeline name and the
      // result type, so any handling of the lines to add lies beyond this call.
      return wishListProvider.RunPipeline<AddLinesToWishListRequest, TAddLinesToWishListResult>("commerce.wishLists.addLinesToWishList", request);
    }

    /// <summary>
    /// Updates wish list lines.
    /// </summary>
    /// <typeparam name="TUpdateWishListLinesRequest">the class of the request.</typeparam>
    /// <typeparam name="TUpdateWishListLinesResult">the class of the result.</typeparam>
    /// <param name="wishListProvider">The wishlist provider.</param>
    /// <param name="request">The request to use.</param>
    /// <returns>The result of the service provider operation.</returns>
    [SuppressMessage("Microsoft.Design", "CA1011:ConsiderPassingBaseTypesAsParameters")]
    public static TUpdateWishListLinesResult UpdateWishListLines<TUpdateWishListLinesRequest, TUpdateWishListLinesResult>(this WishListServiceProvider wishListProvider, TUpdateWishListLinesRequest request)
      where TUpdateWishListLinesRequest : UpdateWishListLinesRequest
      where TUpdateWishListLinesResult : UpdateWishListLinesResult, new()
    {
      // Example: UpdateWishListLines<MyLinesRequest, MyLinesResult>, where MyLinesResult derives
      // from UpdateWishListLinesResult and has a parameterless constructor, runs the
      // updateWishListLines pipeline and returns a MyLinesResult.
      return wishListProvider.RunPipeline<UpdateWishListLinesRequest, TUpdateWishListLinesResult>("commerce.wishLists.updateWishListLines", request);
    }

    /// <summary>
    /// Removes the wish list lines.
    /// </summary>
    /// <typeparam name="TRemoveWishListLinesRequest">the class of the request.</typeparam>
    /// <typeparam name="TRemoveWishListLinesResult">the class of the result.</typeparam>
    /// <param name="wishListProvider">The wishlist provider.</param>
    /// <param name="request">The request to use.</param>
    /// <returns>The result of the service provider operation.</returns>
    [SuppressMessage("Microsoft.Design", "CA1011:ConsiderPassingBaseTypesAsParameters")]
    public static TRemoveWishListLinesResult RemoveWishListLines<TRemoveWishListLinesRequest, TRemoveWishListLinesResult>(this WishListServiceProvider wishListProvider, TRemoveWishListLinesRequest request)
      where TRemoveWishListLinesRequest : RemoveWishListLinesRequest
      where TRemoveWishListLinesResult : RemoveWishListLinesResult, new()
    {
      // The request type must derive from RemoveWishListLinesRequest and the result type from
      // RemoveWishListLinesResult; other types are rejected when the call is compiled, not at run
      // time.
      return wishListProvider.RunPipeline<RemoveWishListLinesRequest, TRemoveWishListLinesResult>("commerce.wishLists.removeWishListLines", request);
    }

    /// <summary>
    /// Prints the wish list.
    /// </summary>
    /// <typeparam name="TPrintWishListRequest">The class of the request.</typeparam>
    /// <typeparam name="TPrintWishListResult">The class of the result.</typeparam>
    /// <param name="wishListProvider">The wish list provider.</param>
    /// <param name="request">The request to use.</param>
    /// <returns>The result of the service provider operation.</returns>
    [SuppressMessage("Microsoft.Design", "CA1011:ConsiderPassingBaseTypesAsParameters")]
    public static TPrintWishListResult PrintWishList<TPrintWishListRequest, TPrintWishListResult>(
      this WishListServiceProvider wishListProvider,
      TPrintWishListRequest request)
      where TPrintWishListRequest : PrintWishListRequest
      where TPrintWishListResult : PrintWishListResult, new()
    {
      // Same pass-through as the other methods, with the arguments wrapped over two lines. The
      // result class must derive from PrintWishListResult and have a public parameterless
      // constructor.
      return wishListProvider.RunPipeline<PrintWishListRequest, TPrintWishListResult>("commerce.wishLists.printWishList",
        request);
    }
  }
}
