/*
 * Contact facet holding the sensitive values of a shop users, registered as GDPRConnectCommerceUserInfo.
 */
namespace Sitecore.Commerce.CustomModels.Facets.GDPR
{
  using System;
  using System.Collections.Generic;
  using Sitecore.XConnect;
  using Sitecore.XConnect.Schema;

  [Serializable]
  [DoNotIndex]
  public class GDPRCommerceUserList : Facet
  {
    public List<GDPRCommerceUser> Users { get; set; } = new List<GDPRCommerceUser>();
  }
}
