/*
 * A shop user as captured for analytics: names, e-mail, the shops and customers it belongs to.
 */
namespace Sitecore.Commerce.CustomModels.Models
{
  using System;
  using System.Collections.Generic;
  using Sitecore.XConnect.Schema;

  [Serializable]
  [DoNotIndex]
  public class CommerceUser : MappedEntity
  {
    public string UserName { get; set; }

    public string Email { get; set; }

    public string FirstName { get; set; }

    public string LastName { get; set; }

    public string Comment { get; set; }

    public bool IsDisabled { get; set; }

    public DateTime CreationDate { get; set; }

    public List<string> Shops { get; set; } = new List<string>();

    public List<string> Customers { get; set; } = new List<string>();
  }
}
