/*
 * Thin wrapper that runs a named Sitecore pipeline with CorePipeline.Run. RunPipeline is virtual
 * so that a replacement service can be assigned to RunPipelineProcessor. Default is the shared
 * instance used when no replacement is set.
 */
namespace Sitecore.Commerce.Pipelines
{
  using Sitecore.Pipelines;

  /// <summary>
  /// Defines a service for calling pipelines.
  /// </summary>
  public class PipelineService
  {
    /// <summary>
    /// The default implementation of this service.
    /// </summary>
    internal static readonly PipelineService Default = new PipelineService();

    /// <summary>
    /// Runs the specified pipeline with the given arguments.
    /// </summary>
    /// <typeparam name="TArgs">The type of the arguments.</typeparam>
    /// <param name="pipelineName">Name of the pipeline.</param>
    /// <param name="args">The arguments.</param>
    public virtual void RunPipeline<TArgs>(string pipelineName, TArgs args) where TArgs : PipelineArgs
    {
      CorePipeline.Run(pipelineName, args);
    }
  }
}
