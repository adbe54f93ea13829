/*
 * Base for steps that save to Sitecore, giving them one way to report progress both to the running
 * job and to the log.
 */
namespace Sitecore.Commerce.Pipelines.Products
{
  using System.Globalization;
  using Sitecore.Data;
  using Sitecore.Diagnostics;
  using Sitecore.Globalization;

  public abstract class SaveToSitecoreProcessor : PipelineProcessor<ServicePipelineArgs>
  {
    private const string MessageTemplate = "{0} \"{1}\"";

    private StatusUpdater statusUpdater;

    public StatusUpdater StatusUpdater
    {
      get
      {
        // Created on first read, so a StatusUpdater exists even if none was assigned; the setter
        // rejects null.
        return statusUpdater ?? (statusUpdater = new StatusUpdater());
      }

      set
      {
        Assert.ArgumentNotNull(value, "value");
        statusUpdater = value;
      }
    }

    protected internal virtual void UpdateStatus(string message)
    {
      this.UpdateStatus(message, null);
    }

    protected internal virtual void UpdateStatus(string message, string parameter)
    {
      Assert.ArgumentNotNull(message, "message");
      if (parameter != null)
      {
        // A parameter is appended in quotes: message Saving with parameter X becomes Saving "X".
        message = string.Format(CultureInfo.InvariantCulture, MessageTemplate, message, parameter);
      }

      this.StatusUpdater.Update(message);
      Log.Info(message, this);
    }
  }
}
