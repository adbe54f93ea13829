/*
 * Loads the past order named in the reorder request and stores it as ReorderContext.SourceOrder,
 * which AddReorderLinesToCart and AddReorderShippingInfoToCart read. If an earlier step has
 * already failed, it does nothing.
 */
using Sitecore.Commerce.Services;
using Sitecore.Commerce.Services.Carts;
using Sitecore.Commerce.Services.Orders;
using Sitecore.Pipelines;

namespace Sitecore.Commerce.Pipelines.Orders.Reorder
{
  /// <summary>
  /// Defines a processor to get the source order of the reorder operation and store it in the request context.
  /// </summary>
  public class GetReorderSource : RunPipelineProcessor<ServicePipelineArgs>
  {
    /// <summary>
    /// Gets the source order for the reorder operation.
    /// </summary>
    /// <param name="args">
    /// the <see cref="ServicePipelineArgs"/> instance containing the <see cref="ReorderRequest"/>.
    /// </param>
    public override void Process(ServicePipelineArgs args)
    {
      // Validate arguments
      var request = args.ValidateRequest<ReorderRequest>();
      var result = args.ValidateResult<CartResult>();

      // Only attempt to load the order if the pipeline has not failed
      if (result.Success)
      {
        // Load the source order
        var serviceRequest = new GetVisitorOrderRequest(request.OrderId, request.CustomerId, request.GetShopName());
        // The order is fetched by order ID, customer ID and shop name through the
        // commerce.orders.getVisitorOrder pipeline.
        var serviceResult = this.RunPipeline<GetVisitorOrderResult>("commerce.orders.getVisitorOrder", serviceRequest);
        if (serviceResult.Success)
        {
          // Cache the fetched order as the reorder source when successful
          ReorderContext.Get(request.RequestContext).SourceOrder = serviceResult.Order;
        }
        else
        {
          // Fail the pipeline if the order service operation failed
          result.Success = false;
          // A failed lookup fails the whole reorder and passes on the service's messages;
          // SourceOrder then stays unset.
          result.CopySystemMessagesFrom(serviceResult);
        }
      }
    }
  }
}
