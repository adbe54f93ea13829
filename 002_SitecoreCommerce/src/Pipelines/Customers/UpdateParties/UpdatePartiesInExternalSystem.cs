/*
 * Pipeline step reserved for updating the customer's parties in an external system; its Process
 * does nothing, so the arguments pass through unchanged.
 */
using Sitecore.Commerce.Services;

namespace Sitecore.Commerce.Pipelines.Customers.UpdateParties
{
    /// <summary>
    /// Defines the processor that updates the customer's parties in an external system.
    /// </summary>
    public class UpdatePartiesInExternalSystem : PipelineProcessor<ServicePipelineArgs>
    {
        public override void Process(ServicePipelineArgs args)
        {
        }
    }
}
