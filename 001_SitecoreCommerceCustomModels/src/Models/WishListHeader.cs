/*
 * Mapped entity naming a wish list by shop, name and customer, with a favourite flag.
 */
using System;
using Sitecore.XConnect.Schema;

namespace Sitecore.Commerce.CustomModels.Models
{
  [Serializable]
  [DoNotIndex]
  public class WishListHeader : MappedEntity
  {
    public string ShopName { get; set; }
    public string Name { get; set; }
    public string CustomerId { get; set; }
    public bool IsFavorite { get; set; }
  }
}
