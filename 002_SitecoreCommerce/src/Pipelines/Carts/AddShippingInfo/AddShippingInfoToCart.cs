/*
 * Appends the request's shipping entries to its cart after checking that each entry's party
 * reference exists among the cart's parties. Entries are gathered in a copy of the cart's list.
 * The copy is assigned back only when all of them pass, so one bad reference leaves the cart's
 * shipping as it was. ValidateShipping is the virtual check a subclass can replace.
 */
using System.Collections.Generic;
using System.Linq;
using Sitecore.Commerce.Entities;
using Sitecore.Commerce.Entities.Carts;
using Sitecore.Commerce.Services;
using Sitecore.Commerce.Services.Carts;
using Sitecore.Diagnostics;
using Sitecore.Globalization;

namespace Sitecore.Commerce.Pipelines.Carts.AddShippingInfo
{
    public class AddShippingInfoToCart : PipelineProcessor<ServicePipelineArgs>
    {
        private readonly IEntityFactory entityFactory;

        /// <summary>
        /// Initializes a new instance of the <see cref="AddShippingInfoToCart"/> class.
        /// </summary>
        /// <param name="entityFactory">The entity factory.</param>
        public AddShippingInfoToCart(IEntityFactory entityFactory)
        {
            this.entityFactory = entityFactory;
        }

        public override void Process(ServicePipelineArgs args)
        {
            Assert.ArgumentNotNull(args, "args");
            Assert.ArgumentNotNull(args.Request, "args.Request");
            Assert.ArgumentNotNull(args.Result, "args.Result");
            Assert.ArgumentCondition(args.Request is AddShippingInfoRequest, "args.Request", "args.Request is AddShippingInfoRequest");
            Assert.ArgumentCondition(args.Result is AddShippingInfoResult, "args.Result", "args.Result is AddShippingInfoResult");

            var request = (AddShippingInfoRequest)args.Request;
            var result = (AddShippingInfoResult)args.Result;

            // When an earlier step has failed, this step returns without touching the cart or
            // setting result.Cart.
            if (!args.Result.Success)
            {
                return;
            }

            // These asserts run only on success, so a missing cart, an empty ExternalId or null
            // shipping throws only while the pipeline is still healthy.
            Assert.ArgumentNotNull(request.Cart, "request.Cart");
            Assert.ArgumentNotNullOrEmpty(request.Cart.ExternalId, "request.Cart.ExternalId");
            Assert.ArgumentNotNull(request.ShippingInfo, "request.Shippings");

            var processedShippingInfo = new List<ShippingInfo>();
            // Copying keeps the cart's own list untouched until every entry validates; a null list
            // starts empty.
            var newShippingInfo = request.Cart.Shipping == null ? new List<ShippingInfo>() : new List<ShippingInfo>(request.Cart.Shipping);

            bool invalidPartyId = false;
            foreach (var shipping in request.ShippingInfo)
            {
                // At the first invalid entry the loop stops, a translated message names its
                // PartyID, and the pipeline aborts. Result.Success is set to false. Entries
                // before it may already carry new ExternalIds.
                if (!ValidateShipping(request.Cart, shipping))
                {
                    var systemMessage = (SystemMessage)entityFactory.Create("SystemMessage");
                    systemMessage.Message = Translate.Text("The given shipping information party reference does not exist: {0}", shipping.PartyID);
                    result.SystemMessages.Add(systemMessage);
                    result.Success = false;
                    args.AbortPipeline();
                    invalidPartyId = true;
                    break;
                }

                if (string.IsNullOrWhiteSpace(shipping.ExternalId))
                {
                    // An entry without an id gets a new GUID string, written onto the request's
                    // own object.
                    shipping.ExternalId = System.Guid.NewGuid().ToString();
                }

                newShippingInfo.Add(shipping);
                processedShippingInfo.Add(shipping);
            }

            if (!invalidPartyId)
            {
                request.Cart.Shipping = newShippingInfo;

                result.ShippingInfo = processedShippingInfo;
            }

            // Set even after an invalid party, so the caller still gets the cart with its shipping
            // unchanged.
            result.Cart = request.Cart;
        }

        /// <summary>
        /// Validates the shipping info.
        /// </summary>
        /// <param name="cart">The cart.</param>
        /// <param name="shipping">The shipping.</param>
        /// <returns>True if the shipping info is valid</returns>
        protected virtual bool ValidateShipping(Cart cart, ShippingInfo shipping)
        {
            // An entry is valid when its PartyID is blank or equals, ignoring case, the non-blank
            // ExternalId of a cart party. Example: PartyID "p1" matches a party whose ExternalId
            // is "P1".
            return string.IsNullOrWhiteSpace(shipping.PartyID)
                || (cart.Parties != null && cart.Parties.FirstOrDefault(p => !string.IsNullOrWhiteSpace(p.ExternalId) && p.ExternalId.Equals(shipping.PartyID, System.StringComparison.OrdinalIgnoreCase)) != null);
        }
    }
}
