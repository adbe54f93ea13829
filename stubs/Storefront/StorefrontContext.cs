// Stand-in for the storefront that loads this library: its commerce context, the product that the
// current page shows and the inventory location of the visitor's shop, which the storefront sets.
namespace Storefront
{
  using Sitecore.Commerce.Multishop;

  public class StorefrontContext : CommerceContextBase
  {
    public string CurrentProductId { get; set; }

    public string CurrentInventoryLocation { get; set; }

    public override string ProductId => this.CurrentProductId;

    public override string InventoryLocation => this.CurrentInventoryLocation;
  }
}
