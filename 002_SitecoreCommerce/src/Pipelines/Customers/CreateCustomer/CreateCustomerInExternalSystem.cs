using Sitecore.Commerce.Services;

namespace Sitecore.Commerce.Pipelines.Customers.CreateCustomer
{
    /// <summary>
    /// Defines the class that creates the customer in an external system.
    /// </summary>
    public class CreateCustomerInExternalSystem : PipelineProcessor<ServicePipelineArgs>
    {
        /// <inheritdoc />
        public override void Process(ServicePipelineArgs args)
        {
        }
    }
}
