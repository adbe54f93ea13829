/*
 * Asks to link users, given by Id, to a commerce customer, mirroring RemoveUsersRequest; the
 * CustomerRequestWithCustomer base keeps the customer.
 */
namespace Sitecore.Commerce.Services.Customers
{
    #region

    using System.Collections.Generic;
    using Sitecore.Commerce.Entities.Customers;
    using Sitecore.Diagnostics;

    #endregion

    /// <summary>Defines the add users request.</summary>
    public class AddUsersRequest : CustomerRequestWithCustomer
    {
        /// <summary>Initializes a new instance of the <see cref="AddUsersRequest" /> class.</summary>
        /// <param name="commerceCustomer">The commerce customer.</param>
        /// <param name="userIds">The user ids.</param>
        public AddUsersRequest(CommerceCustomer commerceCustomer, List<string> userIds)
            : base(commerceCustomer)
        {
            // A null list throws; the list's content, such as empty or repeated Ids, is not
            // checked.
            Assert.ArgumentNotNull(userIds, nameof(userIds));
            // Stored by reference, so later changes to the caller's List show through UserIds.
            this.UserIds = userIds;
        }

        /// <summary>Gets or sets the user identifiers.</summary>
        /// <value>The user identifiers.</value>
        public IReadOnlyCollection<string> UserIds { get; set; }
    }
}
