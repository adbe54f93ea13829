/*
 * An empty base class that groups all payment requests under one type.
 */
namespace Sitecore.Commerce.Services.Payments
{
  public class PaymentRequest : ServiceProviderRequest
  {
  }
}
