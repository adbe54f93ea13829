/*
 * A request to fetch the outcome of a hosted payment action by its access code and locale.
 */
namespace Sitecore.Commerce.Services.Payments
{
  public class GetPaymentServiceActionResultRequest : PaymentRequest
  {
    public string Locale { get; set; }

    public string PaymentAcceptResultAccessCode { get; set; }   
  }
}
