/*
 * How a cart's lines are shipped, as captured for analytics: the party shipped to, the method and provider, and the lines it covers.
 */
namespace Sitecore.Commerce.CustomModels.Models
{
  using System;
  using System.Collections.Generic;
  using Sitecore.XConnect.Schema;

  [Serializable]
  [DoNotIndex]
  public class ShippingInfo : MappedEntity
  {
    public string PartyID { get; set; }

    public string ShippingMethodID { get; set; }

    public string ShippingProviderID { get; set; }

    public List<string> LineIDs { get; set; } = new List<string>();
  }
}
