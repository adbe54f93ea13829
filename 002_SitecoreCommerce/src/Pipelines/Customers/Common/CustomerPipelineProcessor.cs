/*
 * Base for customer pipeline steps. The constructor rejects a null repository and keeps it in
 * CustomerRepository, which derived steps use for their lookups, creates and deletes. The setter
 * is protected, so only derived classes can swap it.
 */
using Sitecore.Commerce.Data.Customers;
using Sitecore.Diagnostics;

namespace Sitecore.Commerce.Pipelines.Customers.Common
{
    /// <summary>
    /// Defines a pipeline processor that is inherited by pipeline blocks that customize <see cref="T:Sitecore.Commerce.Pipelines.Customers.Common.CustomerPipelineProcessor" />
    /// </summary>
    public abstract class CustomerPipelineProcessor : PipelineProcessor<ServicePipelineArgs>
    {
        protected CustomerPipelineProcessor(ICustomerRepository customerRepository)
        {
            Assert.ArgumentNotNull(customerRepository, nameof(customerRepository));
            this.CustomerRepository = customerRepository;
        }

        /// <summary>
        /// Gets the customer repository.
        /// </summary>
        public ICustomerRepository CustomerRepository { get; protected set; }
    }
}
