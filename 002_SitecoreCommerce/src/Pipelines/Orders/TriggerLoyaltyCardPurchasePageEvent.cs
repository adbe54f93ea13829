/*
 * Registers a loyalty card purchase page event only when a submitted order includes a loyalty card
 * payment. ShouldRegisterEvent relies on TryGetResultAndPayment to search the order's payments.
 * GetAnalyticsData returns loyalty card purchase analytics data for the inherited order page event
 * handling.
 */
using Sitecore.Commerce.AnalyticsData;
using Sitecore.Commerce.Entities.LoyaltyPrograms;
using Sitecore.Commerce.Pipelines.Orders.Common;
using Sitecore.Commerce.Services.Orders;
using System.Linq;

namespace Sitecore.Commerce.Pipelines.Orders
{
  /// <summary>
  /// The trigger event for the loyalty card purchase
  /// </summary>
  public class TriggerLoyaltyCardPurchasePageEvent : TriggerOrderPageEvent
  {
    /// <summary>
    /// Determines whether [should register event] [the specified arguments].
    /// </summary>
    /// <param name="args">The arguments.</param>
    /// <returns><c>true</c> if the order was paid with a loyalty card.</returns>
    public override bool ShouldRegisterEvent(ServicePipelineArgs args)
    {
      LoyaltyCardPaymentInfo payment;
      SubmitVisitorOrderResult result;
      // The outputs are not needed here; only whether a loyalty card payment exists decides
      // registration.
      return this.TryGetResultAndPayment(args, out payment, out result);
    }

    /// <summary>
    /// Gets the specific data for the event.
    /// </summary>
    /// <returns>The analytics data structure</returns>
    protected override BaseAnalyticsData GetAnalyticsData()
    {
      return AnalyticsDataInitializerFactory.Create<LoyaltyCardPurchaseAnalyticsData>();
    }

    /// <summary>
    /// Try and get a loyalty card payment
    /// </summary>
    /// <param name="args">The service pipeline argument.</param>
    /// <param name="payment">The first loyalty card payment info, it will be null if not found.</param>
    /// <param name="result">The submit visitor order result.</param>
    /// <returns><see cref="bool"/>true if the loyalty card payment found</returns>
    protected virtual bool TryGetResultAndPayment(ServicePipelineArgs args, out LoyaltyCardPaymentInfo payment, out SubmitVisitorOrderResult result)
    {
      payment = null;
      // Any result that is not a SubmitVisitorOrderResult becomes null, and the method then
      // returns false.
      result = args.Result as SubmitVisitorOrderResult;

      if (result != null && result.Order != null && result.Order.Payment.Any())
      {
        // Picks the first loyalty card payment in list order. For payments [gift card, loyalty
        // card] the loyalty card is returned, and any further loyalty card payments are ignored.
        payment = result.Order.Payment.FirstOrDefault(p => p != null && p is LoyaltyCardPaymentInfo) as LoyaltyCardPaymentInfo;
        return payment != null;
      }

      return false;

    }
  }
}
