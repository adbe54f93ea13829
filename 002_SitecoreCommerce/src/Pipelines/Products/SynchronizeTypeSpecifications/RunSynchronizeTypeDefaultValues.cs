/*
 * Runs the type default values pipeline on a new request that carries over only the language and
 * direction.
 */
namespace Sitecore.Commerce.Pipelines.Products.SynchronizeTypeSpecifications
{
  using Sitecore.Commerce.Services.Products;

  public class RunSynchronizeTypeDefaultValues : RunPipelineProcessor<ServicePipelineArgs>
  {
    public override void Process(ServicePipelineArgs args)
    {
      var request = (SynchronizationRequest)args.Request;
      // Sharing args.Result means the nested pipeline writes into the caller's result object.
      var pipelineArgs = new ServicePipelineArgs(new SynchronizeTypeDefaultValuesRequest { Language = request.Language, Direction = request.Direction }, args.Result);
      this.RunPipeline("commerce.synchronizeProducts.synchronizeTypeDefaultValues", pipelineArgs, args.Request);
    }
  }
}
