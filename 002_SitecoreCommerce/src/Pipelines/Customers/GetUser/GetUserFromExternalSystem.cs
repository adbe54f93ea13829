/*
 * Pipeline step reserved for retrieving a user from an external system; its Process does nothing,
 * so the arguments pass through unchanged.
 */
using Sitecore.Commerce.Services;

namespace Sitecore.Commerce.Pipelines.Customers.GetUser
{
    /// <summary>
    /// Defines the processor that retrieves a user from an external system.
    /// </summary>
    public class GetUserFromExternalSystem : PipelineProcessor<ServicePipelineArgs>
    {
        public override void Process(ServicePipelineArgs args)
        {
        }
    }
}
