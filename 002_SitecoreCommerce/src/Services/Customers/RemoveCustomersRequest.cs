/*
 * Asks to detach customers, given by Id, from a commerce user; the user goes to the
 * UserRequestWithUser base, and RemoveCustomersResult carries CustomerIds of the same type.
 */
namespace Sitecore.Commerce.Services.Customers
{
    #region

    using Sitecore.Commerce.Entities.Customers;
    using Sitecore.Diagnostics;
    using System.Collections.Generic;

    #endregion

    /// <summary>Defines the remove customers request.</summary>
    public class RemoveCustomersRequest : UserRequestWithUser
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="RemoveCustomersRequest" /> class.
        /// </summary>
        /// <param name="commerceUser">The commerce user.</param>
        /// <param name="customerIds">The customer ids.</param>
        public RemoveCustomersRequest(CommerceUser commerceUser, List<string> customerIds)
            : base(commerceUser)
        {
            // A null Id list throws; empty lists and duplicate or empty Ids are not checked.
            Assert.ArgumentNotNull(customerIds, nameof(customerIds));
            // The List is kept by reference and exposed through IReadOnlyCollection.
            this.CustomerIds = customerIds;
        }

        /// <summary>Gets or sets the customer identifiers.</summary>
        /// <value>The customer identifiers.</value>
        public IReadOnlyCollection<string> CustomerIds { get; set; }
    }
}
