/*
 * The sensitive values of a party kept in the contact's GDPR party list, with the MD5 hash of
 * those values that Entities.Party.ToGDPRParty computes.
 */
namespace Sitecore.Commerce.CustomModels.Facets.GDPR
{
  using System;
  using Sitecore.XConnect.Schema;

  [Serializable]
  [DoNotIndex]
  public class GDPRParty
  {
    public Guid Id { get; set; }

    public string FirstName { get; set; }

    public string LastName { get; set; }

    public string Email { get; set; }

    public string Company { get; set; }

    public string Address1 { get; set; }

    public string Address2 { get; set; }

    public string ZipPostalCode { get; set; }

    public string City { get; set; }

    public string State { get; set; }

    public string Country { get; set; }

    public string PhoneNumber { get; set; }

    public string HashValue { get; set; }
  }
}
