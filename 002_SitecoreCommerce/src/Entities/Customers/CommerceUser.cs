/*
 * A shop user: user name, e-mail and names, a comment, whether it is disabled, when it was
 * created, and the shops and customers it belongs to. MoveSensitiveDataToContactFacet keeps the
 * user name, e-mail and names in the contact's GDPR user list and clears them here, as
 * ClearSensitiveValues does for a contact that has no facets.
 */
namespace Sitecore.Commerce.Entities.Customers
{
    using System;
    using System.Collections.Generic;
    using Sitecore.Commerce.Utils;

    [Serializable]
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

        public virtual void MoveSensitiveDataToContactFacet(GDPRUtility gdprUtility)
        {
            gdprUtility.AddGDPRCommerceUser(this);
            this.ClearSensitiveValues();
        }

        public virtual void ClearSensitiveValues()
        {
            this.UserName = string.Empty;
            this.Email = string.Empty;
            this.FirstName = string.Empty;
            this.LastName = string.Empty;
        }
    }
}
