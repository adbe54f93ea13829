/*
 * Removes parties from the request's cart, matching request parties to cart parties by external id
 * regardless of case, and only when the result is still successful. Before a party leaves the
 * list, RemovePartyAssociations clears the cart's buyer and accounting party references that carry
 * the same id, so the cart keeps no pointer to a removed party. The result receives the cart and
 * the parties taken off it; unmatched request parties are ignored.
 */
using System;
using System.Collections.Generic;
using Sitecore.Commerce.Entities;
using Sitecore.Commerce.Entities.Carts;
using Sitecore.Commerce.Services.Carts;
using Sitecore.Diagnostics;

namespace Sitecore.Commerce.Pipelines.Carts.RemoveParties
{
    /// <summary>
    /// Defines a pipeline processor that removes parties from a cart.
    /// </summary>
    public class RemovePartiesFromCart : PipelineProcessor<ServicePipelineArgs>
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
            Assert.ArgumentCondition(args.Request is RemovePartiesRequest, "args.Request", "args.Request is RemovePartiesRequest");
            Assert.ArgumentCondition(args.Result is RemovePartiesResult, "args.Result", "args.Result is RemovePartiesResult");

            var request = (RemovePartiesRequest)args.Request;
            var result = (RemovePartiesResult)args.Result;

            if (!result.Success)
            {
                return;
            }

            Assert.ArgumentNotNull(request.Cart, "request.Cart");
            Assert.ArgumentNotNullOrEmpty(request.Cart.ExternalId, "request.Cart.ExternalId");
            Assert.ArgumentNotNull(request.Parties, "request.Parties");

            var removedParties = new List<Party>();
            // Edits a copy that replaces the cart's list afterwards; with no parties on the cart,
            // nothing matches and the list becomes empty.
            var cartParties = request.Cart.Parties == null ? new List<Party>() : new List<Party>(request.Cart.Parties);

            foreach (var party in request.Parties)
            {
                var existingParty = cartParties.Find(p => p.ExternalId.Equals(party.ExternalId, StringComparison.OrdinalIgnoreCase));

                if (existingParty == null)
                {
                    continue;
                }

                // Associations are cleared before the party is removed; overriding
                // RemovePartyAssociations lets a subclass clear further references.
                this.RemovePartyAssociations(request.Cart, existingParty);

                cartParties.Remove(existingParty);
                removedParties.Add(existingParty);
            }

            request.Cart.Parties = cartParties;
            result.Parties = removedParties;
            result.Cart = request.Cart;
        }

        /// <summary>
        /// Removes the cart party associations.
        /// </summary>
        /// <param name="cart">The cart.</param>
        /// <param name="partyToRemove">The party to remove.</param>
        protected virtual void RemovePartyAssociations(Cart cart, Party partyToRemove)
        {
            // A buyer party with a null or blank id is left alone, so only a party whose id
            // matches, ignoring case, is cleared; the accounting party below follows the same
            // rule.
            if (cart.BuyerCustomerParty != null && !string.IsNullOrWhiteSpace(cart.BuyerCustomerParty.ExternalId) && cart.BuyerCustomerParty.ExternalId.Equals(partyToRemove.ExternalId, StringComparison.OrdinalIgnoreCase))
            {
                cart.BuyerCustomerParty = null;
            }

            if (cart.AccountingCustomerParty != null && !string.IsNullOrWhiteSpace(cart.AccountingCustomerParty.ExternalId) && cart.AccountingCustomerParty.ExternalId.Equals(partyToRemove.ExternalId, StringComparison.OrdinalIgnoreCase))
            {
                cart.AccountingCustomerParty = null;
            }
        }
    }
}
