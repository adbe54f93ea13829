/*
 * Loads the cart named by a load-cart request from the cart repository into the CartResult. A
 * cart that is not found, or that belongs to another user than the one the request names, leaves
 * the result without a cart.
 */
namespace Sitecore.Commerce.Pipelines.Carts.LoadCart
{
    using Sitecore.Commerce.Data.Carts;
    using Sitecore.Commerce.Services.Carts;
    using Sitecore.Diagnostics;

    public class LoadCartFromEaState : PipelineProcessor<ServicePipelineArgs>
    {
        private readonly ICartRepository repository;

        public LoadCartFromEaState(ICartRepository repository)
        {
            Assert.ArgumentNotNull(repository, "repository");
            this.repository = repository;
        }

        public override void Process(ServicePipelineArgs args)
        {
            Assert.ArgumentNotNull(args, "args");
            var request = (LoadCartRequest)args.Request;
            Assert.ArgumentNotNull(request.Shop, "LoadCartRequest.Shop");
            var cart = this.repository.GetByCartId(request.CartId, request.Shop.Name);
            if (cart != null && (string.IsNullOrEmpty(request.UserId) || cart.UserId == request.UserId))
            {
                ((CartResult)args.Result).Cart = cart;
            }
        }
    }
}
