/*
 * The request of CartServiceProvider.UpdateParties: the cart and the parties to act on.
 */
namespace Sitecore.Commerce.Services.Carts
{
    using System.Collections.Generic;
    using Sitecore.Commerce.Entities;
    using Sitecore.Commerce.Entities.Carts;
    using Sitecore.Diagnostics;

    public class UpdatePartiesRequest : CartRequestWithCart
    {
        public UpdatePartiesRequest(Cart cart, IEnumerable<Party> parties) : base(cart)
        {
            Assert.ArgumentNotNull(parties, "parties");
            this.Parties = parties;
        }

        public IEnumerable<Party> Parties { get; set; }
    }
}
