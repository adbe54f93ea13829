/*
 * Removes the cart's lines that have the external line ids of the request's lines, when the
 * result is still successful.
 */
namespace Sitecore.Commerce.Pipelines.Carts.RemoveCartLines
{
    using System.Linq;
    using Sitecore.Commerce.Services.Carts;

    public class RemoveLinesFromCart : PipelineProcessor<ServicePipelineArgs>
    {
        public override void Process(ServicePipelineArgs args)
        {
            var request = (CartLinesRequest)args.Request;
            if (!args.Result.Success)
            {
                return;
            }

            var cart = request.Cart;
            var removedIds = request.Lines.Select(l => l.ExternalCartLineId).ToList();
            cart.Lines = cart.Lines.Where(line => !removedIds.Contains(line.ExternalCartLineId)).ToList();
            ((CartResult)args.Result).Cart = cart;
        }
    }
}
