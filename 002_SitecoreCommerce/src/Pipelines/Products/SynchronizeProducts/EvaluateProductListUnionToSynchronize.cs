/*
 * Builds the list of product IDs to synchronize and the list of IDs to delete. Missing lists count
 * as empty. Example: external {1, 2} and content store {2, 3} give ProductIds [1, 2, 3] and
 * ProductIdsToDelete [3].
 */
using System.Collections.Generic;
using System.Linq;

namespace Sitecore.Commerce.Pipelines.Products.SynchronizeProducts
{
  public class EvaluateProductListUnionToSynchronize : PipelineProcessor<ServicePipelineArgs>
  {
    public override void Process(ServicePipelineArgs args)
    {
      IEnumerable<string> other = (IEnumerable<string>)args.Request.Properties["SitecoreProductIds"] ?? Enumerable.Empty<string>();
      // The union holds every ID from either side exactly once.
      args.Request.Properties["ProductIds"] = (object) ((IEnumerable<string>)((IEnumerable<string>)args.Request.Properties["ExternalCommerceSystemProductIds"] ?? Enumerable.Empty<string>())).Union<string>(other).Distinct<string>().ToList<string>();
      // Only IDs known to the content store and absent externally are marked for deletion.
      args.Request.Properties["ProductIdsToDelete"] = (object) other.Except<string>((IEnumerable<string>)((IEnumerable<string>)args.Request.Properties["ExternalCommerceSystemProductIds"] ?? Enumerable.Empty<string>())).ToList<string>();
    }
  }
}
