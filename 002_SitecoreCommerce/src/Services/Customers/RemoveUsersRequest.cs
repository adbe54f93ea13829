/*
 * Asks to detach users, given by Id, from a commerce customer; the customer goes to the
 * CustomerRequestWithCustomer base.
 */
namespace Sitecore.Commerce.Services.Customers
{
    #region

    using System.Collections.Generic;
    using Sitecore.Commerce.Entities.Customers;
    using Sitecore.Diagnostics;

    #endregion

    /// <summary>Defines the remove users request.</summary>
    public class RemoveUsersRequest : CustomerRequestWithCustomer
    {
        /// <summary>Initializes a new instance of the <see cref="RemoveUsersRequest" /> class.</summary>
        /// <param name="commerceCustomer">The commerce customer.</param>
        /// <param name="userIds">The user ids.</param>
        public RemoveUsersRequest(CommerceCustomer commerceCustomer, List<string> userIds)
            : base(commerceCustomer)
        {
            // Only a null list is rejected; empty lists and empty or repeated Ids are accepted
            // here.
            Assert.ArgumentNotNull(userIds, nameof(userIds));
            // The caller's List is stored as is, behind an IReadOnlyCollection property.
            this.UserIds = userIds;
        }

        /// <summary>Gets or sets the user identifiers.</summary>
        /// <value>The user identifiers.</value>
        public IReadOnlyCollection<string> UserIds { get; set; }
    }
}
