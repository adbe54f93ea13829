/*
 * A customer as captured for analytics: its name, shops, users, parties and payment methods.
 */
namespace Sitecore.Commerce.CustomModels.Models
{
  using System;
  using System.Collections.Generic;
  using Sitecore.XConnect.Schema;

  [Serializable]
  [DoNotIndex]
  public class CommerceCustomer : MappedEntity
  {
    public string Name { get; set; }

    public bool IsDisabled { get; set; }

    public List<string> Shops { get; set; } = new List<string>();

    public List<string> Users { get; set; } = new List<string>();

    public List<CustomerParty> Parties { get; set; } = new List<CustomerParty>();

    public List<CustomerPaymentInfo> Payments { get; set; } = new List<CustomerPaymentInfo>();
  }
}
