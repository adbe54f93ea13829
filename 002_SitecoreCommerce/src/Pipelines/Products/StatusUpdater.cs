/*
 * Adds a status message to the current Sitecore job's messages; outside a job the message is
 * dropped.
 */
namespace Sitecore.Commerce.Pipelines.Products
{
  using Sitecore.Diagnostics;

  public class StatusUpdater
  {
    public virtual void Update(string message)
    {
      Assert.ArgumentNotNull(message, "message");
      if (Context.Job != null)
      {
        Context.Job.Status.Messages.Add(message);
      }
    }
  }
}
