/*
 * Removes a stored cart through the injected cart repository as one step of a delete pipeline,
 * acting only when no earlier step has marked the result as failed.
 */
using Sitecore.Commerce.Data.Carts;
using Sitecore.Commerce.Services.Carts;
using Sitecore.Diagnostics;

namespace Sitecore.Commerce.Pipelines.Carts.DeleteCart
{
    /// <summary>
    /// Pipeline to delete a cart
    /// </summary>
    public class DeleteCartFromEaState : PipelineProcessor<ServicePipelineArgs>
    {
        #region Fields

        /// <summary>
        /// Storage the cart is deleted from; set once in the constructor, which rejects null.
        /// </summary>
        private readonly ICartRepository repository;

        #endregion;

        ///<summary>
        ///Initializes a new instance of the <see cref="DeleteCartFromEaState" /> class.
        ///</summary>
        /// <param name="repository">The cart repository</param>
        public DeleteCartFromEaState(ICartRepository repository)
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

            // A failed result from an earlier step stops the delete, so a cart is not removed
            // after a failed check.
            if (!args.Result.Success)
            {
                return;
            }

            var request = (DeleteCartRequest) args.Request;
            var cart = request.Cart;

            this.repository.Delete(cart);
        }
    }
}
