/*
 * A request for the stock locations of one product in a shop, optionally for a customer; it
 * derives directly from ServiceProviderRequest.
 */
namespace Sitecore.Commerce.Services.Inventory
{
  using Sitecore.Diagnostics;

  public class GetProductStockLocationsRequest : ServiceProviderRequest
  {
    public GetProductStockLocationsRequest(string shopName, string productId, string customerId = null)
    {
      // Only null is rejected here, so an empty shop name or product id still passes, and
      // customerId may be null.
      Assert.IsNotNull(shopName, nameof(shopName));
      Assert.IsNotNull(productId, nameof(productId));

      this.ShopName = shopName;
      this.ProductId = productId;
      this.CustomerId = customerId;
    }

    [System.Obsolete("Use the base request Shop.Name method instead.")]
    public new string ShopName
    {
      get => base.GetShopName();
      set => base.SetShopName(value);
    }
    public string CustomerId { get; set; }
    public string ProductId { get; set; }
  }
}
