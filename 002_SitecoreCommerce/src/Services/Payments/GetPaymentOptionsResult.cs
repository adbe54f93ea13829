/*
 * A result that carries the payment options, and the setter stays public so a pipeline step can
 * assign the whole collection.
 */
namespace Sitecore.Commerce.Services.Payments
{
  using System.Collections.ObjectModel;
  using Entities.Payments;

  public class GetPaymentOptionsResult : PaymentResult
  {
    [System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Usage", "CA2227:CollectionPropertiesShouldBeReadOnly")]
    public ReadOnlyCollection<PaymentOption> PaymentOptions { get; set; }
  }
}
