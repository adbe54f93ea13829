/*
 * Removes payment entries from the request's cart, matching each request entry to a cart entry by
 * external id regardless of case, and only when no earlier step has failed. Unmatched request
 * entries are skipped. The result receives the cart with its new list and the entries taken off
 * it.
 */
using System;
using System.Collections.Generic;
using Sitecore.Commerce.Entities.Carts;
using Sitecore.Commerce.Services.Carts;
using Sitecore.Diagnostics;

namespace Sitecore.Commerce.Pipelines.Carts.RemovePaymentInfo
{
    /// <summary>
    /// Defines a pipeline processor that removes payment information from a cart.
    /// </summary>
    public class RemovePaymentInfoFromCart : PipelineProcessor<ServicePipelineArgs>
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
            Assert.ArgumentCondition(args.Request is RemovePaymentInfoRequest, "args.Request", "args.Request is RemovePaymentInfoRequest");
            Assert.ArgumentCondition(args.Result is RemovePaymentInfoResult, "args.Result", "args.Result is RemovePaymentInfoResult");

            var request = (RemovePaymentInfoRequest)args.Request;
            var result = (RemovePaymentInfoResult)args.Result;

            if (!result.Success)
            {
                return;
            }

            Assert.ArgumentNotNull(request.Cart, "request.Cart");
            Assert.ArgumentNotNullOrEmpty(request.Cart.ExternalId, "request.Cart.ExternalId");
            Assert.ArgumentNotNull(request.Payments, "request.Payments");

            var removedPaymentInfo = new List<PaymentInfo>();

            // A copy is edited and then assigned back; a cart with a null payment list ends with
            // an empty one.
            var cartPi = request.Cart.Payment == null ? new List<PaymentInfo>() : new List<PaymentInfo>(request.Cart.Payment);

            foreach (var payment in request.Payments)
            {
                // Find returns the first match, so if the cart holds two entries with the same id,
                // one request entry removes only one of them.
                var existingPInfo = cartPi.Find(p => p.ExternalId.Equals(payment.ExternalId, StringComparison.OrdinalIgnoreCase));

                if (existingPInfo == null)
                {
                    continue;
                }

                cartPi.Remove(existingPInfo);
                removedPaymentInfo.Add(existingPInfo);
            }

            request.Cart.Payment = cartPi;
            result.Payments = removedPaymentInfo;
            result.Cart = request.Cart;
        }
    }
}
