/*
 * Base of the outcome trigger processors. Process looks up the outcome definition named by Name,
 * fills the subclass's outcome data from the pipeline args, lets it build the outcome with its
 * currency, value and values, and registers that outcome on the tracker's current page.
 */
namespace Sitecore.Commerce.Pipelines.Common
{
  using System.Globalization;
  using Sitecore.Analytics;
  using Sitecore.Commerce.OutcomeData;
  using Sitecore.Diagnostics;

  /// <summary>
  /// Defines a pipeline processor that registers an outcome with the analytics tracker.
  /// </summary>
  public abstract class TriggerOutcome : PipelineProcessor<ServicePipelineArgs>
  {
    /// <summary>
    /// Gets or sets the name of the outcome definition.
    /// </summary>
    public string Name { get; set; }

    /// <summary>
    /// Registers the outcome.
    /// </summary>
    /// <param name="args">The arguments.</param>
    public override void Process(ServicePipelineArgs args)
    {
      Assert.ArgumentNotNull(args, "args");
      if (Tracker.Current == null)
      {
        if (TriggerPageEvent.PageEventsEnabled)
        {
          Log.Error(string.Format(CultureInfo.InvariantCulture, "The outcome {0} cannot be registered because Tracker.Current is not initialized", this.Name), this);
          args.Result.Success = false;
        }

        return;
      }

      var definition = Tracker.MarketingDefinitions.Outcomes[this.Name];
      if (definition == null)
      {
        Log.Error(string.Format(CultureInfo.InvariantCulture, "Outcome definition {0} not found", this.Name), this);
        args.Result.Success = false;
        return;
      }

      var data = this.GetOutcomeData();
      data.Initialize(args);
      var outcome = data.AddValuesToOutcome(new Sitecore.Analytics.Data.OutcomeData(definition, null, 0));
      Tracker.Current.CurrentPage.RegisterOutcome(outcome);
    }

    /// <summary>
    /// Gets an outcome data object corresponding to the outcome being triggered.
    /// </summary>
    /// <returns>The outcome data.</returns>
    protected abstract BaseOutcomeData GetOutcomeData();
  }
}
