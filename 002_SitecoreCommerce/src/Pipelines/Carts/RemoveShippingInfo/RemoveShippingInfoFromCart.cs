/*
 * Removes shipping entries from the request's cart when the result is still successful, matching
 * each request entry to a cart entry by external id, ignoring case. Request entries with no match
 * are ignored. The cart with its shortened list is put on the result together with the removed
 * entries.
 */
using System;
using System.Collections.Generic;
using Sitecore.Commerce.Entities.Carts;
using Sitecore.Commerce.Services.Carts;
using Sitecore.Diagnostics;

namespace Sitecore.Commerce.Pipelines.Carts.RemoveShippingInfo
{
    /// <summary>
    /// Defines a pipeline processor that removes shipping information from a cart.
    /// </summary>
    public class RemoveShippingInfoFromCart : PipelineProcessor<ServicePipelineArgs>
    {
        /// <summary>
        /// Processes the specified pipeline.
        /// </summary>
        /// <param name="args">The arguments.</param>
        public override void Process(ServicePipelineArgs args)
        {
            Assert.ArgumentNotNull(args, "args");
            Assert.ArgumentNotNull(args.Request, "args.Request");
            Assert.ArgumentNotNull(args.Result, "args.Result");
            Assert.ArgumentCondition(args.Request is RemoveShippingInfoRequest, "args.Request", "args.Request is RemoveShippingInfoRequest");
            Assert.ArgumentCondition(args.Result is RemoveShippingInfoResult, "args.Result", "args.Result is RemoveShippingInfoResult");

            var request = (RemoveShippingInfoRequest)args.Request;
            var result = (RemoveShippingInfoResult)args.Result;

            if (!result.Success)
            {
                return;
            }

            Assert.ArgumentNotNull(request.Cart, "request.Cart");
            Assert.ArgumentNotNullOrEmpty(request.Cart.ExternalId, "request.Cart.ExternalId");
            Assert.ArgumentNotNull(request.ShippingInfo, "request.Shippings");

            var removedShippingInfo = new List<ShippingInfo>();

            // Removal happens on a copy that replaces the cart's list at the end; a cart with no
            // shipping gives an empty list, so nothing is removed.
            var cartShipping = request.Cart.Shipping == null ? new List<ShippingInfo>() : new List<ShippingInfo>(request.Cart.Shipping);

            foreach (var shipping in request.ShippingInfo)
            {
                var existingSInfo = cartShipping.Find(s => s.ExternalId.Equals(shipping.ExternalId, StringComparison.OrdinalIgnoreCase));

                if (existingSInfo == null)
                {
                    continue;
                }

                cartShipping.Remove(existingSInfo);
                // The entry recorded is the cart's own object, not the request's, so the result
                // reports the data that was actually on the cart.
                removedShippingInfo.Add(existingSInfo);
            }

            request.Cart.Shipping = cartShipping;
            result.ShippingInfo = removedShippingInfo;
            result.Cart = request.Cart;
        }
    }
}
