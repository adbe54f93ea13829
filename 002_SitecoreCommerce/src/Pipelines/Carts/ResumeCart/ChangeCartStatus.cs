/*
 * Marks the cart on the result as in process when resuming it, keeping its previous status on the
 * request under PreviousStateName for the resumed page event; the cart must already be on the
 * result, and a null cart stops the step with an assertion failure.
 */
using Sitecore.Commerce.Entities.Carts;
using Sitecore.Commerce.Pipelines;
using Sitecore.Commerce.Services.Carts;
using Sitecore.Diagnostics;

namespace Sitecore.Commerce.Pipelines.Carts.ResumeCart
{
    /// <summary>
    /// A pipeline processor that changes the status of a cart.
    /// </summary>
    public class ChangeCartStatus : PipelineProcessor<ServicePipelineArgs>
    {
        /// <summary>
        /// Processes the specified pipeline.
        /// </summary>
        /// <param name="args">The arguments.</param>
        public override void Process(ServicePipelineArgs args)
        {
            Assert.ArgumentNotNull(args, "args");
            Cart cartFromArgs = ((CartResult)args.Result).Cart;
            Assert.IsNotNull(cartFromArgs, "Unable to resume the cart. Cart cannot be null.");
            args.Request.Properties["PreviousStateName"] = cartFromArgs.Status;
            cartFromArgs.Status = CartStatus.InProcess;
        }
    }
}
