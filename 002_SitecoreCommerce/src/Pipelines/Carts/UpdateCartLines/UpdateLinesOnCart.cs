/*
 * Replaces the cart's lines that have the external line ids of the request's lines with those
 * lines, when the result is still successful; request lines with no match are ignored.
 */
namespace Sitecore.Commerce.Pipelines.Carts.UpdateCartLines
{
    using System.Linq;
    using Sitecore.Commerce.Services.Carts;

    public class UpdateLinesOnCart : PipelineProcessor<ServicePipelineArgs>
    {
        public override void Process(ServicePipelineArgs args)
        {
            var request = (CartLinesRequest)args.Request;
            if (!args.Result.Success)
            {
                return;
            }

            var cart = request.Cart;
            cart.Lines = cart.Lines.Select(line => request.Lines.FirstOrDefault(l => l.ExternalCartLineId == line.ExternalCartLineId) ?? line).ToList();
            ((CartResult)args.Result).Cart = cart;
        }
    }
}
