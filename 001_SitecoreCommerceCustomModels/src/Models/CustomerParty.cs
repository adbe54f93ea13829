/*
 * Mapped entity for a customer party with an identifier, a name and a numeric party type.
 */
namespace Sitecore.Commerce.CustomModels.Models
{
  using System;
  using Sitecore.XConnect.Schema;

  [Serializable]
  [DoNotIndex]
  public class CustomerParty : MappedEntity
  {
    public string PartyID { get; set; }

    public string Name { get; set; }

    public int PartyType { get; set; }
  }
}
