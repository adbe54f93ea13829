/*
 * Base for pipeline processors that start other pipelines. Every RunPipeline overload ends in the
 * one that takes ServicePipelineArgs. That overload can carry the properties and request context
 * of an earlier request, and then runs the named pipeline through PipelineService. The generic
 * overloads build the arguments with a new TResult and return that same result object after the
 * run.
 */
namespace Sitecore.Commerce.Pipelines
{
  using Sitecore.Commerce.Services;
  using Sitecore.Diagnostics;
  using Sitecore.Pipelines;

  /// <summary>
  /// Defines a pipeline processor for calling other pipelines.
  /// </summary>
  /// <typeparam name="TArgs">The type of the arguments.</typeparam>
  public abstract class RunPipelineProcessor<TArgs> : PipelineProcessor<TArgs> where TArgs : PipelineArgs
  {
    /// <summary>
    /// Null until a service is set, in which case the getter falls back to the shared default
    /// service. The setter rejects null, so once a service is assigned the fallback cannot be
    /// brought back.
    /// </summary>
    private PipelineService pipelineService;

    /// <summary>
    /// Gets or sets the pipeline service.
    /// </summary>
    /// <value>
    /// The pipeline service.
    /// </value>
    public PipelineService PipelineService
    {
      get
      {
        return pipelineService ?? PipelineService.Default;
      }

      set
      {
        Assert.ArgumentNotNull(value, "value");
        pipelineService = value;
      }
    }

    /// <summary>
    /// Runs the pipeline with the specified arguments.
    /// </summary>
    /// <param name="pipelineName">Name of the pipeline.</param>
    /// <param name="args">The arguments.</param>
    protected void RunPipeline(string pipelineName, ServicePipelineArgs args)
    {
      // Passing null skips carrying over context from an earlier request.
      RunPipeline(pipelineName, args, null);
    }

    /// <summary>
    /// Runs the pipeline with the specified arguments.
    /// </summary>
    /// <param name="pipelineName">Name of the pipeline.</param>
    /// <param name="args">The arguments.</param>
    /// <param name="previousRequest">The previous request.</param>
    protected void RunPipeline(string pipelineName, ServicePipelineArgs args, ServiceProviderRequest previousRequest)
    {
      if (previousRequest != null)
      {
        // The earlier request's Properties and RequestContext are assigned to the new request
        // before the run, so the nested pipeline works with the caller's context.
        args.Request.Properties = previousRequest.Properties;
        args.Request.RequestContext = previousRequest.RequestContext;
      }

      this.PipelineService.RunPipeline(pipelineName, args);
    }

    /// <summary>
    /// Runs the pipeline of with the given arguments of the give type.
    /// </summary>
    /// <typeparam name="TResult">The type of the result.</typeparam>
    /// <param name="pipelineName">Name of the pipeline.</param>
    /// <param name="request">The request.</param>
    /// <returns>The reuslt of running the pipeline.</returns>
    protected TResult RunPipeline<TResult>(string pipelineName, ServiceProviderRequest request) where TResult : ServiceProviderResult, new()
    {
      return this.RunPipeline<TResult>(pipelineName, request, null);
    }

    /// <summary>
    /// Runs the pipeline of with the given arguments of the give type.
    /// </summary>
    /// <typeparam name="TResult">The type of the result.</typeparam>
    /// <param name="pipelineName">Name of the pipeline.</param>
    /// <param name="request">The request.</param>
    /// <param name="previousRequest">The previous request.</param>
    /// <returns>The reuslt of running the pipeline.</returns>
    protected TResult RunPipeline<TResult>(string pipelineName, ServiceProviderRequest request, ServiceProviderRequest previousRequest) where TResult : ServiceProviderResult, new()
    {
      Assert.ArgumentNotNullOrEmpty(pipelineName, "pipelineName");
      Assert.ArgumentNotNull(request, "request");

      // Processors fill the new TResult in place. The args keep this same instance, so the cast on
      // return always succeeds.
      var args = new ServicePipelineArgs(request, new TResult());
      this.RunPipeline(pipelineName, args, previousRequest);

      return (TResult)args.Result;
    }
  }
}
