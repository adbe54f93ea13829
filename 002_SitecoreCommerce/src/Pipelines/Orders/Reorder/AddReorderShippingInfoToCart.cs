/*
 * Copies the shipping choices of a past order onto the shopper's cart after its lines have been
 * re-added. Process reads the source order, the target cart and two ID maps from the shared
 * ReorderContext, which GetReorderSource, GetReorderCart and AddReorderLinesToCart fill in part,
 * so it must run after them. It groups the reordered order lines by the order shipping entry that
 * holds them. For each group it builds one new cart shipping entry with the mapped cart line and
 * party IDs, then runs the commerce.carts.addShippingInfo pipeline once with the whole list. On
 * success the returned cart replaces the cart in both the context and the result.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics.CodeAnalysis;
using System.Linq;
using Sitecore.Commerce.Entities;
using Sitecore.Commerce.Entities.Carts;
using Sitecore.Commerce.Services;
using Sitecore.Commerce.Services.Carts;
using Sitecore.Commerce.Services.Orders;
using Sitecore.Commerce.Services.Shipping;
using Sitecore.Diagnostics;
using Sitecore.Pipelines;

namespace Sitecore.Commerce.Pipelines.Orders.Reorder
{
  /// <summary>
  /// Defines a processor to add shipping information for reordered items to the customer's cart.
  /// </summary>
  public class AddReorderShippingInfoToCart : RunPipelineProcessor<ServicePipelineArgs>
  {
    /// <summary>
    /// Initializes a new instance of the <see cref="AddReorderShippingInfoToCart"/> class.
    /// </summary>
    /// <param name="entityFactory">
    /// The entity factory.
    /// </param>
    public AddReorderShippingInfoToCart(IEntityFactory entityFactory)
    {
      // A null factory fails here, at construction, rather than later when CreateCartShippingInfo
      // calls it.
      Assert.ArgumentNotNull(entityFactory, "entityFactory");
      this.EntityFactory = entityFactory;
    }

    /// <summary>
    /// Gets or sets the entity factory.
    /// </summary>
    protected IEntityFactory EntityFactory { get; private set; }

    /// <summary>
    /// Adds the reordered items shipping information to the customer cart.
    /// </summary>
    /// <param name="args">
    /// the <see cref="ServicePipelineArgs"/> instance containing the <see cref="ReorderRequest"/>.
    /// </param>
    [SuppressMessage("Microsoft.Maintainability", "CA1506:AvoidExcessiveClassCoupling", Justification = "Reviewed.")]
    public override void Process(ServicePipelineArgs args)
    {
      // Validate arguments
      var request = args.ValidateRequest<ReorderRequest>();
      // The result must be a CartResult; its Success flag below lets a failure recorded by an
      // earlier processor stop this one from touching anything.
      var result = args.ValidateResult<CartResult>();

      // Only attempt add conditions if the pipeline has not failed
      if (result.Success)
      {
        // Load objects from the request context
        var reorderContext = ReorderContext.Get(request.RequestContext);
        var sourceOrder = reorderContext.SourceOrder;
        // SourceOrder is the order placed in the context by GetReorderSource; without it there is
        // nothing to copy, so the whole reorder is failed.
        if (sourceOrder == null)
        {
          result.Success = false;
          result.SystemMessages.Add(new SystemMessage("The reorder operation could not be performed because the specified order does not exist in the pipeline context."));
          Log.Error("Failed to load order with ID '{0}'.".FormatWithInvariantCulture(request.OrderId), this);
          return;
        }

        // ResultCart is set by GetReorderCart and replaced by AddReorderLinesToCart; a missing
        // cart also fails the reorder.
        if (reorderContext.ResultCart == null)
        {
          result.Success = false;
          result.SystemMessages.Add(new SystemMessage("The reorder operation could not be performed because the target cart does not exist in the pipeline context."));
          Log.Error("Failed to load cart for customer '{0}'.".FormatWithInvariantCulture(request.CustomerId), this);
          return;
        }

        // An absent or empty line map only adds a warning and returns, so Success stays true and
        // the reorder still succeeds without shipping details.
        if (reorderContext.OrderLineIdToCartLineIdMap == null || reorderContext.OrderLineIdToCartLineIdMap.Count == 0)
        {
          var message = new SystemMessage("Shipping information could not be added to the customer cart as part of the reorder request because the external commerce system did not a value for the OrderLineIdToCartLineIdMap reorder context property.");
          Log.Warn(message.Message, this);
          result.SystemMessages.Add(message);
          return;
        }

        // The party map gets the same warn-and-return treatment and needs at least one entry, even
        // though shipping entries without a party ID would not use it.
        if (reorderContext.OrderPartyIdToCartPartyIdMap == null || reorderContext.OrderPartyIdToCartPartyIdMap.Count == 0)
        {
          var message = new SystemMessage("Shipping information could not be added to the customer cart as part of the reorder request because the commerce system did not populate a value for the OrderLineIdToCartLineIdMap reorder context property.");
          Log.Warn(message.Message, this);
          result.SystemMessages.Add(message);
          return;
        }

        // Map the order shipping IDs to lists of order line IDs
        Dictionary<string, List<string>> orderShippingIdToOrderLineIds = this.MapOrderShippingIdsToOrderLineIds(request);

        // Get matching shipping entities for the cart
        List<ShippingInfo> cartShippingInfo = this.GetShippingInfoFromOrder(request, result, orderShippingIdToOrderLineIds, reorderContext.OrderPartyIdToCartPartyIdMap);
        // GetShippingInfoFromOrder is virtual, so a null from an override is caught here; an empty
        // list is allowed and still goes to the add pipeline.
        Assert.ArgumentNotNull(cartShippingInfo, "cartShippingInfo");

        // Add shipping info to cart
        var shippingInfoResult = this.AddShippingInfoToCart(request, reorderContext.ResultCart, cartShippingInfo);
        // Messages from the shipping pipeline are merged before the success check, so its own
        // explanations reach the caller whichever way it ends.
        result.CopySystemMessagesFrom(shippingInfoResult);

        // Verify the shipping information was added to the cart
        if (shippingInfoResult == null
            || shippingInfoResult.Success == false)
        {
          // A failed shipping step is reported only as a warning; Success stays true and the
          // context keeps the cart produced by the line step.
          var message = new SystemMessage("The shipping information for the reordered items could not be added to the customer cart.  See the system messages in the response for more information.");
          Log.Warn(message.Message, this);
          result.SystemMessages.Add(message);
          return;
        }

        // set the updated cart in the reorder context and result
        reorderContext.ResultCart = shippingInfoResult.Cart;
        // Both copies are updated so later processors reading the context and the caller reading
        // the result see the same cart.
        result.Cart = shippingInfoResult.Cart;
      }
    }

    /// <summary>
    /// Adds the shipping information to the customer cart.
    /// </summary>
    /// <param name="request">
    /// The <see cref="ReorderRequest"/> instance being processed.
    /// </param>
    /// <param name="resultCart">
    /// The customer cart.
    /// </param>
    /// <param name="shippingInfo">
    /// The shipping information being added to the customer cart.
    /// </param>
    /// <returns>
    /// The <see cref="AddShippingInfoResult"/> from the pipeline.
    /// </returns>
    protected virtual AddShippingInfoResult AddShippingInfoToCart(ReorderRequest request, Cart resultCart, List<ShippingInfo> shippingInfo)
    {
      Assert.ArgumentNotNull(request, "request");
      Assert.ArgumentNotNull(resultCart, "resultCart");
      Assert.ArgumentNotNull(shippingInfo, "shippingInfo");

      // Run the add shipping info pipeline
      var serviceRequest = new AddShippingInfoRequest(resultCart, shippingInfo);
      // All shipping entries go to the commerce.carts.addShippingInfo pipeline in a single
      // request; derived classes can override this method to change that.
      return this.RunPipeline<AddShippingInfoResult>("commerce.carts.addShippingInfo", serviceRequest);
    }

    /// <summary>
    /// Creates a new cart shipping info object instance based on an existing order shipping info object instance.
    /// </summary>
    /// <param name="request">
    /// The <see cref="ReorderRequest"/> instance being processed.
    /// </param>
    /// <param name="cartShippingLineIds">
    /// The cart shipping line IDs the shipping entity will be applied to.
    /// </param>
    /// <param name="partyId">
    /// The cart party ID the shipping entity will be applied to.
    /// </param>
    /// <param name="orderShippingInfo">
    /// The existing order shipping info object instance.
    /// </param>
    /// <returns>
    /// The new cart shipping info object instance.
    /// </returns>
    protected virtual ShippingInfo CreateCartShippingInfo(ReorderRequest request, IEnumerable<string> cartShippingLineIds, string partyId, ShippingInfo orderShippingInfo)
    {
      Assert.ArgumentNotNull(request, "request");
      Assert.ArgumentNotNull(cartShippingLineIds, "cartShippingLineIds");
      Assert.ArgumentNotNull(orderShippingInfo, "orderShippingInfo");
      // The entity comes from the factory by type name, so a registered subtype can be returned;
      // the cast requires it to derive from ShippingInfo.
      ShippingInfo cartShippingInfoToApply = (ShippingInfo)this.EntityFactory.Create(typeof(ShippingInfo).Name);
      // Only line IDs, party, shipping method and provider are carried over; other fields of the
      // order's shipping entry, including its ExternalId, keep the factory's defaults.
      cartShippingInfoToApply.LineIDs = cartShippingLineIds.ToList();
      cartShippingInfoToApply.PartyID = partyId;
      cartShippingInfoToApply.ShippingMethodID = orderShippingInfo.ShippingMethodID;
      cartShippingInfoToApply.ShippingProviderID = orderShippingInfo.ShippingProviderID;
      return cartShippingInfoToApply;
    }

    /// <summary>
    /// Gets shipping information entities from the order to create new shipping information entities in the cart.
    /// </summary>
    /// <param name="request">
    /// The <see cref="ReorderRequest"/> instance being processed.
    /// </param>
    /// <param name="result">
    /// The <see cref="CartResult"/> instance being processed.
    /// </param>
    /// <param name="orderShippingIdToOrderLineIdsMap">
    /// A dictionary mapping order shipping info external IDs to lists of order line external IDs.
    /// </param>
    /// <param name="orderPartyIdToCartPartyIdMap">
    /// A dictionary mapping order party IDs to cart party IDs.
    /// </param>
    /// <returns>
    /// A list of the shipping information objects to add to the cart.
    /// </returns>
    protected virtual List<ShippingInfo> GetShippingInfoFromOrder(
      ReorderRequest request, 
      CartResult result, 
      Dictionary<string, List<string>> orderShippingIdToOrderLineIdsMap,
      Dictionary<string, string> orderPartyIdToCartPartyIdMap)
    {
      Assert.ArgumentNotNull(request, "request");
      Assert.ArgumentNotNull(result, "result");
      Assert.ArgumentNotNull(orderShippingIdToOrderLineIdsMap, "orderShippingIdToOrderLineIdsMap");
      Assert.ArgumentNotNull(orderPartyIdToCartPartyIdMap, "orderPartyIdToCartPartyIdMap");

      var reorderContext = ReorderContext.Get(request.RequestContext);
      List<ShippingInfo> cartShippingInfo = new List<ShippingInfo>();
      // Each key is an order shipping ExternalId taken from SourceOrder.Shipping by
      // MapOrderShippingIdsToOrderLineIds, so the First lookup below finds a match.
      foreach (var orderShippingIdToOrderLineIdsEntry in orderShippingIdToOrderLineIdsMap)
      {
        // Find the source shipping entity
        var orderShippingInfo = reorderContext.SourceOrder.Shipping.First(s => s.ExternalId == orderShippingIdToOrderLineIdsEntry.Key);

        // Determine the target cart line IDs
        IEnumerable<string> cartLineIds = orderShippingIdToOrderLineIdsEntry.Value.Select(orderLineId => reorderContext.OrderLineIdToCartLineIdMap[orderLineId]);

        // Get and validate the party the line items will be associated with
        string partyId = null;
        // A shipping entry without a party ID is still copied, and the cart entry then gets a null
        // PartyID.
        if (!string.IsNullOrWhiteSpace(orderShippingInfo.PartyID))
        {
          // If no party ID mapping was found, we cannot add the item to the cart
          if (!orderPartyIdToCartPartyIdMap.ContainsKey(orderShippingInfo.PartyID))
          {
            // The message lists cart line IDs rather than order line IDs, because cartLineIds is
            // evaluated here through the line map.
            var message = new SystemMessage(Context.Culture, "Failed to add shipping information for the cart line items with the following IDs because the associated party was not added to the cart:  {0}", string.Join(", ", cartLineIds.ToArray()));
            Log.Warn(message.Message, this);
            result.SystemMessages.Add(message);
            // Skipping one shipping entry keeps the others and does not fail the result; the
            // affected cart lines just get no shipping info.
            continue;
          }

          partyId = orderPartyIdToCartPartyIdMap[orderShippingInfo.PartyID];
        }

        // Create the cart shipping info entity
        ShippingInfo cartShippingInfoToApply = this.CreateCartShippingInfo(request, cartLineIds, partyId, orderShippingInfo);
        // CreateCartShippingInfo is virtual; a null from an override stops here instead of
        // reaching the add pipeline.
        Assert.IsNotNull(cartShippingInfoToApply, "CreateCartShippingInfo returned a null ShippingInfo object.");
        cartShippingInfo.Add(cartShippingInfoToApply);
      }

      return cartShippingInfo;
    }

    /// <summary>
    /// Maps order shipping external IDs to lists of order line external IDs.
    /// </summary>
    /// <param name="request">
    /// The <see cref="ReorderRequest"/> instance being processed.
    /// </param>
    /// <returns>
    /// A dictionary mapping order shipping external IDs to lists of order line external IDs.
    /// </returns>
    private Dictionary<string, List<string>> MapOrderShippingIdsToOrderLineIds(ReorderRequest request)
    {
      Assert.ArgumentNotNull(request, "request");
      // Example: map keys L1 and L2, shipping S1 holding L1, L2 and L3, and S2 holding L2 give S1
      // → [L1, L2] and S2 → [L2]; L3 is left out because it was not reordered.
      Dictionary<string, List<string>> orderShippingIdToOrderLineIds = new Dictionary<string, List<string>>();

      // Retrieve data from request context
      var reorderContext = ReorderContext.Get(request.RequestContext);

      // Only order lines recorded in the line map, the ones AddReorderLinesToCart handled, are
      // grouped; other order lines are ignored.
      foreach (string orderLineId in reorderContext.OrderLineIdToCartLineIdMap.Keys)
      {
        foreach (var orderShippingInfo in reorderContext.SourceOrder.Shipping)
        {
          // A line listed in several shipping entries is added under each of them, so one cart
          // line can end up in more than one new cart shipping entry.
          if (orderShippingInfo.LineIDs.Contains(orderLineId))
          {
            if (!orderShippingIdToOrderLineIds.ContainsKey(orderShippingInfo.ExternalId))
            {
              orderShippingIdToOrderLineIds[orderShippingInfo.ExternalId] = new List<string>();
            }

            orderShippingIdToOrderLineIds[orderShippingInfo.ExternalId].Add(orderLineId);
          }
        }
      }

      // Shipping entries that hold none of the reordered lines get no key and so produce no cart
      // shipping entry.
      return orderShippingIdToOrderLineIds;
    }
  }
}
