/*
 * On reorder, copies the shipping parties of the source order into the customer's result cart and
 * records how old party ids map to new cart party ids. Process reads the reorder context from the
 * request context. It stops with an error if the source order or result cart is missing, and with
 * a warning if the line map is missing or empty. Otherwise it gathers the party ids of shipping
 * entries covering the mapped lines, adds each party through the add-parties pipeline and stores
 * the resulting id map on the context.
 */
using Sitecore.Commerce.Entities.Carts;
using Sitecore.Commerce.Services;
using Sitecore.Commerce.Services.Carts;
using Sitecore.Commerce.Services.Orders;
using Sitecore.Diagnostics;
using System;
using System.Collections.Generic;
using System.Diagnostics.CodeAnalysis;
using System.Globalization;
using System.Linq;

namespace Sitecore.Commerce.Pipelines.Orders.Reorder
{
    using Sitecore.Commerce.Entities;
    using Context = Sitecore.Context;

    /// <summary>
    /// Defines a pipeline processor that adds the parties of the reordered order to the customer's cart.
    /// </summary>
    public class AddReorderPartiesToCart : RunPipelineProcessor<ServicePipelineArgs>
    {
        /// <summary>
        /// Processes the specified arguments.
        /// </summary>
        /// <param name="args">The arguments.</param>
        [SuppressMessage("Microsoft.Maintainability", "CA1506:AvoidExcessiveClassCoupling", Justification = "Reviewed.")]
        public override void Process(ServicePipelineArgs args)
        {
            ReorderRequest request = args.ValidateRequest<ReorderRequest>();
            CartResult result = args.ValidateResult<CartResult>();
            // A result that is not successful is left untouched, and no parties are added.
            if (result.Success)
            {
                // The reorder context carries the source order, the result cart and the
                // order-line-to-cart-line map that the checks below require.
                var reorderContext = ReorderContext.Get(request.RequestContext);
                if (reorderContext.SourceOrder == null)
                {
                    result.Success = false;
                    result.SystemMessages.Add(new SystemMessage("The reorder operation could not be performed because the specified order does not exist in the pipeline context."));
                    Log.Error(string.Format(CultureInfo.InvariantCulture, "Failed to load order with ID '{0}'.", request.OrderId), this);
                    return;
                }

                if (reorderContext.ResultCart == null)
                {
                    result.Success = false;
                    result.SystemMessages.Add(new SystemMessage("The reorder operation could not be performed because the target cart does not exist in the pipeline context."));
                    Log.Error(string.Format(CultureInfo.InvariantCulture, "Failed to load cart for customer '{0}'.", request.CustomerId), this);
                    return;
                }

                // A missing or empty line map is only a warning: Success stays true and no party
                // map is written, because parties are chosen by the mapped lines.
                if (reorderContext.OrderLineIdToCartLineIdMap == null || reorderContext.OrderLineIdToCartLineIdMap.Count == 0)
                {
                    SystemMessage systemMessage = new SystemMessage("Shipping information could not be added to the customer cart as part of the reorder request because the external commerce system did not a value for the OrderLineIdToCartLineIdMap reorder context property.");
                    Log.Warn(systemMessage.Message, this);
                    result.SystemMessages.Add(systemMessage);

                    return;
                }

                // Get the collection of distinct party identifiers by inspecting each line identifier and the shipping info in the order.
                IEnumerable<string> distinctPartyIds = this.GetDistinctPartyIds(request);

                // Lookup each order party using the collection of distinct party identifiers, add it to the result cart, and get new order party external id to cart party id map.
                Dictionary<string, string> orderPartyIdToCartPartyIdMap = this.AddDistinctOrderPartiesToCart(request, result, distinctPartyIds);

                // Set the new order party external id to cart party id map to the pipeline context.
                reorderContext.OrderPartyIdToCartPartyIdMap = orderPartyIdToCartPartyIdMap;
            }
        }

        /// <summary>
        /// Adds the given party to a cart using the cart entity.
        /// </summary>
        /// <param name="request">The request.</param>
        /// <param name="resultCart">The result cart.</param>
        /// <param name="orderParty">The order party.</param>
        /// <returns>The new party to cart added</returns>
        /// <exception cref="ArgumentNullException">
        /// Thrown if <paramref name="request"/> is <c>null</c>.
        /// Thrown if <paramref name="resultCart"/> is <c>null</c>.
        /// Thrown if <paramref name="orderParty"/> is <c>null</c>.
        /// </exception>
        protected virtual AddPartiesResult AddPartyToCart(ReorderRequest request, Cart resultCart, Party orderParty)
        {
            Assert.ArgumentNotNull(request, nameof(request));
            Assert.ArgumentNotNull(resultCart, nameof(resultCart));
            Assert.ArgumentNotNull(orderParty, nameof(orderParty));

            // Each call sends a single-party list through the commerce.carts.addParties pipeline
            // and returns that pipeline's result unchanged. The caller reads the new party from
            // it.
            var addPartiesRequest = new AddPartiesRequest(resultCart, new List<Party> { orderParty });

            AddPartiesResult addPartiesResult = this.RunPipeline<AddPartiesResult>(
                "commerce.carts.addParties",
                addPartiesRequest);

            return addPartiesResult;
        }

        /// <summary>
        /// Collects the party ids of shipping entries that cover any mapped order line. Example:
        /// with map keys L1 and L2, shipping S1 covering L1 and L2 with party P1, and S2 covering
        /// L3 with party P2, the result is {P1}. The hash set keeps P1 once although it matches
        /// twice, and blank party ids are skipped.
        /// </summary>
        protected virtual IEnumerable<string> GetDistinctPartyIds(ReorderRequest request)
        {
            Assert.ArgumentNotNull(request, nameof(request));

            var distinctPartyIds = new HashSet<string>();

            var reorderContext = ReorderContext.Get(request.RequestContext);
            foreach (var lineIdentifier in reorderContext.OrderLineIdToCartLineIdMap.Keys)
            {
                foreach (var shippingInfo in reorderContext.SourceOrder.Shipping)
                {
                    if (shippingInfo.LineIDs.Contains(lineIdentifier) && !string.IsNullOrWhiteSpace(shippingInfo.PartyID))
                    {
                        distinctPartyIds.Add(shippingInfo.PartyID);
                    }
                }
            }

            return distinctPartyIds;
        }

        /// <summary>
        /// Adds each party one at a time and builds the map from order party id to new cart party
        /// id. Parties that fail to add are left out of both the map and the cart's party list.
        /// </summary>
        protected virtual Dictionary<string, string> AddDistinctOrderPartiesToCart(ReorderRequest request, CartResult result, IEnumerable<string> distinctOrderPartyIds)
        {
            Assert.ArgumentNotNull(request, nameof(request));
            Assert.ArgumentNotNull(result, nameof(result));
            Assert.ArgumentNotNull(distinctOrderPartyIds, nameof(distinctOrderPartyIds));

            var reorderContext = ReorderContext.Get(request.RequestContext);

            Assert.ArgumentNotNull(reorderContext.ResultCart, "reorderContext.ResultCart");

            var orderPartyIdToCartPartyIdMap = new Dictionary<string, string>();
            var cartParties = new List<Party>();

            // For each id, First expects the source order to hold a party with that external id
            // and throws InvalidOperationException otherwise.
            foreach (var orderPartyId in distinctOrderPartyIds)
            {
                // Resolve a given order party using the order parties collection from the source order.
                Party party = reorderContext.SourceOrder.Parties.First(p => p.ExternalId == orderPartyId);

                // Add party to ResultCart.
                var addPartiesResult = this.AddPartyToCart(request, reorderContext.ResultCart, party);

                // Messages from the add-parties pipeline are copied onto the reorder result
                // whether or not the add succeeded.
                result.CopySystemMessagesFrom(addPartiesResult);
                if (addPartiesResult.Success)
                {
                    // Only the first returned party is used, and its external id becomes the
                    // cart-side id. For example, order party P1 added as cart party C7 maps P1 to
                    // C7.
                    Party cartParty = addPartiesResult.Parties.First();
                    orderPartyIdToCartPartyIdMap[orderPartyId] = cartParty.ExternalId;
                    cartParties.Add(cartParty);
                }
                else
                {
                    // A failed add records a message but does not change Success, so the loop
                    // continues with the remaining parties.
                    result.SystemMessages.Add(new SystemMessage(Context.Culture, "Failed to add the party with ID '{0}' to the customer cart with ID '{1}'.", orderPartyId, reorderContext.ResultCart.ExternalId));
                }
            }

            // The cart's party list is replaced with exactly the parties added in this call, in
            // order, and any list it held before is discarded.
            reorderContext.ResultCart.Parties = cartParties;

            return orderPartyIdToCartPartyIdMap;
        }
    }
}
