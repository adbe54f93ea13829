/*
 * The request of CartServiceProvider.AddPaymentInfo: the cart and the payments to act on.
 */
namespace Sitecore.Commerce.Services.Carts
{
    using System.Collections.Generic;
    using Sitecore.Commerce.Entities.Carts;
    using Sitecore.Diagnostics;

    public class AddPaymentInfoRequest : CartRequestWithCart
    {
        public AddPaymentInfoRequest(Cart cart, IEnumerable<PaymentInfo> payments) : base(cart)
        {
            Assert.ArgumentNotNull(payments, "payments");
            this.Payments = payments;
        }

        public IEnumerable<PaymentInfo> Payments { get; set; }
    }
}
