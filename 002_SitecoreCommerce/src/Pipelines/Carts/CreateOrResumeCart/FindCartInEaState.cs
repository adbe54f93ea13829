/*
 * Looks up a user's stored carts for the request's shop and keeps those whose name and customer id
 * both equal the request's. The outcome goes into the request's "CartId" property, which
 * RunLoadCart reads to decide whether to load an existing cart.
 */
using System.Collections.Generic;
using System.Linq;
using Sitecore.Commerce.Data.Carts;
using Sitecore.Commerce.Entities.Carts;
using Sitecore.Commerce.Services.Carts;
using Sitecore.Diagnostics;

namespace Sitecore.Commerce.Pipelines.Carts.CreateOrResumeCart
{
    /// <summary>
    /// Pipeline to Search for carts in execution assignment state
    /// </summary>
    public class FindCartInEaState : PipelineProcessor<ServicePipelineArgs>
    {

        #region Fields

        private readonly ICartRepository repository;

        #endregion

        ///<summary>
        ///Initializes a new instance of the <see cref="FindCartInEaState" /> class.
        ///</summary>
        /// <param name="repository">The cart repository</param>
        public FindCartInEaState(ICartRepository repository)
        {
            Assert.ArgumentNotNull(repository, "repository");
            this.repository = repository;
        }

        /// <summary>
        /// Runs the Pipline step.
        /// </summary>
        /// <param name="args">The run-time arguments.</param>
        public override void Process(ServicePipelineArgs args)
        {
            Assert.ArgumentNotNull(args, "args");
            var request = (CreateOrResumeCartRequest) args.Request;
            Assert.ArgumentNotNull(request.Shop, "CreateOrResumeCartRequest.Shop");

            // Matching is exact on both fields; a null name or customer id in the request only
            // matches carts whose value is also null.
            List<CartBase> carts = repository.GetByUserName(request.UserId, request.Shop.Name)
                .Where(c => c.Name == request.Name && c.CustomerId == request.CustomerId).ToList();
            // Only a single match counts; no match or several matches both leave CartId null, so
            // no cart is loaded.
            if (carts.Count == 1)
            {
                args.Request.Properties["CartId"] = carts[0].ExternalId;
            }
            else
            {
                args.Request.Properties["CartId"] = null;
            }
        }
    }
}
