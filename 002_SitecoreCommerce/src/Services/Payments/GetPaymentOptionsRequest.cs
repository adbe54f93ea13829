/*
 * A request for the payment options a shop offers, optionally for one cart.
 */
namespace Sitecore.Commerce.Services.Payments
{
  using Entities.Carts;
  using Sitecore.Diagnostics;

  public class GetPaymentOptionsRequest : PaymentRequest
  {
    public GetPaymentOptionsRequest(string shopName, Cart cart = null)
    {
      // A null or empty shop name is rejected here, but the cart may be null.
      Assert.ArgumentNotNullOrEmpty(shopName, nameof(shopName));   
      this.ShopName = shopName;
      this.Cart = cart;
    }

    [System.Obsolete("Use the base request Shop.Name method instead.")]
    public new string ShopName
    {
      get => base.GetShopName();
      set => base.SetShopName(value);
    }

    public Cart Cart { get; set; }
  }
}
