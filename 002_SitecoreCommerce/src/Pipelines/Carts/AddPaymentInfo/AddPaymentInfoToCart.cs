/*
 * Appends the request's payment entries to its cart after checking that every payment's party
 * reference exists among the cart's parties. The entries collect in a copy of the cart's payment
 * list, which replaces the cart's list only when no reference fails. ValidatePayment is the
 * overridable check.
 */
using System.Collections.Generic;
using System.Linq;
using Sitecore.Commerce.Entities;
using Sitecore.Commerce.Entities.Carts;
using Sitecore.Commerce.Services;
using Sitecore.Commerce.Services.Carts;
using Sitecore.Diagnostics;
using Sitecore.Globalization;

namespace Sitecore.Commerce.Pipelines.Carts.AddPaymentInfo
{
    public class AddPaymentInfoToCart : PipelineProcessor<ServicePipelineArgs>
    {
        private readonly IEntityFactory entityFactory;

        /// <summary>
        /// Initializes a new instance of the <see cref="AddPaymentInfoToCart"/> class.
        /// </summary>
        /// <param name="entityFactory">The entity factory.</param>
        public AddPaymentInfoToCart(IEntityFactory entityFactory)
        {
            this.entityFactory = entityFactory;
        }

        public override void Process(ServicePipelineArgs args)
        {
            Assert.ArgumentNotNull(args, "args");
            Assert.ArgumentNotNull(args.Request, "args.Request");
            Assert.ArgumentNotNull(args.Result, "args.Result");
            Assert.ArgumentCondition(args.Request is AddPaymentInfoRequest, "args.Request", "args.Request is AddPaymentInfoRequest");
            Assert.ArgumentCondition(args.Result is AddPaymentInfoResult, "args.Result", "args.Result is AddPaymentInfoResult");

            var request = (AddPaymentInfoRequest)args.Request;
            var result = (AddPaymentInfoResult)args.Result;

            // When an earlier step has failed, this step returns with the cart and result.Cart
            // left as they were.
            if (!args.Result.Success)
            {
                return;
            }

            // Checked only on success: the cart, its ExternalId and the payments must be present,
            // or the asserts throw.
            Assert.ArgumentNotNull(request.Cart, "request.Cart");
            Assert.ArgumentNotNullOrEmpty(request.Cart.ExternalId, "request.Cart.ExternalId");
            Assert.ArgumentNotNull(request.Payments, "request.Payments");

            var processedPaymentInfo = new List<PaymentInfo>();
            // Working on a copy means a rejected batch never reaches request.Cart.Payment; a null
            // list starts empty.
            var newPayments = request.Cart.Payment == null ? new List<PaymentInfo>() : new List<PaymentInfo>(request.Cart.Payment);

            bool invalidPartyId = false;
            foreach (var payment in request.Payments)
            {
                // The first payment with an unknown party adds a translated message naming that
                // PartyID, sets Result.Success to false, aborts the pipeline and ends the loop.
                // Earlier payments in the batch may already have been given ids.
                if (!ValidatePayment(request.Cart, payment))
                {
                    var systemMessage = (SystemMessage)entityFactory.Create("SystemMessage");
                    systemMessage.Message = Translate.Text("The given payment information party reference does not exist: {0}", payment.PartyID);
                    result.SystemMessages.Add(systemMessage);
                    result.Success = false;
                    args.AbortPipeline();
                    invalidPartyId = true;
                    break;
                }

                if (string.IsNullOrWhiteSpace(payment.ExternalId))
                {
                    // Payments without an id get a new GUID string on the request object itself.
                    payment.ExternalId = System.Guid.NewGuid().ToString();
                }

                newPayments.Add(payment);
                processedPaymentInfo.Add(payment);
            }

            if (!invalidPartyId)
            {
                request.Cart.Payment = newPayments;

                // result.Payments lists only this batch, while the cart receives the full combined
                // list.
                result.Payments = processedPaymentInfo;
            }

            // Assigned whether or not a party check failed.
            result.Cart = request.Cart;
        }

        /// <summary>
        /// Validates the payment info.
        /// </summary>
        /// <param name="cart">The cart.</param>
        /// <param name="payment">The payment.</param>
        /// <returns>True if the payment is valid</returns>
        protected virtual bool ValidatePayment(Cart cart, PaymentInfo payment)
        {
            // A payment with a blank PartyID always passes. Otherwise some cart party must have a
            // non-blank ExternalId equal to it, ignoring case, so "ab" matches "AB".
            return string.IsNullOrWhiteSpace(payment.PartyID)
                || (cart.Parties != null && cart.Parties.FirstOrDefault(p => !string.IsNullOrWhiteSpace(p.ExternalId) && p.ExternalId.Equals(payment.PartyID, System.StringComparison.OrdinalIgnoreCase)) != null);
        }
    }
}
