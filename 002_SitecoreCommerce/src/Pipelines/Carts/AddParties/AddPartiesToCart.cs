/*
 * Appends the request's parties to its cart and gives each party lacking an ExternalId a new GUID
 * string. Shipping and payment entries refer to a party through that ExternalId as their PartyID.
 */
using System.Collections.Generic;
using Sitecore.Commerce.Entities;
using Sitecore.Commerce.Services.Carts;
using Sitecore.Diagnostics;

namespace Sitecore.Commerce.Pipelines.Carts.AddParties
{
    using System;

    public class AddPartiesToCart : PipelineProcessor<ServicePipelineArgs>
    {
        /// <summary>
        /// The process.
        /// </summary>
        /// <param name="args">
        /// The arguments.
        /// </param>
        public override void Process(ServicePipelineArgs args)
        {
            Assert.ArgumentNotNull(args, "args");
            Assert.ArgumentNotNull(args.Request, "args.Request");
            Assert.ArgumentNotNull(args.Result, "args.Result");
            Assert.ArgumentCondition(args.Request is AddPartiesRequest, "args.Request", "args.Request is AddPartiesRequest");
            Assert.ArgumentCondition(args.Result is AddPartiesResult, "args.Result", "args.Result is AddPartiesResult");

            var request = (AddPartiesRequest)args.Request;
            var result = (AddPartiesResult)args.Result;

            // When an earlier step has failed, this step skips all work, including setting
            // result.Cart.
            if (!args.Result.Success)
            {
                return;
            }

            Assert.ArgumentNotNull(request.Cart, "request.Cart");
            Assert.ArgumentNotNullOrEmpty(request.Cart.ExternalId, "request.Cart.ExternalId");
            Assert.ArgumentNotNull(request.Parties, "request.Parties");

            var processedParties = new List<Party>();
            // Builds on a copy of the cart's parties, or on an empty list when there are none.
            // There is no duplicate check, so sending a party twice adds it twice.
            var newParties = request.Cart.Parties == null ? new List<Party>() : new List<Party>(request.Cart.Parties);

            foreach (var party in request.Parties)
            {
                if (string.IsNullOrWhiteSpace(party.ExternalId))
                {
                    // The id is written onto the request's party object, so the caller sees it
                    // too.
                    party.ExternalId = Guid.NewGuid().ToString();
                }

                newParties.Add(party);
                processedParties.Add(party);
            }

            request.Cart.Parties = newParties;

            // result.Parties holds only this request's parties, while the cart gets the full
            // combined list.
            result.Parties = processedParties;
            result.Cart = request.Cart;
        }
    }
}
