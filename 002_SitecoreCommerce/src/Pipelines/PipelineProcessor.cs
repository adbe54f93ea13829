namespace Sitecore.Commerce.Pipelines
{
  using Sitecore.Pipelines;

  /// <summary>
  /// Defines a pipeline processor.
  /// </summary>
  /// <typeparam name="TArgs">The type of the arguments.</typeparam>
  public abstract class PipelineProcessor<TArgs> where TArgs : PipelineArgs
  {
    /// <summary>
    /// Processes the specified arguments.
    /// </summary>
    /// <param name="args">The arguments.</param>
    public abstract void Process(TArgs args);
  }
}
