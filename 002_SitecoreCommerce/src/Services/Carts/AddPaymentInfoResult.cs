/*
 * The result of CartServiceProvider.AddPaymentInfo: the cart and the payments that were acted on.
 */
namespace Sitecore.Commerce.Services.Carts
{
    using System.Collections.Generic;
    using System.Linq;
    using Sitecore.Commerce.Entities.Carts;

    public class AddPaymentInfoResult : CartResult
    {
        public IEnumerable<PaymentInfo> Payments { get; set; } = Enumerable.Empty<PaymentInfo>();
    }
}
