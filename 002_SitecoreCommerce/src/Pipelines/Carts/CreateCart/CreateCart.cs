/*
 * Builds a new cart from a create-or-resume request: an empty cart entity comes from the injected
 * entity factory, is filled with the request's user, shop name, cart name and customer id, marked
 * in process and put on the result. The cart is not stored here.
 */
namespace Sitecore.Commerce.Pipelines.Carts.CreateCart
{
    using Sitecore.Commerce.Entities;
    using Sitecore.Commerce.Entities.Carts;
    using Sitecore.Commerce.Services.Carts;
    using Sitecore.Diagnostics;

    /// <summary>
    /// Define the pipleine processor to create a cart.
    /// </summary>
    public class CreateCart : PipelineProcessor<ServicePipelineArgs>
    {
        /// <summary>
        /// The entity factory.
        /// </summary>
        private readonly IEntityFactory entityFactory;

        /// <summary>
        /// Initializes a new instance of the <see cref="CreateCart"/> class.
        /// </summary>
        /// <param name="entityFactory">The entity factory.</param>
        public CreateCart(IEntityFactory entityFactory)
        {
            this.entityFactory = entityFactory;
        }

        /// <summary>
        /// Creates a cart in the EA.
        /// </summary>
        /// <param name="args">The arguments.</param>
        public override void Process(ServicePipelineArgs args)
        {
            var result = (CartResult)args.Result;

            var cart = this.entityFactory.Create<Cart>("Cart");
            var request = (CreateOrResumeCartRequest)args.Request;
            // A request without a shop stops here with an assertion failure, since the shop's name
            // is copied onto the cart.
            Assert.ArgumentNotNull(request.Shop, "CreateOrResumeCartRequest.Shop");
            
            cart.UserId = request.UserId;
            cart.ShopName = request.Shop.Name;
            cart.Name = request.Name;
            cart.CustomerId = request.CustomerId;
            // New carts start in process, the same status ChangeCartStatus sets on a resumed cart.
            cart.Status = CartStatus.InProcess;

            result.Cart = cart;
        }
    }
}
