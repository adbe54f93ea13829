/*
 * Offers ten wish list operations. Each one runs its own named pipeline through the base
 * RunPipeline, which fills in any shop, authentication token or currency still missing from the
 * request before the pipeline runs. Each method pairs one request type with one result type and
 * adds no logic of its own. The pipeline names are fixed strings that have to match configured
 * pipelines, and all methods are virtual, so a subclass can change a single operation.
 */
namespace Sitecore.Commerce.Services.WishLists
{
  /// <summary>
  /// Defines a service provider interface that allows a user to perform wish list, line management
  /// </summary>
  public class WishListServiceProvider : ServiceProvider
  {
    /// <summary>
    /// Creates the wish list.
    /// </summary>
    /// <param name="request">The request.</param>
    public virtual CreateWishListResult CreateWishList(CreateWishListRequest request)
    {
      // RunPipeline creates a fresh CreateWishListResult and returns it after the pipeline has
      // run.
      return this.RunPipeline<CreateWishListRequest, CreateWishListResult>("commerce.wishLists.createWishList", request);
    }

    /// <summary>
    /// Deletes the wish list.
    /// </summary>
    /// <param name="request">The request.</param>
    public virtual DeleteWishListResult DeleteWishList(DeleteWishListRequest request)
    {
      // Like every method here, this returns whatever result the pipeline leaves behind; callers
      // check Success and SystemMessages.
      return this.RunPipeline<DeleteWishListRequest, DeleteWishListResult>("commerce.wishLists.deleteWishList", request);
    }

    /// <summary>
    /// Emails the wish lists.
    /// </summary>
    /// <param name="request">The request.</param>
    public virtual EmailWishListsResult EmailWishLists(EmailWishListsRequest request)
    {
      // One request can carry several wish lists to e-mail.
      return this.RunPipeline<EmailWishListsRequest, EmailWishListsResult>("commerce.wishLists.emailWishLists", request);
    }

    /// <summary>
    /// Gets the wish list.
    /// </summary>
    /// <param name="request">The request.</param>
    public virtual GetWishListResult GetWishList(GetWishListRequest request)
    {
      // Reads one wish list; the request already holds a resolved Shop from its constructor.
      return this.RunPipeline<GetWishListRequest, GetWishListResult>("commerce.wishLists.getWishList", request);
    }

    /// <summary>
    /// Gets the wish lists.
    /// </summary>
    /// <param name="request">The request.</param>
    public virtual GetWishListsResult GetWishLists(GetWishListsRequest request)
    {
      // Returns wish list headers rather than full lists, according to the result type.
      return this.RunPipeline<GetWishListsRequest, GetWishListsResult>("commerce.wishLists.getWishLists", request);
    }

    /// <summary>
    /// Updates the wish list.
    /// </summary>
    /// <param name="request">The request.</param>
    public virtual UpdateWishListResult UpdateWishList(UpdateWishListRequest request)
    {
      // Changes the wish list as a whole, not its individual lines.
      return this.RunPipeline<UpdateWishListRequest, UpdateWishListResult>("commerce.wishLists.updateWishList", request);
    }

    /// <summary>
    /// Adds lines to the wish list.
    /// </summary>
    /// <param name="request">The request.</param>
    public virtual AddLinesToWishListResult AddLinesToWishList(AddLinesToWishListRequest request)
    {
      // The result type has room for both the changed list and the lines that were added.
      return this.RunPipeline<AddLinesToWishListRequest, AddLinesToWishListResult>("commerce.wishLists.addLinesToWishList", request);
    }

    /// <summary>
    /// Updates the wish list lines.
    /// </summary>
    /// <param name="request">The request.</param>
    public virtual UpdateWishListLinesResult UpdateWishListLines(UpdateWishListLinesRequest request)
    {
      // Line changes go through their own pipeline, separate from UpdateWishList.
      return this.RunPipeline<UpdateWishListLinesRequest, UpdateWishListLinesResult>("commerce.wishLists.updateWishListLines", request);
    }

    /// <summary>
    /// Removes the wish list lines.
    /// </summary>
    /// <param name="request">The request.</param>
    public virtual RemoveWishListLinesResult RemoveWishListLines(RemoveWishListLinesRequest request)
    {
      // Lines are named by ID in the request; the result lists the lines that were removed.
      return this.RunPipeline<RemoveWishListLinesRequest, RemoveWishListLinesResult>("commerce.wishLists.removeWishListLines", request);
    }

    /// <summary>
    /// Prints the wish list.
    /// </summary>
    /// <param name="request">The request.</param>
    public virtual PrintWishListResult PrintWishList(PrintWishListRequest request)
    {
      // Runs the print pipeline for the single wish list in the request.
      return this.RunPipeline<PrintWishListRequest, PrintWishListResult>("commerce.wishLists.printWishList", request);
    }
  }
}
