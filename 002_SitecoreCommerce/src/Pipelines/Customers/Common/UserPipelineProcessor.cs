/*
 * Base for user pipeline steps; it refuses a null user repository and exposes it as
 * UserRepository, which only derived classes can replace through the protected setter.
 */
using Sitecore.Commerce.Data.Customers;
using Sitecore.Diagnostics;

namespace Sitecore.Commerce.Pipelines.Customers.Common
{
    public abstract class UserPipelineProcessor : PipelineProcessor<ServicePipelineArgs>
    {
        protected UserPipelineProcessor(IUserRepository userRepository)
        {
            Assert.ArgumentNotNull(userRepository, nameof(userRepository));

            this.UserRepository = userRepository;
        }

        /// <summary>
        /// Gets the user repository.
        /// </summary>
        public IUserRepository UserRepository { get; protected set; }
    }
}
