/*
 * Contact facet holding the sensitive values of shop users, registered as GDPRConnectCommerceUserInfo.
 * AddUser keeps a copy of the values under a new Id and returns it.
 */
namespace Sitecore.Commerce.CustomModels.Facets.GDPR
{
  using System;
  using System.Collections.Generic;
  using Sitecore.Commerce.Entities.Customers;
  using Sitecore.XConnect;
  using Sitecore.XConnect.Schema;

  [Serializable]
  [DoNotIndex]
  public class GDPRCommerceUserList : Facet
  {
    public List<GDPRCommerceUser> Users { get; set; } = new List<GDPRCommerceUser>();

    public Guid AddUser(CommerceUser user)
    {
      var entry = new GDPRCommerceUser { Id = Guid.NewGuid(), UserName = user.UserName, Email = user.Email, FirstName = user.FirstName, LastName = user.LastName };
      this.Users.Add(entry);
      return entry.Id;
    }
  }
}
