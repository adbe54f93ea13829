/*
 * Name, contact and address details shared by party records that carry an external Id.
 * ClearSensitiveValues blanks the personal fields in place. ToGDPRParty copies them into a
 * GDPRParty for use in the GDPR facet, with a fresh random Id and an MD5 hash computed from the
 * concatenated values.
 */
using System;
using Sitecore.Commerce.CustomModels.Facets.GDPR;
using Sitecore.Commerce.Utils;

namespace Sitecore.Commerce.Entities
{
    /// <summary>
    /// Defines a class which represents entity that both script and commerce objects are mapped to.
    /// </summary>
    [Serializable]
    public class Party : MappedEntity
    {
        /// <summary>
        /// Backing field for IsPrimary; the property reads and writes it with no other logic.
        /// </summary>
        bool _isPrimary;

        /// <summary>
        /// Gets or sets the partyId.
        /// </summary>
        /// <value>
        /// The Id of the party.
        /// </value>
        public string PartyId { get; set; }

        /// <summary>
        /// Gets or sets the first name associated with the party.
        /// </summary>
        /// <value>
        /// The first name.
        /// </value>
        public string FirstName { get; set; }

        /// <summary>
        /// Gets or sets the last name associated with the party.
        /// </summary>
        /// <value>
        /// The last name.
        /// </value>
        public string LastName { get; set; }

        /// <summary>
        /// Gets or sets the email associated with the party.
        /// </summary>
        /// <value>
        /// The email.
        /// </value>
        public string Email { get; set; }

        /// <summary>
        /// Gets or sets the company associated with the party.
        /// </summary>
        /// <value>
        /// The company.
        /// </value>
        public string Company { get; set; }

        /// <summary>
        /// Gets or sets the first address line.
        /// </summary>
        /// <value>
        /// The address line 1.
        /// </value>
        public string Address1 { get; set; }

        /// <summary>
        /// Gets or sets the second address line.
        /// </summary>
        /// <value>
        /// The address line 2.
        /// </value>
        public string Address2 { get; set; }

        /// <summary>
        /// Gets or sets the zip postal code.
        /// </summary>
        /// <value>
        /// The zip postal code.
        /// </value>
        public string ZipPostalCode { get; set; }

        /// <summary>
        /// Gets or sets the city.
        /// </summary>
        /// <value>
        /// The city.
        /// </value>
        public string City { get; set; }

        /// <summary>
        /// Gets or sets the state.
        /// </summary>
        /// <value>
        /// The state.
        /// </value>
        public string State { get; set; }

        /// <summary>
        /// Gets or sets the country.
        /// </summary>
        /// <value>
        /// The country.
        /// </value>
        public string Country { get; set; }

        /// <summary>
        /// Gets or sets the phone number.
        /// </summary>
        /// <value>
        /// The phone number.
        /// </value>
        public string PhoneNumber { get; set; }

        /// <summary>
        /// Gets or sets the facet.
        /// </summary>
        /// <value>
        /// The facet.
        /// </value>
        public Guid Facet { get; set; }

        /// <summary>
        /// Gets or sets a boolean indicating whether this Party entity is the primary party among all parties in a collection of parties (party collection).
        /// </summary>
        public bool IsPrimary
        {
            get { return _isPrimary; }
            set { _isPrimary = value; }
        }

        /// <summary>
        /// Clears the sensitive personal customer info from the party object.
        /// </summary>
        public virtual void ClearSensitiveValues()
        {
            // Each personal string becomes empty rather than null; PartyId, Facet, IsPrimary and
            // the external Id keep their values, so the record can still be matched.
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

        /// <summary>
        /// Transforms the Party to a GDPRParty
        /// </summary>
        /// <returns>Returns a GDPRParty that can be used in a GDPRImpactingSystem Facet.</returns>
        public virtual GDPRParty ToGDPRParty()
        {
            // Id is a new Guid on every call, so two conversions of the same party get different
            // Ids; only the hash stays the same for equal field values.
            var gdprParty = new GDPRParty
            {
                Id = Guid.NewGuid(),
                FirstName = this.FirstName,
                LastName = this.LastName,
                Email = this.Email,
                Company = this.Company,
                Address1 = this.Address1,
                Address2 = this.Address2,
                ZipPostalCode = this.ZipPostalCode,
                City = this.City,
                State = this.State,
                Country = this.Country,
                PhoneNumber = this.PhoneNumber
            };

            // The values are concatenated in the order written here, so changing any of them
            // changes the hash input; for example FirstName "A" and LastName "B" begin the input
            // as "AB".
            string databaseValue = this.FirstName + this.LastName + this.Email + this.Company + this.Address1 + this.Address2 + this.ZipPostalCode + this.City + this.State + this.Country + this.PhoneNumber;
            var generator = new MD5Generator();
            var hashValue = generator.ComputeHash(databaseValue);

            gdprParty.HashValue = hashValue;

            return gdprParty;
        }
    }
}
