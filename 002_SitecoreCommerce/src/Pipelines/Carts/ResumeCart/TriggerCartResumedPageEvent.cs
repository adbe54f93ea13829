/*
 * Records a cart-resumed analytics page event, building its text from the cart's previous state
 * and the cart's external id. The text is the configured Text run through Translate.Text with
 * those two values as format arguments, in that order. It depends on the result already holding a
 * cart and on the request carrying a "PreviousStateName" property.
 */
namespace Sitecore.Commerce.Pipelines.Carts.ResumeCart
{
  using Sitecore.Commerce.AnalyticsData;
  using Sitecore.Commerce.Entities.Carts;
  using Sitecore.Commerce.Pipelines.Carts.Common;
  using Sitecore.Commerce.Services.Carts;
  using Sitecore.Globalization;

  /// <summary>
  /// Trigger Cart Resumed page event.
  /// </summary>
  public class TriggerCartResumedPageEvent : TriggerCartPageEvent
  {
    /// <summary>
    /// Get analytics data.
    /// </summary>
    /// <returns>Cart analytics data element.</returns>
    protected override BaseAnalyticsData GetAnalyticsData()
    {
      return AnalyticsDataInitializerFactory.Create<CartResumedAnalyticsData>();
    }

    /// <summary>
    /// Get the cart from the result
    /// </summary>
    /// <param name="args">
    /// The arguments.
    /// </param>
    /// <returns>
    /// Cart cart
    /// </returns>
    [NotNull]
    protected Cart GetCartFromArgs([NotNull] ServicePipelineArgs args)
    {
        // Returns whatever cart is on the result; the cast requires the result to be a CartResult.
        return ((CartResult)args.Result).Cart;
    }

    /// <summary>
    /// Get the Page Event Text.
    /// </summary>
    /// <param name="args">The args.</param>
    /// <returns>
    /// The Get Page Event Text.
    /// </returns>
    /// <contract>
    /// <requires name="args" condition="not null" />
    /// <ensures condition="not null" />
    /// </contract>
    protected override string GetPageEventText([NotNull] ServicePipelineArgs args)
    {
        string str = this.GetPreviousStateName(args);
        Cart cartFromArgs = this.GetCartFromArgs(args);
        // Argument order matters: the previous state name is the first value and the external id
        // the second.
        return Translate.Text(this.Text, new object[2]
        {
            str,
            cartFromArgs.ExternalId
        });
    }

    /// <summary>
    /// Gets the previous state.
    /// </summary>
    /// <param name="args">The service pipeline args.</param>
    /// <returns>
    /// The previous state.
    /// </returns>
    protected virtual string GetPreviousStateName(ServicePipelineArgs args)
    {
      // A null value for this property makes ToString throw, so an earlier step must set it.
      return args.Request.Properties["PreviousStateName"].ToString();
    }
  }
}
