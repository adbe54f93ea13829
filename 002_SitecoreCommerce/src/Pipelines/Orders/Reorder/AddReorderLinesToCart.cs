/*
 * Adds the chosen lines of a past order to the shopper's cart, one line per call of the
 * commerce.carts.addCartLines pipeline. Process takes the source order and cart from
 * ReorderContext and picks the lines whose ExternalCartLineId was requested, or every line when
 * none were named. It warns about requested IDs the order lacks, then adds each picked line in
 * turn. At the end it stores the last returned cart, the count of processed lines and a map from
 * order line ID to new cart line ID in the context, and AddReorderShippingInfoToCart reads that
 * map.
 */
using System.Collections.Generic;
using System.Diagnostics.CodeAnalysis;
using System.Linq;
using Sitecore.Commerce.Entities.Carts;
using Sitecore.Commerce.Services;
using Sitecore.Commerce.Services.Carts;
using Sitecore.Commerce.Services.Orders;
using Sitecore.Diagnostics;
using Sitecore.Pipelines;

namespace Sitecore.Commerce.Pipelines.Orders.Reorder
{
  /// <summary>
  /// Defines a processor to add the reorder source order lines to the customer's cart.
  /// </summary>
  public class AddReorderLinesToCart : RunPipelineProcessor<ServicePipelineArgs>
  {
    /// <summary>
    /// Adds the reordered items to the customer cart.
    /// </summary>
    /// <param name="args">
    /// the <see cref="ServicePipelineArgs"/> instance containing the <see cref="ReorderRequest"/>.
    /// </param>
    [SuppressMessage("Microsoft.Maintainability", "CA1506:AvoidExcessiveClassCoupling", Justification = "Reviewed.")]
    public override void Process(ServicePipelineArgs args)
    {
      // Validate arguments
      var request = args.ValidateRequest<ReorderRequest>();
      var result = args.ValidateResult<CartResult>();

      // Only attempt add conditions if the pipeline has not failed
      if (result.Success)
      {
        // Retrieve data from request context
        var reorderContext = ReorderContext.Get(request.RequestContext);
        // The source order is held as a Cart, so its Lines are CartLine objects that can be passed
        // straight to the add-lines pipeline.
        Cart sourceOrder = reorderContext.SourceOrder;
        Cart resultCart = reorderContext.ResultCart;

        // Load objects from the request context
        if (sourceOrder == null)
        {
          result.Success = false;
          result.SystemMessages.Add(new SystemMessage("The reorder operation could not be performed because the specified order does not exist in the pipeline context."));
          Log.Error("Failed to load order with ID '{0}'.".FormatWithInvariantCulture(request.OrderId), this);
          return;
        }

        if (resultCart == null)
        {
          result.Success = false;
          result.SystemMessages.Add(new SystemMessage("The reorder operation could not be performed because the target cart does not exist in the pipeline context."));
          Log.Error("Failed to load cart for customer '{0}'.".FormatWithInvariantCulture(request.CustomerId), this);
          return;
        }

        // Keyed by ExternalCartLineId; if two order lines share that ID, Add throws an
        // ArgumentException.
        var orderLinesToReorder = new Dictionary<string, CartLine>();
        foreach (var orderLine in sourceOrder.Lines)
        {
          // A null or empty ReorderLineExternalIds means every line of the order is reordered.
          if (request.ReorderLineExternalIds == null || request.ReorderLineExternalIds.Any() == false
                || request.ReorderLineExternalIds.Contains(orderLine.ExternalCartLineId))
          {
            orderLinesToReorder.Add(orderLine.ExternalCartLineId, orderLine);
          }
        }

        if (orderLinesToReorder.Count == 0)
        {
          // Failing here stops the later reorder processors, since each one checks Success first.
          result.Success = false;
          var message = new SystemMessage("None of the requested items to reorder could be located in the specified order.");
          Log.Error(message.Message, this);
          result.SystemMessages.Add(message);
          return;
        }

        // Example: requesting A, B and Z from an order with lines A and B gives 3 against 2 picked
        // lines, so the loop warns about Z only; a repeated requested ID also makes the counts
        // differ, but yields no warning because every ID is present.
        if (request.ReorderLineExternalIds != null && request.ReorderLineExternalIds.Count() != orderLinesToReorder.Count)
        {
          // not all lines which were requested, are in the order, log a system message for each missing line
          foreach (string externalId in request.ReorderLineExternalIds)
          {
            if (!sourceOrder.Lines.Any(l => l.ExternalCartLineId == externalId))
            {
              var message = new SystemMessage(Context.Culture, "The specified order with ID '{0}' does not contain an order line with ID '{1}'.  This item will not be reordered.", request.OrderId, externalId);
              Log.Warn(message.Message, this);
              result.SystemMessages.Add(message);
            }
          }
        }

        Dictionary<string, string> orderLineIdToCartLineIdMap = new Dictionary<string, string>();
        List<string> cartLineExternalIds = new List<string>();
        Cart updatedCart = null;

        // iterate through order lines to reorder and add them to the cart
        foreach (var pair in orderLinesToReorder)
        {
          var lineToReorder = pair.Value;
          // Adding one line per call ties each order line to the cart line ID the pipeline reports
          // for it.
          var addLineResult = this.AddLineToCart(request, resultCart, lineToReorder);

          // A null result is skipped, leaving that order line out of the map; a non-null but
          // failed result is still merged below.
          if (addLineResult != null)
          {
            // none of the line(s) were added to the cart for some reason, ensure that the AddedCartLineExternalIds is not null
            if (addLineResult.AddedCartLineExternalIds == null)
            {
              addLineResult.AddedCartLineExternalIds = Enumerable.Empty<string>();
            }

            result.CopySystemMessagesFrom(addLineResult);
            // Each call returns the updated cart, so the cart from the last non-null result is the
            // one kept.
            updatedCart = addLineResult.Cart;
            cartLineExternalIds.AddRange(addLineResult.AddedCartLineExternalIds);

            // because we are only adding a single line to the cart, there should be exactly 0 or 1 items in the AddedCartLineExternalIds list, 
            // so use FirstOrDefault to guard against null reference exceptions.
            orderLineIdToCartLineIdMap[pair.Key] = addLineResult.AddedCartLineExternalIds.FirstOrDefault();
          }
        }

        // update the result cart in the request context and the service result
        reorderContext.ResultCart = updatedCart;
        // The count is of map entries, which includes order lines whose add reported no cart line
        // ID and so were mapped to null.
        reorderContext.ItemsReorderedCount = orderLineIdToCartLineIdMap.Count();

        // update the response context property used to build a profile key indicating which items were reordered.
        reorderContext.OrderLineIdToCartLineIdMap = orderLineIdToCartLineIdMap;

        // IDs added by this step come first, followed by any IDs already on the result.
        cartLineExternalIds.AddRange(result.AddedCartLineExternalIds ?? Enumerable.Empty<string>());
        result.AddedCartLineExternalIds = cartLineExternalIds;
        result.Cart = updatedCart;
      }
    }

    /// <summary>
    /// Adds the specified cart line to the cart.
    /// </summary>
    /// <param name="request">
    /// The <see cref="ReorderRequest"/> instance being processed.
    /// </param>
    /// <param name="resultCart">
    /// The customer cart.
    /// </param>
    /// <param name="line">
    /// The cart line item.
    /// </param>
    /// <returns>
    /// The <see cref="CartResult"/> returned from the pipeline.
    /// </returns>
    protected virtual CartResult AddLineToCart(ReorderRequest request, Cart resultCart, CartLine line)
    {
      Assert.ArgumentNotNull(request, "request");
      Assert.ArgumentNotNull(resultCart, "resultCart");
      Assert.ArgumentNotNull(line, "line");

      // Run the add cart lines pipeline
      var serviceRequest = new AddCartLinesRequest(resultCart, new[] { line });
      // The request's ForceNewLines setting is passed on unchanged to the add-lines pipeline.
      serviceRequest.ForceNewLines = request.ForceNewLines;
      var result = this.RunPipeline<CartResult>("commerce.carts.addCartLines", serviceRequest);
      if (result.Success == false)
      {
        // A failure is logged with product, quantity and cart ID but still returned, so Process
        // merges its messages.
        Log.Error("Failed to add line with product ID '{0}' and quantity '{1}' to cart '{2}'".FormatWithInvariantCulture(line.Product.ProductId, line.Quantity, resultCart.ExternalId), this);
      }

      return result;
    }
  }
}
