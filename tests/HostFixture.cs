namespace Commerce.Tests
{
  using System;
  using System.IO;
  using Sitecore.Analytics;
  using Sitecore.Analytics.Tracking;
  using Sitecore.Configuration;
  using Sitecore.Sites;

  /// <summary>
  /// Does the host's part for a test: loads the shipped configuration into the stand-in host and
  /// sets the context site (and the content language) and starts a visit, as the example program does.
  /// </summary>
  public static class Host
  {
    public static void Start()
    {
      Factory.Reset();
      Factory.Load(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "App_Config", "Include"));
      Sitecore.Context.Site = new SiteContext("storefront");
      Sitecore.Context.Language = Sitecore.Globalization.Language.Parse("en");
      Tracker.Current = new TrackerVisit(new Contact(), "/cart");
    }

    /// <summary>Gets the page events registered on the visit's current page.</summary>
    public static System.Collections.Generic.List<Sitecore.Analytics.Model.PageEventData> PageEvents()
    {
      return ((PageContext)Tracker.Current.CurrentPage).PageEvents;
    }

    /// <summary>Runs the host's convert-to-xConnect-event pipeline on a tracked page event, goal or outcome.</summary>
    public static Sitecore.XConnect.Event ConvertToXConnect(Sitecore.Analytics.Model.Entities.Entity trackedEntity)
    {
      var args = new Sitecore.Analytics.XConnect.DataAccess.Pipelines.ConvertToXConnectEventPipeline.ConvertToXConnectEventArgs(trackedEntity);
      Sitecore.Pipelines.CorePipeline.Run("convertToXConnectEvent", args);
      return args.Result;
    }

    /// <summary>
    /// Plugs the external commerce system's processor of a test in front of the named pipelines, as
    /// that system's own configuration would.
    /// </summary>
    public static void PlugInExternalSystem(System.Type processorType, params string[] pipelineNames)
    {
      foreach (var name in pipelineNames)
      {
        var pipeline = Factory.GetConfigNode("pipelines/" + name, true);
        var processor = pipeline.OwnerDocument.CreateElement("processor");
        processor.SetAttribute("type", processorType.AssemblyQualifiedName);
        pipeline.PrependChild(processor);
      }
    }
  }
}
