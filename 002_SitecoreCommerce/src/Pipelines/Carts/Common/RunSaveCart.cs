/*
 * After a successful step, runs the commerce.carts.saveCart pipeline on the result's cart. The
 * save args share this step's result object, so their messages and Success flag reach the caller.
 */
using Sitecore.Commerce.Services.Carts;

namespace Sitecore.Commerce.Pipelines.Carts.Common
{
    public class RunSaveCart : RunPipelineProcessor<ServicePipelineArgs>
    {
        public override void Process(ServicePipelineArgs args)
        {
            if (args.Result.Success)
            {
                var saveCartArgs = new ServicePipelineArgs(new SaveCartRequest(((CartResult)args.Result).Cart), args.Result);
                if (args.Request.Properties.ContainsProperty("CartId"))
                {
                    // Marks the request as new when its CartId property exists but holds null.
                    args.Request.Properties["IsNewCart"] = args.Request.Properties["CartId"] == null;
                }

                this.RunPipeline("commerce.carts.saveCart", saveCartArgs, args.Request);
            }
        }
    }
}
