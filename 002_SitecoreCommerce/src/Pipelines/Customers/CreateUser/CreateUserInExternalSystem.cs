/*
 * Pipeline step reserved for creating the user in an external system; it takes an entity factory
 * in its constructor, and Process leaves the arguments unchanged.
 */
using Sitecore.Commerce.Entities;
using Sitecore.Commerce.Entities.Customers;
using Sitecore.Commerce.Services;

namespace Sitecore.Commerce.Pipelines.Customers.CreateUser
{
    /// <summary>
    /// Defines the class that creates a user in an external system.
    /// </summary>
    public class CreateUserInExternalSystem : PipelineProcessor<ServicePipelineArgs>
    {
        public CreateUserInExternalSystem(IEntityFactory entityFactory)
        {
        }

        public override void Process(ServicePipelineArgs args)
        {
        }
    }
}
