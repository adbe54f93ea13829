/*
 * Collects analytics about a cart-lines service call. Initialize reads the cart from the pipeline
 * result and the changed lines from the request, then builds one CartLineAnalyticsData for each
 * changed line that has a product. Whether the call removes lines is recorded while the cart is
 * read, and it decides whether each line's details come from the request or from the updated cart.
 * Serialize writes the lines, shop name and cart into a dictionary, first moving the cart's
 * personal data to the contact profile for known visitors or stripping it for anonymous ones.
 * Deserialize and DeserializeFromBson rebuild the object from a dictionary or from JSON text.
 */
namespace Sitecore.Commerce.AnalyticsData
{
    using System;
    using System.Collections.Generic;
    using System.Diagnostics.CodeAnalysis;
    using System.Linq;
    using Entities;
    using Entities.Carts;
    using Entities.Inventory;
    using Services.Carts;
    using Sitecore.Commerce.Pipelines;
    using Sitecore.Commerce.Utils;
    using Sitecore.Diagnostics;

    /// <summary>
    /// Represents a object that has analytics data about a shopping cart.
    /// </summary>
    public class CartLinesAnalyticsData : BaseAnalyticsData
    {
        /// <summary>
        /// Flag that helps to distinguish cart lines update operation from the cart lines delete operation
        /// </summary>
        [NonSerialized]
        private bool _isDeleteOperation;

        /// <summary>
        /// Gets or sets the cart line analytics data.
        /// </summary>
        /// <value>
        /// The cart line analytics data.
        /// </value>
        [SuppressMessage("Microsoft.Usage", "CA2227:CollectionPropertiesShouldBeReadOnly", Justification = "This is a simple data class")]
        public List<CartLineAnalyticsData> CartLines { get; set; }

        /// <summary>
        /// Gets or sets the name of the shop.
        /// </summary>
        /// <value>
        /// The name of the shop.
        /// </value>
        public string ShopName { get; set; }

        /// <summary>
        /// Gets or sets the cart.
        /// </summary>
        /// <value>
        /// The cart.
        /// </value>
        public Cart Cart { get; set; }

        /// <summary>
        /// Initializes the specified service pipeline arguments.
        /// </summary>
        /// <param name="args">The service pipeline arguments.</param>
        public override void Initialize(ServicePipelineArgs args)
        {
            base.Initialize(args);

            // GetCartFromArgs also sets the delete flag, so it must run before
            // InitializeCartLineData. When the result holds no cart, nothing else is set, and
            // ShopName and CartLines keep their earlier values.
            Cart = this.GetCartFromArgs();
            if (Cart != null)
            {
                // The request is fetched only once a cart exists; GetRequestFromArgs fails if the
                // request is not a CartLinesRequest.
                CartLinesRequest request = this.GetRequestFromArgs();

                this.ShopName = Cart.ShopName;

                // request.Lines names the lines this call changed, while the cart supplies their
                // current state for calls that are not removals.
                this.InitializeCartLineData(request.Lines, Cart);
            }
        }

        /// <summary>
        /// Serializes the specified custom values.
        /// </summary>
        /// <param name="customValues">The custom values.</param>
        public override void Serialize(IDictionary<string, object> customValues)
        {
            // With no cart nothing is written, so the dictionary gets no CartLines, ShopName or
            // Cart keys.
            if (Cart != null)
            {
                using (GDPRUtility gdpr = new GDPRUtility())
                {
                    // Dictionary Add throws if a key already exists, so customValues must not
                    // already hold these keys. When CartLines is null or empty, the CartLines
                    // entry is null.
                    customValues.Add("CartLines", this.ReturnCartLinesCustomValues());
                    customValues.Add("ShopName", this.ShopName);
                    // The lines are serialized above, before the cart is replaced. From here on,
                    // the converted cart is the one whose personal data is handled and stored
                    // under Cart, and it stays on this object afterwards.
                    this.Cart = this.Cart.ToBaseType<Cart>();
                    if (this.Cart != null && !this.IsAnonymousUser)
                    {
                        // For a known visitor, personal data goes into the GDPR helper and Submit
                        // sends it; the using block disposes the helper whichever branch runs.
                        this.Cart.MoveSensitiveDataToContactFacet(gdpr);
                        gdpr.Submit();
                    }
                    else
                    {
                        // Anonymous visitors get their personal data removed from the cart
                        // instead.
                        this.Cart.RemoveSensitiveData();
                    }
                    this.AddEntityToEventDictionary(this.Cart, customValues, "Cart");
                }
            }
        }

        /// <summary>
        /// Deserializes the specified custom values.
        /// </summary>
        /// <param name="customValues">The custom values.</param>
        public override void Deserialize(IDictionary<string, object> customValues)
        {
            // ShopName and CartLines are read as mandatory values, while Cart is optional.
            this.ShopName = (string)this.GetMandatoryCustomValueAsObject<string>("ShopName", customValues);
            this.Cart = this.GetOptionalCustomValueAsObject<Cart>("Cart", customValues);

            this.CartLines = new List<CartLineAnalyticsData>();
            // Each stored line dictionary is turned back into a CartLineAnalyticsData, keeping the
            // stored order.
            foreach (Dictionary<string, object> customValue in this.GetMandatoryCustomValueAsObject<List<Dictionary<string, object>>>("CartLines", customValues))
            {
                CartLineAnalyticsData data = AnalyticsDataInitializerFactory.Create<CartLineAnalyticsData>();
                data.Deserialize(customValue);
                this.CartLines.Add(data);
            }

            // Base values are restored after this class's own values.
            base.Deserialize(customValues);
        }

        /// <summary>
        /// Internal deserialization method used to initialize analytics data from BSON
        /// Needed to solve dynamic Continue Tracking from checkout
        /// </summary>
        /// <param name="customValues">The custom values.</param>
        internal void DeserializeFromBson(dynamic customValues)
        {
            // The dynamic input is turned into text and parsed as JSON into a dictionary, and each
            // entry is then parsed again from its own text.
            var deserializedCustomValues = Newtonsoft.Json.JsonConvert.DeserializeObject<Dictionary<string, object>>(customValues.ToString());

            this.ShopName = deserializedCustomValues["ShopName"].ToString();
            this.Cart = Newtonsoft.Json.JsonConvert.DeserializeObject<Cart>(deserializedCustomValues["Cart"].ToString());

            this.CartLines = new List<CartLineAnalyticsData>();
            // The line list is read from the _v member of the CartLines entry, and each line is
            // rebuilt by the line type's own DeserializeFromBson; unlike Deserialize, no base
            // values are restored here.
            var customValue = Newtonsoft.Json.JsonConvert.DeserializeObject<List<Dictionary<string, dynamic>>>(deserializedCustomValues["CartLines"]._v.ToString());
            foreach (var cartline in customValue)
            {
                CartLineAnalyticsData data = AnalyticsDataInitializerFactory.Create<CartLineAnalyticsData>();
                data.DeserializeFromBson(cartline);
                this.CartLines.Add(data);
            }
        }

        /// <summary>
        /// Returns the cart lines custom values.
        /// </summary>
        /// <returns>Cart lines custom values.</returns>
        protected virtual IEnumerable<IDictionary<string, object>> ReturnCartLinesCustomValues()
        {
            // Null is returned instead of an empty list when there are no lines.
            if (this.CartLines != null && this.CartLines.Any())
            {
                List<Dictionary<string, object>> cartLinesCustomValues = new List<Dictionary<string, object>>();

                foreach (var cartLine in this.CartLines)
                {
                    Dictionary<string, object> values = new Dictionary<string, object>();

                    // Each line writes itself into a fresh dictionary, so lines never share keys.
                    cartLine.Serialize(values);
                    cartLinesCustomValues.Add(values);
                }

                return cartLinesCustomValues;
            }

            return null;
        }

        /// <summary>
        /// Initializes the cart line data.
        /// </summary>
        /// <param name="cartLines">The cart lines.</param>
        /// <param name="cart">The cart.</param>
        protected virtual void InitializeCartLineData(IEnumerable<CartLine> cartLines, Cart cart)
        {
            // The request lines must not be null. The cart is used without a null check, so
            // callers pass a non-null cart, as Initialize does.
            Assert.ArgumentNotNull(cartLines, nameof(cartLines));

            // Lines without a product are dropped, because the product id is needed to match them
            // to the cart; for example, three request lines where one has no product give two
            // analytics entries.
            List<CartLine> validCartLines = cartLines.Where(cartline =>
                        cartline != null && cartline.Product != null).ToList();

            // When no line is left or the cart has no lines, CartLines is not touched and keeps
            // whatever it held before.
            if (validCartLines.Count > 0 && cart.Lines != null)
            {
                this.CartLines = new List<CartLineAnalyticsData>();

                foreach (CartLine cartLine in validCartLines)
                {
                    /*
                    * When a cart line is updated (quantity change), then the corresponding cart will contain the updated cart line
                    * details. Getting the updated cart line details will make sure, we get the updated details and avoid taking
                    * the cart line details from the request since, the request will always contain the CartLinedId and Quantity only.
                    *
                    * However, If a user completely removes an item from the cart by removing the line, the corresponding cart won't
                    * contain any details of the removed cart line. In such scenario, the request will be the only source to understand
                    * what was removed from the cart.
                    */

                    // Assign cartLine to the source which is either request or cart.
                    CartLine sourceCartLine;

                    // For a removal the line is already gone from the cart, so the request line is
                    // the only source.
                    if (this._isDeleteOperation)
                    {
                        sourceCartLine = cartLine;
                    }
                    else
                    {
                        // Otherwise the first cart line with the same product id, compared
                        // ignoring case, is used, so a request line for product abc matches a cart
                        // line for ABC. With no match, the request line is kept.
                        if ((sourceCartLine = cart.Lines
                            .Where(l => l.Product != null && l.Product.ProductId.Equals(cartLine.Product.ProductId, 
                                StringComparison.OrdinalIgnoreCase)).FirstOrDefault()) == null)
                        {
                            sourceCartLine = cartLine;
                        }
                    }

                    // Each entry is created through the factory and initialized with the same
                    // pipeline arguments as this object.
                    CartLineAnalyticsData data = AnalyticsDataInitializerFactory.Create<CartLineAnalyticsData>();

                    data.Initialize(this.ServicePipelineArgs, sourceCartLine);

                    this.CartLines.Add(data);
                }
            }
        }

        /// <summary>
        /// Gets the cart from arguments.
        /// </summary>
        /// <returns>The Cart.</returns>
        protected virtual Cart GetCartFromArgs()
        {
            // The flag is set here as a side effect, so an override of this method must keep
            // setting it.
            this._isDeleteOperation = this.ServicePipelineArgs.Request is RemoveCartLinesRequest;

            // Any other result type yields null, which makes Initialize skip all cart data.
            if (this.ServicePipelineArgs.Result is CartResult)
            {
                return ((CartResult)this.ServicePipelineArgs.Result).Cart;
            }

            return null;
        }

        /// <summary>
        /// Gets the request from arguments.
        /// </summary>
        /// <returns>The CartLinesRequest.</returns>
        protected virtual CartLinesRequest GetRequestFromArgs()
        {
            // The cast below depends on this assertion.
            Assert.IsTrue(this.ServicePipelineArgs.Request is CartLinesRequest, "this.ServicePipelineArgs.Request is CartLinesRequest");

            return ((CartLinesRequest)this.ServicePipelineArgs.Request);
        }
    }
}
