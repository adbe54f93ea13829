/*
 * A result that holds the payment methods found, and the list stays null until a pipeline step
 * assigns it.
 */
namespace Sitecore.Commerce.Services.Payments
{
  using System.Collections.ObjectModel;
  using Entities.Payments;

  public class GetPaymentMethodsResult : PaymentResult
  {
    [System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Usage", "CA2227:CollectionPropertiesShouldBeReadOnly")]
    public ReadOnlyCollection<PaymentMethod> PaymentMethods { get; set; }
  }
}
