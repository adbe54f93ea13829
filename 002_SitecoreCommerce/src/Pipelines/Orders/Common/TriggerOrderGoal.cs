/*
 * Raises the order goal analytics event and, when SetEngagementValue is on, sets the goal's value
 * from the submitted order's total. It inherits the success gate of TriggerOrderPageEvent. The
 * value hook reads the order only from a SubmitVisitorOrderResult, so for any other result type
 * the goal value is left untouched.
 */
using System;
using Sitecore.Analytics.Model;
using Sitecore.Commerce.AnalyticsData;
using Sitecore.Commerce.Entities.Orders;
using Sitecore.Commerce.Pipelines.Common;
using Sitecore.Commerce.Services.Orders;
using Sitecore.Diagnostics;

namespace Sitecore.Commerce.Pipelines.Orders.Common
{
  /// <summary>
  /// Defines a pipeline processor which triggers a order page event.
  /// </summary>
  public class TriggerOrderGoal : TriggerOrderPageEvent
  {
    /// <summary>
    /// Gets or sets a value controlling whether or not to set the value of the goal corresponding to the page event being triggered.
    /// </summary>
    /// <remarks>
    /// This property is provided for configurability.
    /// The default value is true: the value of the goal will be set to the value of the order total.
    /// </remarks>
    /// <value>
    /// True if the value of the goal corresponding to the page event being triggered will be set.  False if the value of the goal will not be set by this pipeline processor.
    /// </value>
    public bool SetEngagementValue
    {
      // The backing field starts as true, so the value is set unless configuration switches it
      // off.
      get
      {
        return _setEngagementValue;
      }

      set
      {
        _setEngagementValue = value;
      }
    }

    /// <summary>
    /// Triggers the order page event.
    /// </summary>
    /// <param name="args">
    ///   The pipeline arguments.
    /// </param>
    public override void Process(ServicePipelineArgs args)
    {
      // Invoke the base class implementation to trigger the page event
      base.Process(args);
    }

    /// <summary>
    /// Gets an analytics data object corresponding to the tracking event being triggered.
    /// </summary>
    /// <returns>
    /// An analytics data object corresponding to the tracking event being triggered.
    /// </returns>
    protected override BaseAnalyticsData GetAnalyticsData()
    {
      return AnalyticsDataInitializerFactory.Create<OrderGoalAnalyticsData>();
    }

    /// <summary>
    /// Sets the goal engagement value.
    /// </summary>
    /// <param name="args">The pipeline arguments.</param>
    /// <param name="pageEventData">The page event data.</param>
    protected override void SetGoalEngagementValue(ServicePipelineArgs args, PageEventData pageEventData)
    {
      // All three conditions must hold: the setting is on, the result succeeded, and the inherited
      // ShouldRegisterEvent check allows the event.
      if (SetEngagementValue && args.Result.Success && ShouldRegisterEvent(args))
      {
        // Get the Sitecore.Commerce.Entities.Orders.Order from args.Result
        var order = this.GetOrderFromArgs(args);

        // Without an order or a total the goal keeps whatever value it already had.
        if (order != null && order.Total != null)
        {
          // The total is rounded to a whole number with the default to-even midpoint rule, so 48.5
          // becomes 48 and 49.5 becomes 50.
          int engagementValue = (int)Math.Round(order.Total.Amount);
          pageEventData.Value = engagementValue;
        }
      }
    }

    /// <summary>
    /// Gets the order from the pipeline arguments result.
    /// </summary>
    /// <param name="args">The pipeline arguments object.</param>
    /// <returns>The order.</returns>
    protected virtual Order GetOrderFromArgs(ServicePipelineArgs args)
    {
      // The null-conditional and the as-cast give null for missing args or for any result other
      // than SubmitVisitorOrderResult.
      var result = args?.Result as SubmitVisitorOrderResult;
      if (result == null)
      {
        return null;
      }

      return result.Order;
    }

    /// <summary>
    /// holds the private copy of the property SetEngagementValue
    /// </summary>
    private bool _setEngagementValue = true;
  }
}
