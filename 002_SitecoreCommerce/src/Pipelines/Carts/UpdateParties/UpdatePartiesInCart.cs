/*
 * Replaces parties on the request's cart with the request's versions, matching them by external
 * id, when the result is still successful. Only parties already on the cart are replaced; request
 * parties with no match are ignored. The cart, now holding the updated list, and the replaced
 * parties are both set on the result.
 */
using System;
using System.Collections.Generic;
using Sitecore.Commerce.Entities;
using Sitecore.Commerce.Entities.Carts;
using Sitecore.Commerce.Services.Carts;
using Sitecore.Diagnostics;

namespace Sitecore.Commerce.Pipelines.Carts.UpdateParties
{
    /// <summary>
    /// Defines a common pipeline processor that updates the parties in the cart.
    /// </summary>
    public class UpdatePartiesInCart : PipelineProcessor<ServicePipelineArgs>
    {
        /// <summary>
        /// Processes the specified arguments.
        /// </summary>
        /// <param name="args">The arguments.</param>
        public override void Process(ServicePipelineArgs args)
        {
            Assert.ArgumentNotNull(args, "args");
            Assert.ArgumentNotNull(args.Request, "args.Request");
            Assert.ArgumentNotNull(args.Result, "args.Result");
            Assert.ArgumentCondition(args.Request is UpdatePartiesRequest, "args.Request", "args.Request is UpdatePartiesRequest");
            Assert.ArgumentCondition(args.Result is UpdatePartiesResult, "args.Result", "args.Result is UpdatePartiesResult");

            var request = (UpdatePartiesRequest)args.Request;
            var result = (UpdatePartiesResult)args.Result;

            if (!result.Success)
            {
                return;
            }

            Assert.ArgumentNotNull(request.Cart, "request.Cart");
            Assert.ArgumentNotNullOrEmpty(request.Cart.ExternalId, "request.Cart.ExternalId");
            Assert.ArgumentNotNull(request.Parties, "request.Parties");

            var changedParties = new List<Party>();

            // Works on a copy so the cart's list is replaced only at the end; a cart with no
            // parties gives an empty list, so nothing matches.
            var cartParties = request.Cart.Parties == null ? new List<Party>() : new List<Party>(request.Cart.Parties);

            foreach (var party in request.Parties)
            {
                // Ids are compared ignoring case, so "P1" matches "p1".
                var originalParty = cartParties.Find(p => p.ExternalId.Equals(party.ExternalId, StringComparison.OrdinalIgnoreCase));

                if (originalParty == null)
                {
                    continue;
                }

                // The replacement is added at the end, so an updated party moves to the last
                // position in the list.
                cartParties.Remove(originalParty);
                cartParties.Add(party);
                changedParties.Add(party);
            }

            request.Cart.Parties = cartParties;
            result.Parties = changedParties;
            result.Cart = request.Cart;
        }
    }
}
