// Stand-in for the content-management host's pipeline arguments: a run stops after the processor
// that aborts them.
namespace Sitecore.Pipelines
{
  using System;
  using System.Runtime.Serialization;

  [Serializable]
  public class PipelineArgs : ISerializable
  {
    public PipelineArgs()
    {
    }

    protected PipelineArgs(SerializationInfo info, StreamingContext context)
    {
      this.Aborted = info.GetBoolean("Aborted");
    }

    public bool Aborted { get; private set; }

    public void AbortPipeline()
    {
      this.Aborted = true;
    }

    public virtual void GetObjectData(SerializationInfo info, StreamingContext context)
    {
      info.AddValue("Aborted", this.Aborted);
    }
  }
}
