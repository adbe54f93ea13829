/*
 * Captures a cart update event. Initialize takes the Changes from an UpdateCartRequest and the
 * Cart from a CartResult. Serialize writes the changed fields that were set, plus the cart, into
 * the custom values, and Deserialize rebuilds both from those keys. Serialize writes nothing
 * unless both Cart and Changes are set. For a signed-in user the cart's sensitive data goes
 * through a GDPRUtility that is submitted before disposal; for an anonymous user it is removed
 * instead.
 */
namespace Sitecore.Commerce.AnalyticsData
{
    using System.Collections.Generic;
    using Sitecore.Commerce.Entities.Carts;
    using Sitecore.Commerce.Extensions;
    using Sitecore.Commerce.Pipelines;
    using Sitecore.Commerce.Services;
    using Sitecore.Commerce.Services.Carts;
    using Sitecore.Commerce.Utils;
    using Sitecore.Diagnostics;

    public class CartUpdatedAnalyticsData : BaseAnalyticsData
    {
        public CartBase Changes { get; set; }

        public Cart Cart { get; set; }

        public override void Initialize(ServicePipelineArgs args)
        {
            base.Initialize(args);

            UpdateCartRequest request = GetRequestFromArgs();
            // Cart stays null when the result is not a CartResult, and Serialize then writes
            // nothing.
            Cart = GetCartFromArgs();
            Changes = request.Changes;
        }

        public override void Serialize(IDictionary<string, object> customValues)
        {
            if (Cart == null || Changes == null)
            {
                return;
            }

            // Only changed fields that were set are added, so a change touching just Name produces
            // a single Name key besides Cart.
            if (Changes.CustomerId != null)
            {
                customValues.Add("CustomerId", Changes.CustomerId);
            }

            if (Changes.Name != null)
            {
                customValues.Add("Name", Changes.Name);
            }

            if (Changes.ShopName != null)
            {
                customValues.Add("ShopName", Changes.ShopName);
            }

            // The Cart property itself is replaced, so after Serialize the instance holds the
            // ToBaseType result rather than the cart taken from the result.
            Cart = Cart.ToBaseType<Cart>();

            if (!IsAnonymousUser)
            {
                using (var gdprUtil = new GDPRUtility())
                {
                    Cart.MoveSensitiveDataToContactFacet(gdprUtil);

                    // Submit runs inside the using block, before the utility is disposed.
                    gdprUtil.Submit();
                }
            }
            else
            {
                Cart.RemoveSensitiveData();
            }

            this.AddEntityToEventDictionary(Cart, customValues, "Cart");
        }

        public override void Deserialize(IDictionary<string, object> customValues)
        {
            // Fields are read with the optional getter, so a key that Serialize skipped comes back
            // as null.
            this.Changes = new CartBase();
            this.Changes.CustomerId = this.GetOptionalCustomValueAsObject<string>("CustomerId", customValues);
            this.Changes.Name = this.GetOptionalCustomValueAsObject<string>("Name", customValues);
            this.Changes.ShopName = this.GetOptionalCustomValueAsObject<string>("ShopName", customValues);
            this.Cart = this.GetOptionalCustomValueAsObject<Cart>("Cart", customValues);

            base.Deserialize(customValues);
        }

        protected virtual Cart GetCartFromArgs()
        {
            if (this.ServicePipelineArgs.Result is CartResult)
            {
                return ((CartResult)this.ServicePipelineArgs.Result).Cart;
            }

            return null;
        }

        protected virtual UpdateCartRequest GetRequestFromArgs()
        {
            Assert.IsTrue(this.ServicePipelineArgs.Request is UpdateCartRequest, "this.ServicePipelineArgs.Request is UpdateCartRequest");

            return (UpdateCartRequest)this.ServicePipelineArgs.Request;
        }
    }
}
