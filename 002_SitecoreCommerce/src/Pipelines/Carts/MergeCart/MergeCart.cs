/*
 * Merges the lines of one cart into another in memory: each source line that has a product gets a
 * new line id following the highest id in the target cart and is then appended to the target. Ids
 * come from GetIncrementedString, which adds one to the digits inside the string itself. The
 * target cart is put on the result but not saved; any saving is left to later steps.
 */
using System;
using System.Linq;
using System.Text;
using Sitecore.Commerce.Entities.Carts;
using Sitecore.Commerce.Services.Carts;
using Sitecore.Diagnostics;

namespace Sitecore.Commerce.Pipelines.Carts.MergeCart
{
    /// <summary>
    /// Merges the items in an existing 'cartToMerge' (identified via the .FromCart.ExternalId field of the provided 'request')
    /// into an existing cart (identified via the .ToCart.ExternalId field of the provided 'request')
    /// </summary>
    /// <seealso cref="Sitecore.Commerce.Services.Carts.MergeCartRequest"/>
    /// <seealso cref="Sitecore.Commerce.Services.Carts.CartResult"/>
    public class MergeCart : PipelineProcessor<ServicePipelineArgs>
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="MergeCart"/> class.
        /// </summary>
        /// <param name="cartServiceProvider">The cart service provider.</param>
        public MergeCart(CartServiceProvider cartServiceProvider)
        {
            Assert.IsNotNull(cartServiceProvider, nameof(cartServiceProvider));

            this.CartServiceProvider = cartServiceProvider;
        }

        /// <summary>
        /// Gets the Cart Service Provider.
        /// </summary>
        /// <value>
        /// The Cart Service Provider.
        /// </value>
        public CartServiceProvider CartServiceProvider
        {
            get; protected set;
        }

        /// <summary>
        /// Merges the items in an existing 'cartToMerge' (identified via the .FromCart.ExternalId field of the provided 'request')
        /// into an existing cart (identified via the .ToCart.ExternalId field of the provided 'request')
        /// </summary>
        /// <param name="args">The arguments.</param>
        public override void Process(ServicePipelineArgs args)
        {
            Assert.ArgumentNotNull(args, nameof(args));

            var request = (MergeCartRequest)args.Request;
            var result = (CartResult)args.Result;

            Assert.IsNotNull(request, nameof(request));
            Assert.IsNotNull(result, nameof(result));

            // With no source lines nothing is appended, but the target cart is still set on the
            // result below.
            if (request.FromCart.Lines.Count > 0)
            {
                // The highest id is taken by length first and then as a string; an empty target cart
                // yields null, which becomes an empty string so the first new id is "1".
                var currentMaxCartLineId = request.ToCart.Lines.Select(cartLine => cartLine.ExternalCartLineId).Where(id => id != null).OrderBy(id => id.Length).ThenBy(id => id).LastOrDefault() ?? string.Empty;
                foreach (var fromCartline in request.FromCart.Lines)
                {
                    // Lines without a product are skipped and use up no id.
                    if (fromCartline.Product != null)
                    {
                        currentMaxCartLineId = this.GetIncrementedString(currentMaxCartLineId);
                        // The source line object is reused, not copied, so it now carries the new
                        // id in both carts.
                        fromCartline.ExternalCartLineId = currentMaxCartLineId;

                        this.AddToProvidedCartWithoutSaving(request.ToCart, fromCartline);
                    }
                }
            }

            result.Cart = request.ToCart;
        }

        /// <summary>
        /// Gets the incremented string. Instead of parsing the string into an integer, this method edits and reuses
        /// the string itself.
        /// </summary>
        /// <param name="value">The value.</param>
        /// <returns>The incremented string.</returns>
        protected virtual string GetIncrementedString(string value)
        {
            // Walks the characters from right to left: a 9 becomes 0 and the carry moves left, any
            // other digit is raised by one and the walk stops, and non-digits are passed over. For
            // example "12" gives "13" and "19" gives "20".
            var stringBuilder = new StringBuilder(value);

            var length = value.Length;
            while (length-- > 0)
            {
                if (Char.IsDigit(stringBuilder[length]))
                {
                    if (stringBuilder[length] == '9')
                    {
                        stringBuilder[length] = '0';
                    }
                    else
                    {
                        stringBuilder[length] += (char)1;
                        return stringBuilder.ToString();
                    }
                }
            }
            
            // Reached only when every digit was a 9 or there was none, so a leading 1 takes the
            // carry: "99" gives "100" and "" gives "1".
            return stringBuilder.Insert(0, '1').ToString();
        }

        /// <summary>
        /// Adds the given cartLine to the provided cart. The cart itself is not saved.
        /// </summary>
        /// <param name="cart">The cart.</param>
        /// <param name="cartLine">The cartline.</param>
        private void AddToProvidedCartWithoutSaving(Cart cart, CartLine cartLine)
        {
            // Builds a new list rather than adding to the existing one, so the cart's Lines
            // collection is replaced, not changed in place.
            cart.Lines = cart.Lines.Concat(new[] { cartLine }).ToList();
        }
    }
}
