/*
 * Loads the cart found earlier by running the load-cart pipeline with the id held in the request's
 * "CartId" property, writing into the same result object the create-or-resume pipeline uses.
 */
using System.Linq;
using Sitecore.Commerce.Services.Carts;
using Sitecore.Commerce.Services.Catalog;
using Sitecore.Diagnostics;

namespace Sitecore.Commerce.Pipelines.Carts.CreateOrResumeCart
{
    /// <summary>
    ///  Pipeline to run loadCartPipline from createOrResumePipeline
    /// </summary>
    public class RunLoadCart : RunPipelineProcessor<ServicePipelineArgs>
    {
        /// <summary>
        /// Runs the Pipline step.
        /// </summary>
        /// <param name="args">The run-time arguments.</param>
        public override void Process(ServicePipelineArgs args)
        {
            Assert.ArgumentNotNull(args, "args");
            Assert.ArgumentNotNull(args.Request, "args.Request");
            var cartId = args.Request.Properties["CartId"];
            // A null id means no single matching cart was found, so nothing is loaded and
            // RunCreateCart can create a cart instead.
            if (cartId == null)
            {
                return;
            }

            var request = (CreateOrResumeCartRequest) args.Request;
            Assert.ArgumentNotNull(request.Shop, "CreateOrResumeCartRequest.Shop");

            var serviceProviderRequest = new LoadCartRequest(request.Shop.Name, cartId.ToString(), request.UserId);
            // Passing args.Result on makes the loaded cart appear on the outer result.
            var loadCartArgs = new ServicePipelineArgs(serviceProviderRequest, args.Result);
            RunPipeline("commerce.carts.loadCart", loadCartArgs, args.Request);
        }
    }
}
