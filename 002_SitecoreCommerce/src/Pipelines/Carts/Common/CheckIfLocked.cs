/*
 * Stops cart processing when the request's cart is flagged as locked. It posts a system message,
 * hands the cart back on a CartResult and marks the result failed. It does not abort the pipeline,
 * so later steps that check Success, such as RunSaveCart, skip their work.
 */
using Sitecore.Commerce.Entities;
using Sitecore.Commerce.Services;
using Sitecore.Commerce.Services.Carts;

namespace Sitecore.Commerce.Pipelines.Carts.Common
{
    public class CheckIfLocked : PipelineProcessor<ServicePipelineArgs>
    {
        private readonly IEntityFactory entityFactory;

        /// <summary>
        /// Initializes a new instance of the <see cref="CheckIfLocked"/> class.
        /// </summary>
        /// <param name="entityFactory">The entity factory.</param>
        public CheckIfLocked(IEntityFactory entityFactory)
        {
            this.entityFactory = entityFactory;
        }

        public override void Process(ServicePipelineArgs args)
        {
            var request = (CartRequestWithCart)args.Request;

            // A null IsLocked counts as unlocked, so only an explicit true fails the request.
            if (request.Cart.IsLocked != null && (bool)request.Cart.IsLocked)
            {
                var message = (SystemMessage)this.entityFactory.Create("SystemMessage");
                message.Message = "Cart could not be processed. It is locked.";
                args.Result.SystemMessages.Add(message);

                var result = args.Result as CartResult;
                if (result != null)
                {
                    result.Cart = request.Cart;
                }

                args.Result.Success = false;
            }
        }
    }
}
