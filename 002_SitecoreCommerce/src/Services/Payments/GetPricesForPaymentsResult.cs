/*
 * A result that carries the payment prices, and the collection is null until a pipeline step
 * assigns one.
 */
namespace Sitecore.Commerce.Services.Payments
{
  using System.Collections.ObjectModel;
  using Entities.Payments;

  public class GetPricesForPaymentsResult : PaymentResult
  {
    [System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Usage", "CA2227:CollectionPropertiesShouldBeReadOnly")]
    public ReadOnlyCollection<PaymentPrice> PaymentPrices { get; set; }
  }
}
