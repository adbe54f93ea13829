/*
 * A request for the payment methods that belong to one payment option, with an optional shop name.
 */
namespace Sitecore.Commerce.Services.Payments
{
  using Entities.Payments;
  using Sitecore.Diagnostics;

  public class GetPaymentMethodsRequest : PaymentRequest
  {
    public GetPaymentMethodsRequest(PaymentOption paymentOption, string shopName = null)
    {
      // Construction stops when the option is null, but the shop name may stay null.
      Assert.IsNotNull(paymentOption, "paymentMethod");

      this.PaymentOption = paymentOption;
      this.ShopName = shopName;
    }

    public PaymentOption PaymentOption { get; set; }

    [System.Obsolete("Use the base request Shop.Name method instead.")]
    public new string ShopName
    {
      get => this.GetShopName();
      set => this.SetShopName(value);
    }
  }
}
