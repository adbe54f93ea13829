/*
 * The request of CartServiceProvider.RemovePaymentInfo: the cart and the payments to act on.
 */
namespace Sitecore.Commerce.Services.Carts
{
    using System.Collections.Generic;
    using Sitecore.Commerce.Entities.Carts;
    using Sitecore.Diagnostics;

    public class RemovePaymentInfoRequest : CartRequestWithCart
    {
        public RemovePaymentInfoRequest(Cart cart, IEnumerable<PaymentInfo> payments) : base(cart)
        {
            Assert.ArgumentNotNull(payments, "payments");
            this.Payments = payments;
        }

        public IEnumerable<PaymentInfo> Payments { get; set; }
    }
}
