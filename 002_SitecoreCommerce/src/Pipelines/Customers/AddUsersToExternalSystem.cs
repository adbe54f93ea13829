/*
 * A pipeline step whose Process leaves the request and the result as they were.
 */
using Sitecore.Commerce.Services.Customers;

namespace Sitecore.Commerce.Pipelines.Customers
{
    public class AddUsersToExternalSystem : PipelineProcessor<ServicePipelineArgs>
    {
        public override void Process(ServicePipelineArgs args)
        {
        }
    }
}
