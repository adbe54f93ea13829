/*
 * Mirrors the add-payment request, naming a commerce customer and the payment details to take off
 * it, with the same null check and read-only exposure.
 */
namespace Sitecore.Commerce.Services.Customers
{
    #region

    using System.Collections.Generic;
    using Sitecore.Commerce.Entities.Customers;
    using Sitecore.Diagnostics;

    #endregion

    /// <summary>Defines the remove customer payment info request.</summary>
    public class RemoveCustomerPaymentInfoRequest : CustomerRequestWithCustomer
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="RemoveCustomerPaymentInfoRequest" /> class.
        /// </summary>
        /// <param name="commerceCustomer">The customer.</param>
        /// <param name="paymentInfo">The payment information list.</param>
        public RemoveCustomerPaymentInfoRequest(CommerceCustomer commerceCustomer, List<CustomerPaymentInfo> paymentInfo)
            : base(commerceCustomer)
        {
            // Only null is rejected; an empty payment list gets through.
            Assert.ArgumentNotNull(paymentInfo, nameof(paymentInfo));
            // Stored without copying; Payments is typed IReadOnlyCollection, but its setter stays
            // public, so the whole list can be replaced later.
            this.Payments = paymentInfo;
        }

        /// <summary>Gets or sets the payments.</summary>
        /// <value>The payment information to be removed to the Party object.</value>
        public IReadOnlyCollection<CustomerPaymentInfo> Payments { get; set; }
    }
}
