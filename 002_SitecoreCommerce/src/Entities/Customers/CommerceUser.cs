/*
 * A shop user: user name, e-mail and names, a comment, whether it is disabled, when it was
 * created, and the shops and customers it belongs to.
 */
namespace Sitecore.Commerce.Entities.Customers
{
    using System;
    using System.Collections.Generic;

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
    }
}
