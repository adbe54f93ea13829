/*
 * Gets the shopper's current cart, or a new one, for the reorder and stores it in
 * ReorderContext.ResultCart, where AddReorderLinesToCart and AddReorderShippingInfoToCart pick it
 * up. It does nothing once an earlier step has failed.
 */
using Sitecore.Commerce.Services;
using Sitecore.Commerce.Services.Carts;
using Sitecore.Commerce.Services.Orders;
using Sitecore.Pipelines;

namespace Sitecore.Commerce.Pipelines.Orders.Reorder
{
  /// <summary>
  /// Defines a processor to get or create the customer cart and store it in the request context.
  /// </summary>
  public class GetReorderCart : RunPipelineProcessor<ServicePipelineArgs>
  {
    /// <summary>
    /// Gets or creates the customer cart.
    /// </summary>
    /// <param name="args">
    /// the <see cref="ServicePipelineArgs"/> instance containing the <see cref="ReorderRequest"/>.
    /// </param>
    public override void Process(ServicePipelineArgs args)
    {
      // Validate arguments
      var request = args.ValidateRequest<ReorderRequest>();
      var result = args.ValidateResult<CartResult>();

      // Only attempt to get the cart if the pipeline has not failed
      if (result.Success)
      {
        // Run the get cart services
        var serviceRequest = new CreateOrResumeCartRequest(request.GetShopName(), request.CustomerId);
        // The cart is looked up by shop name and customer ID through the
        // commerce.carts.createOrResumeCart pipeline.
        var serviceResult = this.RunPipeline<CartResult>("commerce.carts.createOrResumeCart", serviceRequest);
        if (serviceResult.Success)
        {
          // Cache the fetched cart as the reorder result when successful
          ReorderContext.Get(request.RequestContext).ResultCart = serviceResult.Cart;
        }
        else
        {
          // Fail the pipeline if the cart service operation failed
          result.Success = false;
          // On failure the context cart stays unset and the service's messages are copied so the
          // caller sees why.
          result.CopySystemMessagesFrom(serviceResult);
        }
      }
    }
  }
}
