/*
 * Shared cart fields: user, customer and email values with matching Guid facets, shop, currency,
 * status and two cart parties. Clearing extra properties also clears both parties.
 */
namespace Sitecore.Commerce.CustomModels.Models
{
  using System;
  using Sitecore.XConnect.Schema;

  [Serializable]
  [DoNotIndex]
  public class CartBase : MappedEntity
  {
    public string UserId { get; set; }

    public Guid UserIdFacet { get; set; }

    public string CustomerId { get; set; }

    public Guid CustomerIdFacet { get; set; }

    public string Name { get; set; }

    public string ShopName { get; set; }

    public string CurrencyCode { get; set; }

    /// <summary>
    /// Nullable, so a lock state that was never set differs from false.
    /// </summary>
    public bool? IsLocked { get; set; }

    public string Status { get; set; }

    public string CartType { get; set; }

    public CartParty BuyerCustomerParty { get; set; }

    public CartParty AccountingCustomerParty { get; set; }

    public string LoyaltyCardID { get; set; }

    public string Email { get; set; }

    public Guid EmailFacet { get; set; }

    public override void RemoveAllProperties()
    {
      base.RemoveAllProperties();

      // Either party may be null; the helper then skips it.
      this.RemoveAllPropertiesFromEntity(this.AccountingCustomerParty);
      this.RemoveAllPropertiesFromEntity(this.BuyerCustomerParty);
    }
  }
}
