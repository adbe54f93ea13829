/*
 * Lists the shop's carts from the cart repository that pass every filter of the request: each
 * non-empty list of user ids, customer ids, names or statuses must hold the cart's value, and the
 * lock state and query must match when they are set.
 */
namespace Sitecore.Commerce.Pipelines.Carts.GetCarts
{
    using System.Collections.Generic;
    using System.Linq;
    using Sitecore.Commerce.Data.Carts;
    using Sitecore.Commerce.Services.Carts;
    using Sitecore.Diagnostics;

    public class GetCartsFromEaState : PipelineProcessor<ServicePipelineArgs>
    {
        private readonly ICartRepository repository;

        public GetCartsFromEaState(ICartRepository repository)
        {
            Assert.ArgumentNotNull(repository, "repository");
            this.repository = repository;
        }

        public override void Process(ServicePipelineArgs args)
        {
            Assert.ArgumentNotNull(args, "args");
            var request = (GetCartsRequest)args.Request;
            Assert.ArgumentNotNull(request.Shop, "GetCartsRequest.Shop");
            var carts = this.repository.GetAll(request.Shop.Name)
                .Where(c => Matches(request.UserIds, c.UserId) && Matches(request.CustomerIds, c.CustomerId)
                    && Matches(request.Names, c.Name) && Matches(request.Statuses, c.Status)
                    && (request.IsLocked == null || (c.IsLocked ?? false) == request.IsLocked));
            if (request.Query != null)
            {
                carts = carts.Where(request.Query.Compile());
            }

            ((GetCartsResult)args.Result).Carts = carts.ToList();
        }

        private static bool Matches(IEnumerable<string> filter, string value)
        {
            return filter == null || !filter.Any() || filter.Contains(value);
        }
    }
}
