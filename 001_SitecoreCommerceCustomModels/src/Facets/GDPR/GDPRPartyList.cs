/*
 * Contact facet holding the sensitive values of parties, registered as GDPRConnectPartyListInfo.
 * AddParty keeps a party's values once: a party whose hash is already in the list gets the Id of
 * the kept entry. GetParty gives the entry with an Id, or null.
 */
namespace Sitecore.Commerce.CustomModels.Facets.GDPR
{
  using System;
  using System.Collections.Generic;
  using System.Linq;
  using Sitecore.Commerce.Entities;
  using Sitecore.XConnect;
  using Sitecore.XConnect.Schema;

  [Serializable]
  [DoNotIndex]
  public class GDPRPartyList : Facet
  {
    public List<GDPRParty> Parties { get; set; } = new List<GDPRParty>();

    public Guid AddParty(Party party)
    {
      var gdprParty = party.ToGDPRParty();
      var kept = this.Parties.FirstOrDefault(p => p.HashValue == gdprParty.HashValue);
      if (kept != null)
      {
        return kept.Id;
      }

      this.Parties.Add(gdprParty);
      return gdprParty.Id;
    }

    public GDPRParty GetParty(Guid id)
    {
      return this.Parties.FirstOrDefault(p => p.Id == id);
    }
  }
}
