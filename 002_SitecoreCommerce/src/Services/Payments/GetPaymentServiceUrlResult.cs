/*
 * A result that carries the hosted payment page address as a plain string rather than as a Uri.
 */
namespace Sitecore.Commerce.Services.Payments
{
  public class GetPaymentServiceUrlResult : PaymentResult
  {
    [System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Design", "CA1056:UriPropertiesShouldNotBeStrings", Justification = "By design.")]
    public string Url { get; set; }
  }
}
