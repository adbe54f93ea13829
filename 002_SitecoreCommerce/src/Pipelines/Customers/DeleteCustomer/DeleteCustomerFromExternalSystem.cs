/*
 * Pipeline step reserved for deleting the customer in an external system; its Process does
 * nothing, so the arguments pass through unchanged.
 */
using Sitecore.Commerce.Services;

namespace Sitecore.Commerce.Pipelines.Customers.DeleteCustomer
{
    /// <summary>
    /// Defines the processor that deletes customer form an external system.
    /// </summary>
    public class DeleteCustomerFromExternalSystem : PipelineProcessor<ServicePipelineArgs>
    {
        public override void Process(ServicePipelineArgs args)
        {
        }
    }
}
