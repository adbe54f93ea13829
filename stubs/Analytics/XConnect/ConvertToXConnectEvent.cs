// Stand-in for the content-management host's convert-to-xConnect-event pipeline: the host runs it
// for each page event, goal or outcome of a visit; each processor that can convert the entity sets
// the xConnect event as the result, and the first one wins.
namespace Sitecore.Analytics.XConnect.DataAccess.Pipelines.ConvertToXConnectEventPipeline
{
  using Sitecore.Analytics.Model;
  using Sitecore.Analytics.Model.Entities;
  using Sitecore.Pipelines;
  using Sitecore.XConnect;

  public class ConvertToXConnectEventArgs : PipelineArgs
  {
    public ConvertToXConnectEventArgs(Entity trackingEntity)
    {
      this.TrackingEntity = trackingEntity;
    }

    public Entity TrackingEntity { get; }

    public Event Result { get; set; }
  }

  public abstract class ConvertToXConnectEventProcessorBase<T> where T : Entity
  {
    public virtual void Process(ConvertToXConnectEventArgs args)
    {
      if (args.Result == null && this.CanProcess(args.TrackingEntity))
      {
        args.Result = this.ConvertToEvent((T)args.TrackingEntity);
      }
    }

    protected abstract bool CanProcess(Entity entity);

    protected abstract Event ConvertToEvent(T entity);
  }

  public abstract class ConvertPageEventDataToEventBase : ConvertToXConnectEventProcessorBase<PageEventData>
  {
    protected override bool CanProcess(Entity entity)
    {
      var pageEventData = entity as PageEventData;
      return pageEventData != null && this.CanProcessPageEventData(pageEventData);
    }

    protected override Event ConvertToEvent(PageEventData entity)
    {
      return this.CreateEvent(entity);
    }

    protected abstract bool CanProcessPageEventData(PageEventData pageEventData);

    protected abstract Event CreateEvent(PageEventData pageEventData);
  }
}
