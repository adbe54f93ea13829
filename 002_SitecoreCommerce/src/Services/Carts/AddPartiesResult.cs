/*
 * The result of CartServiceProvider.AddParties: the cart and the parties that were acted on.
 */
namespace Sitecore.Commerce.Services.Carts
{
    using System.Collections.Generic;
    using System.Linq;
    using Sitecore.Commerce.Entities;
    using Sitecore.Commerce.Entities.Carts;

    public class AddPartiesResult : CartResult
    {
        public IEnumerable<Party> Parties { get; set; } = Enumerable.Empty<Party>();
    }
}
