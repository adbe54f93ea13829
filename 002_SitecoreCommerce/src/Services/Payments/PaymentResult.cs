/*
 * An empty base class that groups all payment results under one type.
 */
namespace Sitecore.Commerce.Services.Payments
{
  public class PaymentResult : ServiceProviderResult
  {
  }
}
