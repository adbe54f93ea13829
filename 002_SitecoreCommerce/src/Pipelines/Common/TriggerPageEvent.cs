/*
 * Base of the page-event trigger processors. Process asks ShouldRegisterEvent, builds the
 * subclass's analytics data from the pipeline args, writes it into the custom values of a page
 * event named by Name (a page event definition, else a goal definition of that name) and registers
 * that event on the tracker's current page.
 */
namespace Sitecore.Commerce.Pipelines.Common
{
  using System.Globalization;
  using Sitecore.Analytics;
  using Sitecore.Analytics.Model;
  using Sitecore.Commerce.AnalyticsData;
  using Sitecore.Diagnostics;
  using Sitecore.Globalization;

  /// <summary>
  /// Defines a pipeline processor that registers a page event with the analytics tracker.
  /// </summary>
  public abstract class TriggerPageEvent : PipelineProcessor<ServicePipelineArgs>
  {
    /// <summary>
    /// Gets or sets a value indicating whether page events are registered; when they are, a missing tracker fails the call.
    /// </summary>
    public static bool PageEventsEnabled { get; set; } = true;

    /// <summary>
    /// Gets or sets the name of the page event or goal definition.
    /// </summary>
    public string Name { get; set; }

    /// <summary>
    /// Gets or sets the text of the page event.
    /// </summary>
    public string Text { get; set; }

    /// <summary>
    /// Registers the page event.
    /// </summary>
    /// <param name="args">The arguments.</param>
    public override void Process(ServicePipelineArgs args)
    {
      Assert.ArgumentNotNull(args, "args");
      if (!this.ShouldRegisterEvent(args))
      {
        return;
      }

      if (Tracker.Current == null)
      {
        if (PageEventsEnabled)
        {
          Log.Error(string.Format(CultureInfo.InvariantCulture, "The page event {0} cannot be registered because Tracker.Current is not initialized", this.Name), this);
          args.Result.Success = false;
        }

        return;
      }

      var definitionId = Tracker.MarketingDefinitions.PageEvents[this.Name]?.Id ?? Tracker.MarketingDefinitions.Goals[this.Name]?.Id;
      if (definitionId == null)
      {
        Log.Error(string.Format(CultureInfo.InvariantCulture, "Page event or goal definition {0} not found, page URL {1}", this.Name, Tracker.Current.CurrentPage.Url), this);
        args.Result.Success = false;
        return;
      }

      var data = this.GetAnalyticsData();
      data.Initialize(args);
      var pageEvent = new PageEventData(this.Name, definitionId.Value) { Text = this.GetPageEventText(args) };
      data.Serialize(pageEvent.CustomValues);
      this.SetGoalEngagementValue(args, pageEvent);
      Tracker.Current.CurrentPage.Register(pageEvent);
    }

    /// <summary>
    /// Determines whether the page event is registered for these arguments.
    /// </summary>
    /// <param name="args">The arguments.</param>
    /// <returns>Always <c>true</c>.</returns>
    public virtual bool ShouldRegisterEvent(ServicePipelineArgs args)
    {
      return true;
    }

    /// <summary>
    /// Gets an analytics data object corresponding to the page event being triggered.
    /// </summary>
    /// <returns>The analytics data.</returns>
    protected abstract BaseAnalyticsData GetAnalyticsData();

    /// <summary>
    /// Gets the text of the page event.
    /// </summary>
    /// <param name="args">The arguments.</param>
    /// <returns>The translated text.</returns>
    protected virtual string GetPageEventText(ServicePipelineArgs args)
    {
      return Translate.Text(this.Text);
    }

    /// <summary>
    /// Sets the engagement value of the goal; page events keep the value of their definition.
    /// </summary>
    /// <param name="args">The arguments.</param>
    /// <param name="pageEventData">The page event data.</param>
    protected virtual void SetGoalEngagementValue(ServicePipelineArgs args, PageEventData pageEventData)
    {
    }
  }
}
