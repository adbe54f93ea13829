/*
 * Asks to add payment details to a commerce customer; the CustomerRequestWithCustomer base handles
 * the customer and the payment list is kept here.
 */
namespace Sitecore.Commerce.Services.Customers
{
    #region

    using System.Collections.Generic;
    using Sitecore.Commerce.Entities.Customers;
    using Sitecore.Diagnostics;

    #endregion

    /// <summary>Defines the add party payment info request.</summary>
    public class AddCustomerPaymentInfoRequest : CustomerRequestWithCustomer
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="AddCustomerPaymentInfoRequest" /> class.
        /// </summary>
        /// <param name="commerceCustomer">The customer.</param>
        /// <param name="paymentInfo">The payment information list.</param>
        public AddCustomerPaymentInfoRequest(CommerceCustomer commerceCustomer, List<CustomerPaymentInfo> paymentInfo)
            : base(commerceCustomer)
        {
            // Null throws; an empty list is allowed.
            Assert.ArgumentNotNull(paymentInfo, nameof(paymentInfo));
            // The caller's List is stored as is and exposed read-only as Payments, so later
            // changes to that list show through.
            this.Payments = paymentInfo;
        }

        /// <summary>Gets or sets the payments.</summary>
        /// <value>The payment information to be added to the Party object.</value>
        public IReadOnlyCollection<CustomerPaymentInfo> Payments { get; set; }
    }
}
