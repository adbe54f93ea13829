/*
 * Locks or unlocks the request's cart, as its Locked setting says, and puts it on the CartResult;
 * the lock-cart pipeline sets Locked to true and the unlock-cart pipeline to false. A later
 * RunSaveCart stores the change.
 */
namespace Sitecore.Commerce.Pipelines.Carts.LockCart
{
    using Sitecore.Commerce.Services.Carts;
    using Sitecore.Diagnostics;

    public class SetCartLock : PipelineProcessor<ServicePipelineArgs>
    {
        public bool Locked { get; set; }

        public override void Process(ServicePipelineArgs args)
        {
            Assert.ArgumentNotNull(args, "args");
            var cart = ((CartRequestWithCart)args.Request).Cart;
            cart.IsLocked = this.Locked;
            ((CartResult)args.Result).Cart = cart;
        }
    }
}
