/*
 * Removes a stored customer, found by the name on the request, as one step of a service pipeline.
 * The inherited repository does the lookup and the delete, and the entity factory supplies the
 * SystemMessage that explains a refusal. On success the rest of the pipeline runs with the request
 * now holding the stored customer. On either failure the step records a message and stops the
 * pipeline.
 */
using System.Diagnostics.CodeAnalysis;
using Sitecore.Commerce.Data.Customers;
using Sitecore.Commerce.Entities;
using Sitecore.Commerce.Entities.Customers;
using Sitecore.Commerce.Pipelines.Customers.Common;
using Sitecore.Commerce.Services;
using Sitecore.Commerce.Services.Customers;
using Sitecore.Diagnostics;

namespace Sitecore.Commerce.Pipelines.Customers.DeleteCustomer
{
    /// <summary>
    /// Defines the processor that deletes a customer from the database.
    /// </summary>
    public class DeleteCustomerFromSitecore : CustomerPipelineProcessor
    {
        private readonly IEntityFactory entityFactory;

        public DeleteCustomerFromSitecore(ICustomerRepository customerRepository, IEntityFactory entityFactory) : base(customerRepository)
        {
            Assert.ArgumentNotNull(entityFactory, nameof(entityFactory));

            this.entityFactory = entityFactory;
        }

        /// <summary>
        /// Processes the specified arguments and deletes the customer with the provided name from the database.
        /// </summary>
        /// <param name="args">The arguments.</param>
        ///   <exception cref="T:System.ArgumentException">Is thrown when the process method args is null.</exception>
        public override void Process(ServicePipelineArgs args)
        {
            Assert.ArgumentNotNull(args, nameof(args));

            var request = (CustomerRequestWithCustomer) args.Request;
            ServiceProviderResult result = args.Result;
            // Created up front because both failure branches fill in and add this same message; it
            // is unused when the delete succeeds.
            var systemMessage = (SystemMessage) this.entityFactory.Create("SystemMessage");

            if (!string.IsNullOrEmpty(request.CommerceCustomer.Name))
            {
                var customer = this.CustomerRepository.Get(request.CommerceCustomer.Name);
                if (customer != null)
                {
                    // Swapping in the stored record lets later steps see what the repository holds
                    // rather than the object the caller sent.
                    request.CommerceCustomer = customer;
                    this.CustomerRepository.Delete(customer);
                    return;
                }

                systemMessage.Message = "Customer could not be deleted. It does not exist.";
                result.SystemMessages.Add(systemMessage);
            }
            else
            {
                systemMessage.Message = "Customer could not be deleted. Name is not provided.";
                result.SystemMessages.Add(systemMessage);
            }

            // Reached only by the two failure branches; the success path returns early so that
            // later steps still run.
            args.AbortPipeline();
        }
    }
}
