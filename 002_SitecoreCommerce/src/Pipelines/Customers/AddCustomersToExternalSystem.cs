/*
 * A pipeline step whose Process leaves the request and the result exactly as it received them.
 */
using Sitecore.Commerce.Services.Customers;

namespace Sitecore.Commerce.Pipelines.Customers
{
    public class AddCustomersToExternalSystem : PipelineProcessor<ServicePipelineArgs>
    {
        public override void Process(ServicePipelineArgs args)
        {
        }
    }
}
