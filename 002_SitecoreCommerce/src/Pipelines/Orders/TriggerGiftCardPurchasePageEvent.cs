/*
 * Registers a gift card purchase page event only for submitted orders that include a gift card
 * payment. ShouldRegisterEvent delegates to TryGetResultAndPayment, which inspects the order's
 * payment list. GetAnalyticsData supplies gift card purchase analytics data to the inherited order
 * page event logic.
 */
using Sitecore.Diagnostics;
using Sitecore.Commerce.AnalyticsData;
using Sitecore.Commerce.Entities.GiftCards;
using Sitecore.Commerce.Pipelines.Orders.Common;
using Sitecore.Commerce.Services.Orders;
using System.Linq;

namespace Sitecore.Commerce.Pipelines.Orders
{
  /// <summary>
  /// The trigger event for the gift card purchase
  /// </summary>
  public class TriggerGiftCardPurchasePageEvent : TriggerOrderPageEvent
  {
    /// <summary>
    /// Determines whether [should register event] [the specified arguments].
    /// </summary>
    /// <param name="args">The arguments.</param>
    /// <returns><c>true</c> if the order was paid with a gift card.</returns>
    public override bool ShouldRegisterEvent(ServicePipelineArgs args)
    {
      GiftCardPaymentInfo payment;
      SubmitVisitorOrderResult result;
      // Only the boolean matters here, so the found payment and result are discarded.
      return this.TryGetResultAndPayment(args, out payment, out result);
    }

    /// <summary>
    /// Gets the specific data for the event.
    /// </summary>
    /// <returns>The analytics data structure</returns>
    protected override BaseAnalyticsData GetAnalyticsData()
    {
      return AnalyticsDataInitializerFactory.Create<GiftCardPurchaseAnalyticsData>();
    }

    /// <summary>
    /// Try and get a gift card payment
    /// </summary>
    /// <param name="args">The service pipeline argument.</param>
    /// <param name="payment">The first gift card payment info, it will be null if not found.</param>
    /// <param name="result">The submit visitor order result.</param>
    /// <returns><see cref="bool"/>true if the gift card payment found</returns>
    protected virtual bool TryGetResultAndPayment(ServicePipelineArgs args, out GiftCardPaymentInfo payment, out SubmitVisitorOrderResult result)
    {
      payment = null;
      // The as-cast gives null for results of other types, so such pipelines report no gift card
      // payment.
      result = args.Result as SubmitVisitorOrderResult;

      if (result != null && result.Order != null && result.Order.Payment.Any())
      {
        // Takes the first gift card payment in list order. For payments [credit card, gift card,
        // gift card] the first gift card is returned and the later one is ignored.
        payment = result.Order.Payment.FirstOrDefault(p => p != null && p is GiftCardPaymentInfo) as GiftCardPaymentInfo;
        return payment != null;
      }

      return false;

    }
  }
}
