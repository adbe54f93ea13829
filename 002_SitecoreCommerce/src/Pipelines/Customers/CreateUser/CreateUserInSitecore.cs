/*
 * Creates the Sitecore user for a CreateUserRequest unless a user with that name already exists,
 * in which case the pipeline is aborted. A missing UserId property only adds a warning. CreateUser
 * either saves a user already placed on the result by an earlier step or builds one from the
 * request. It then reads the stored user back so the result holds the repository's version.
 */
using System;
using System.Collections.Generic;
using Sitecore.Commerce.Entities;
using Sitecore.Commerce.Entities.Customers;
using Sitecore.Commerce.Pipelines.Customers.Common;
using Sitecore.Commerce.Services;
using Sitecore.Commerce.Services.Customers;
using Sitecore.Diagnostics;
using Sitecore.SecurityModel;

namespace Sitecore.Commerce.Pipelines.Customers.CreateUser
{
    /// <summary>
    /// Defines the class that creates the user in Sitecore.
    /// </summary>
    public class CreateUserInSitecore : UserPipelineProcessor
    {
        private readonly IEntityFactory entityFactory;

        public CreateUserInSitecore(Data.Customers.IUserRepository userRepository, IEntityFactory entityFactory) : base(userRepository)
        {
            Assert.ArgumentNotNull(entityFactory, nameof(entityFactory));

            this.entityFactory = entityFactory;
        }

        /// <inheritdoc />
        public override void Process(ServicePipelineArgs args)
        {
            var request = (CreateUserRequest)args.Request;
            var result = (CreateUserResult)args.Result;

            // An existing user aborts without adding any SystemMessage, so callers see only the
            // aborted pipeline.
            if (this.UserExists(request))
            {
                args.AbortPipeline();
                return;
            }

            var systemMessage = (SystemMessage)this.entityFactory.Create("SystemMessage");
            if (!request.Properties.ContainsProperty("UserId"))
            {
                systemMessage.Message = "User created but external Id was not provided.";
                result.SystemMessages.Add(systemMessage);
            }

            this.CreateUser(request, result);
        }

        /// <summary>
        /// Determines whether the specified user exists.
        /// </summary>
        /// <param name="request">The request.</param>
        /// <returns>true or false</returns>
        protected virtual bool UserExists(CreateUserRequest request)
        {
            return UserRepository.Get(request.UserName) != null;
        }

        /// <summary>
        /// Creates the specified user.
        /// </summary>
        /// <param name="request">The request.</param>
        /// <param name="result">The result.</param>
        protected virtual void CreateUser(CreateUserRequest request, CreateUserResult result)
        {
            CommerceUser commerceUser = result.CommerceUser;
            // A user is built from the request only when no earlier step has prepared one, and
            // only then is a shop required.
            if (commerceUser == null)
            {
                Assert.ArgumentNotNull(request.Shop, "CreateUserRequest.Shop");

                commerceUser = entityFactory.Create<CommerceUser>("CommerceUser");
                // The UserId property becomes the external Id; when it is absent the external Id
                // stays null, which matches the warning added in Process.
                commerceUser.ExternalId = (request.Properties != null && request.Properties["UserId"] != null) ? request.Properties["UserId"].ToString() : null;
                commerceUser.UserName = request.UserName;
                commerceUser.Email = request.Email;
                commerceUser.Shops = new List<string> { request.Shop.Name };
                commerceUser.CreationDate = DateTime.UtcNow;
            }

            UserRepository.Create(commerceUser, request.Password);
            // Reading back by user name makes the result hold what the repository stored rather
            // than the object passed to Create.
            result.CommerceUser = UserRepository.Get(request.UserName);
        }
    }
}
