/*
 * Saves the request's cart through the repository, choosing between create and update, then puts
 * the cart on a CartResult.
 */
using System;
using System.Globalization;
using Sitecore.Commerce.Data.Carts;
using Sitecore.Commerce.Services.Carts;
using Sitecore.Diagnostics;

namespace Sitecore.Commerce.Pipelines.Carts.Common
{
    public class SaveCartToEaState : PipelineProcessor<ServicePipelineArgs>
    {
        private const string GuidFormat = "B";
        private readonly ICartRepository repository;

        public SaveCartToEaState(ICartRepository repository)
        {
            Assert.ArgumentNotNull(repository, "repository");
            this.repository = repository;
        }

        public override void Process(ServicePipelineArgs args)
        {
            Assert.ArgumentNotNull(args, "args");
            var cart = ((CartRequestWithCart)args.Request).Cart;

            // An IsNewCart property decides when it is present; without it, an empty ExternalId
            // means a new cart. Example: IsNewCart false with an empty ExternalId updates, no
            // IsNewCart with ExternalId "X1" updates, and IsNewCart true creates.
            if ((args.Request.Properties.ContainsProperty("IsNewCart") && (bool)args.Request.Properties["IsNewCart"]) || (!args.Request.Properties.ContainsProperty("IsNewCart") && string.IsNullOrEmpty(cart.ExternalId)))
            {
                if (string.IsNullOrEmpty(cart.ExternalId))
                {
                    // Only a cart without an id gets one, a new GUID in the braced "B" format in
                    // upper case.
                    cart.ExternalId = Guid.NewGuid().ToString(GuidFormat).ToUpper(CultureInfo.InvariantCulture);
                }

                repository.Create(cart);
            }
            else
            {
                repository.Update(cart);
            }

            var result = args.Result as CartResult;
            if (result != null)
            {
                result.Cart = cart;
            }
        }
    }
}
