/*
 * Runs the create-cart pipeline only when no cart is on the result yet, so a cart loaded by
 * RunLoadCart is kept instead of being replaced by a new one.
 */
using Sitecore.Commerce.Services.Carts;
using Sitecore.Diagnostics;

namespace Sitecore.Commerce.Pipelines.Carts.CreateOrResumeCart
{
    /// <summary>
    /// Pipeline to run create cart pipline from create or resume cart
    /// </summary>
    public class RunCreateCart : RunPipelineProcessor<ServicePipelineArgs>
    {
        /// <summary>
        /// Runs the Pipline step.
        /// </summary>
        /// <param name="args">The run-time arguments.</param>
        public override void Process(ServicePipelineArgs args)
        {
            Assert.ArgumentNotNull(args, "args");

            if (((CartResult)args.Result).Cart != null)
            {
                return;
            }

            this.RunPipeline("commerce.carts.createCart", args);
        }
    }
}
