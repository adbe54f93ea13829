/*
 * Asks to link a list of parties to a commerce customer; the customer goes to the
 * CustomerRequestWithCustomer base and the parties are kept here.
 */
namespace Sitecore.Commerce.Services.Customers
{
    #region

    using System.Collections.Generic;
    using Sitecore.Commerce.Entities.Customers;
    using Sitecore.Diagnostics;
    using Sitecore.Commerce.Entities;

    #endregion

    /// <summary>Defines the add parties for a Customer service request class.</summary>
    public class AddCustomerPartiesRequest : CustomerRequestWithCustomer
    {
        /// <summary>Initializes a new instance of the <see cref="AddCustomerPartiesRequest" /> class.</summary>
        /// <param name="commerceCustomer">The commerce customer repersenting the customer.</param>
        /// <param name="parties">The parties you want to associate with the customer.</param>
        public AddCustomerPartiesRequest(CommerceCustomer commerceCustomer, List<CustomerParty> parties)
            : base(commerceCustomer)
        {
            // A null list throws; an empty list passes.
            Assert.ArgumentNotNull(parties, nameof(parties));
            // The List is stored through an IReadOnlyCollection property, so readers of Parties
            // see the count and can enumerate but cannot add; the caller's list is not copied.
            this.Parties = parties;
        }

        /// <summary>Gets or sets the parties that the customer is associated with.</summary>
        /// <value>The collection of parties the customer has access to.</value>
        public IReadOnlyCollection<CustomerParty> Parties { get; set; }
    }
}
