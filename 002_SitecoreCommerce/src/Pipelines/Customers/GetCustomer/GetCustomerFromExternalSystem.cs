/*
 * Pipeline step reserved for getting the customer from an external system; its Process does
 * nothing, so the arguments pass through unchanged.
 */
using Sitecore.Commerce.Services;

namespace Sitecore.Commerce.Pipelines.Customers.GetCustomer
{
    /// <summary>
    /// Defines the class that gets the customer from an external system.
    /// </summary>
    public class GetCustomerFromExternalSystem : PipelineProcessor<ServicePipelineArgs>
    {
        public override void Process(ServicePipelineArgs args)
        {
        }
    }
}
