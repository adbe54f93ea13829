/*
 * Holds a party's contact and address details, with paired operations that blank the personal
 * fields and restore them from a GDPRParty. ClearSensitiveValues sets eleven personal string
 * fields to empty strings, and RehydrateSensitiveValues copies the same eleven back, so a newly
 * added field needs a line in both. Neither touches PartyId, Facet or IsPrimary.
 */
using Sitecore.Commerce.CustomModels.Facets.GDPR;

namespace Sitecore.Commerce.CustomModels.Models
{
  using System;
  using Sitecore.XConnect.Schema;

  [Serializable]
  [DoNotIndex]
  public class Party : MappedEntity
  {
    private bool _isPrimary;

    public string PartyId { get; set; }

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

    public Guid Facet { get; set; }

    public bool IsPrimary
    {
      get
      {
        return this._isPrimary;
      }

      set
      {
        this._isPrimary = value;
      }
    }

    public virtual void ClearSensitiveValues()
    {
      // Stores empty strings rather than null, so readers see blank values.
      this.FirstName = string.Empty;
      this.LastName = string.Empty;
      this.Email = string.Empty;
      this.Company = string.Empty;
      this.Address1 = string.Empty;
      this.Address2 = string.Empty;
      this.ZipPostalCode = string.Empty;
      this.City = string.Empty;
      this.State = string.Empty;
      this.Country = string.Empty;
      this.PhoneNumber = string.Empty;
    }

    public virtual void RehydrateSensitiveValues(GDPRParty gdprParty)
    {
      // A null source leaves every field as it is, including any blanks from an earlier clear.
      if (gdprParty != null)
      {
        this.FirstName = gdprParty.FirstName;
        this.LastName = gdprParty.LastName;
        this.Email = gdprParty.Email;
        this.Company = gdprParty.Company;
        this.Address1 = gdprParty.Address1;
        this.Address2 = gdprParty.Address2;
        this.ZipPostalCode = gdprParty.ZipPostalCode;
        this.City = gdprParty.City;
        this.State = gdprParty.State;
        this.Country = gdprParty.Country;
        this.PhoneNumber = gdprParty.PhoneNumber;
      }
    }
  }
}
