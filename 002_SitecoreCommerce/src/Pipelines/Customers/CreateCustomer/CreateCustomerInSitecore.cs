/*
 * Saves a new customer through the repository after three checks: the customer has a name, no
 * customer with that name is stored yet, and it lists at least one shop with every shop name
 * non-empty. A missing external Id only adds a warning and does not block the save. When a check
 * fails, a SystemMessage from the entity factory says why and the pipeline is aborted. On success
 * the saved customer is put on the result and later steps run.
 */
using System.Linq;
using Sitecore.Commerce.Data.Customers;
using Sitecore.Commerce.Entities;
using Sitecore.Commerce.Entities.Customers;
using Sitecore.Commerce.Pipelines.Customers.Common;
using Sitecore.Commerce.Services;
using Sitecore.Commerce.Services.Customers;
using Sitecore.Diagnostics;

namespace Sitecore.Commerce.Pipelines.Customers.CreateCustomer
{
    /// <summary>
    /// Defines the processor that saves a new customer to the database. The CommerceCustomer entity contains all the info
    /// that will be saved to the database, including name, email address, and shops.
    /// </summary>
    public class CreateCustomerInSitecore : CustomerPipelineProcessor
    {
        private readonly IEntityFactory entityFactory;

        public CreateCustomerInSitecore(ICustomerRepository customerRepository, IEntityFactory entityFactory) : base(customerRepository)
        {
            Assert.ArgumentNotNull(entityFactory, nameof(entityFactory));

            this.entityFactory = entityFactory;
        }

        /// <summary>
        /// Processes the specified arguments to save a new customer to the database.
        /// </summary>
        /// <param name="args">The arguments.</param>
        /// <exception cref="T:System.ArgumentException">Is thrown when the process method args is null.</exception>
        public override void Process(ServicePipelineArgs args)
        {
            Assert.ArgumentNotNull(args, nameof(args));

            var request = (CustomerRequestWithCustomer) args.Request;
            var result = (CustomerResultWithCart) args.Result;

            CommerceCustomer commerceCustomer = request.CommerceCustomer;
            var systemMessage = (SystemMessage) this.entityFactory.Create("SystemMessage");

            if (!string.IsNullOrEmpty(commerceCustomer.Name))
            {
                // Name is the lookup key here, so a second customer with the same name is refused.
                if (this.CustomerRepository.Get(commerceCustomer.Name) == null)
                {
                    // This warning is added before the shop check, so it stays on the result even
                    // when the save then fails.
                    if (string.IsNullOrEmpty(commerceCustomer.ExternalId))
                    {
                        systemMessage = (SystemMessage) this.entityFactory.Create("SystemMessage");
                        systemMessage.Message = "Customer created but external Id was not provided.";
                        result.SystemMessages.Add(systemMessage);
                    }

                    // Any() rejects an empty shop list and All() rejects a blank entry; for
                    // example shops {"main", ""} fail while {"main"} passes.
                    if (commerceCustomer.Shops.Any() && commerceCustomer.Shops.All(s => !string.IsNullOrEmpty(s)))
                    {
                        this.CustomerRepository.Create(commerceCustomer);
                        result.CommerceCustomer = commerceCustomer;
                        return;
                    }

                    systemMessage = (SystemMessage) this.entityFactory.Create("SystemMessage");
                    systemMessage.Message = "Customer could not be created. Shops are not valid.";
                    result.SystemMessages.Add(systemMessage);
                }
                else
                {
                    systemMessage = (SystemMessage) this.entityFactory.Create("SystemMessage");
                    systemMessage.Message = "Customer could not be created. It already exists.";
                    result.SystemMessages.Add(systemMessage);
                }
            }
            else
            {
                systemMessage = (SystemMessage) this.entityFactory.Create("SystemMessage");
                systemMessage.Message = "Customer could not be created. Name is not provided.";
                result.SystemMessages.Add(systemMessage);
            }

            // Every refusal branch falls through to here, so a failed create always ends the
            // pipeline.
            args.AbortPipeline();
        }
    }
}
