/*
 * Runs the resume-cart pipeline only when the result already holds a cart, such as one loaded by
 * RunLoadCart; with no cart it does nothing, since resuming needs an existing cart.
 */
using Sitecore.Commerce.Services.Carts;
using Sitecore.Diagnostics;

namespace Sitecore.Commerce.Pipelines.Carts.CreateOrResumeCart
{
    /// <summary>
    /// Pipeline to run resume cart pipline from create or resume cart
    /// </summary>
    public class RunResumeCart : RunPipelineProcessor<ServicePipelineArgs>
    {
        /// <summary>
        /// Runs the Pipline step.
        /// </summary>
        /// <param name="args">The run-time arguments.</param>
        public override void Process(ServicePipelineArgs args)
        {
            Assert.ArgumentNotNull(args, "args");

            if (((CartResult)args.Result).Cart == null)
            {
                return;
            }

            this.RunPipeline("commerce.carts.resumeCart", args);
        }
    }
}
