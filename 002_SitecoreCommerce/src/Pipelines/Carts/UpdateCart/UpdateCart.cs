/*
 * Applies the changes in an update request to the request's cart in place and puts that same cart
 * on the result, skipping all work when an earlier step failed. Extra fields can be handled by
 * overriding UpdateAdditionalProperties, which runs after the built-in fields.
 */
using Sitecore.Commerce.Entities.Carts;
using Sitecore.Commerce.Services.Carts;
using Sitecore.Diagnostics;

namespace Sitecore.Commerce.Pipelines.Carts.UpdateCart
{
    /// <summary>
    /// Update specified parts of an existing cart
    /// </summary>
    public class UpdateCart : PipelineProcessor<ServicePipelineArgs>
    {
        /// <summary>
        /// Updates the provided cart with values passed as the new 'cart' data during the call to CartManager.UpdateCart.
        /// </summary>
        /// <param name="args">The arguments.</param>
        public override void Process(ServicePipelineArgs args)
        {
            Assert.ArgumentNotNull(args, "args");

            if (!args.Result.Success)
            {
                return;
            }

            var request = (UpdateCartRequest) args.Request;
            var result = (CartResult) args.Result;
            var changes = request.Changes;

            result.Cart = request.Cart;

            // The four text fields are changed only when the change supplies a value; null means
            // keep the current one.
            if (changes.CustomerId != null)
            {
                result.Cart.CustomerId = changes.CustomerId;
            }

            if (changes.Name != null)
            {
                result.Cart.Name = changes.Name;
            }

            if (changes.ShopName != null)
            {
                result.Cart.ShopName = changes.ShopName;
            }

            if (changes.UserId != null)
            {
                result.Cart.UserId = changes.UserId;
            }

            // Unlike the text fields, both parties are always copied, so a null in the changes
            // clears that party on the cart.
            result.Cart.AccountingCustomerParty = changes.AccountingCustomerParty;
            result.Cart.BuyerCustomerParty = changes.BuyerCustomerParty;
            this.UpdateAdditionalProperties(result.Cart, changes);
        }

        /// <summary>
        /// Processes the additional properties. This method can be overridden to add more custom functionality.
        /// </summary>
        /// <param name="currentCart">The current cart.</param>
        /// <param name="changes">The changes.</param>
        protected virtual void UpdateAdditionalProperties(Cart currentCart, CartBase changes)
        {
        }
    }
}
