/*
 * Asks to link customers, given by Id, to a commerce user, with the UserRequestWithUser base
 * handling the user; RemoveCustomersRequest has the same shape for the reverse.
 */
namespace Sitecore.Commerce.Services.Customers
{
    #region

    using Sitecore.Commerce.Entities.Customers;
    using Sitecore.Diagnostics;
    using System.Collections.Generic;

    #endregion

    /// <summary>Defines the add customers request.</summary>
    public class AddCustomersRequest : UserRequestWithUser
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="AddCustomersRequest" /> class.
        /// </summary>
        /// <param name="commerceUser">The commerce user.</param>
        /// <param name="customerIds">The list of the customer ids.</param>
        public AddCustomersRequest(CommerceUser commerceUser, List<string> customerIds)
            : base(commerceUser)
        {
            // Null throws; duplicate and empty Ids in the list pass unchecked.
            Assert.ArgumentNotNull(customerIds, nameof(customerIds));
            // Kept by reference and read through IReadOnlyCollection.
            this.CustomerIds = customerIds;
        }

        /// <summary>Gets or sets the customer identifiers.</summary>
        /// <value>The customer identifiers.</value>
        public IReadOnlyCollection<string> CustomerIds { get; set; }
    }
}
