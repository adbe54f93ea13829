/*
 * A request for prices tied to a set of payment lookups within one cart and shop.
 */
namespace Sitecore.Commerce.Services.Payments
{
  using System.Collections.Generic;
  using Entities.Carts;
  using Entities.Payments;
  using Sitecore.Diagnostics;

  public class GetPricesForPaymentsRequest : PaymentRequest
  {
    public GetPricesForPaymentsRequest(string shopName, IEnumerable<PaymentLookup> paymentLookup, Cart cart)
    {
      // All three arguments must be non-null, but an empty shop name or an empty lookup sequence
      // still passes.
      Assert.ArgumentNotNull(shopName, nameof(shopName));
      Assert.ArgumentNotNull(paymentLookup, nameof(paymentLookup));
      Assert.ArgumentNotNull(cart, nameof(cart));
      this.ShopName = shopName;
      this.PaymentLookup = paymentLookup;
      this.Cart = cart;
    }

    [System.Obsolete("Use the base request Shop.Name method instead.")]
    public new string ShopName
    {
      get => base.GetShopName();
      set => base.SetShopName(value);
    }

    /// <summary>
    /// The sequence is stored as given, so a lazy query passed in is evaluated again each time it
    /// is enumerated.
    /// </summary>
    public IEnumerable<PaymentLookup> PaymentLookup { get; set; }

    public Cart Cart { get; set; }
  }
}
