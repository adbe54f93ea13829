/*
 * Contact facet holding sensitive strings under random Guid keys, registered as
 * GDPRConnectStringListInfo. AddValue stores a value and returns its key; GetValue gives the
 * value of a key, or null for an unknown key.
 */
namespace Sitecore.Commerce.CustomModels.Facets.GDPR
{
  using System;
  using System.Collections.Generic;
  using System.Linq;
  using Sitecore.XConnect;
  using Sitecore.XConnect.Schema;

  [Serializable]
  [DoNotIndex]
  public class GDPRStringList : Facet
  {
    public List<GDPRString> Values { get; set; } = new List<GDPRString>();

    public Guid AddValue(string value)
    {
      var gdprString = new GDPRString { Id = Guid.NewGuid(), Value = value };
      this.Values.Add(gdprString);
      return gdprString.Id;
    }

    public string GetValue(Guid id)
    {
      return this.Values.FirstOrDefault(v => v.Id == id)?.Value;
    }
  }
}
