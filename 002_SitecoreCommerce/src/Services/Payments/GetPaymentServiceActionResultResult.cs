/*
 * The result of a hosted payment action, carrying a card token and an authorization result as
 * strings.
 */
namespace Sitecore.Commerce.Services.Payments
{
  public class GetPaymentServiceActionResultResult : PaymentResult
  {
    public string CardToken { get; set; }

    public string AuthorizationResult { get; set; }
  }
}
