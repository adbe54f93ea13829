/*
 * Records a general cart event from either a CartResult or a request carrying a cart, copying its
 * external id, user id, name, status and shop name into properties. Serialize writes those values
 * and the cart under fixed keys, but blanks UserId in both branches. A signed-in user's id is
 * replaced by the Guid the GDPR utility returns, stored under UserIdFacet, while an anonymous
 * user's id is simply dropped. Deserialize reads the same keys back, treating all but Cart as
 * mandatory, and CartResumedAnalyticsData adds its own key after these.
 */
namespace Sitecore.Commerce.AnalyticsData
{
    using System;
    using System.Collections.Generic;
    using Sitecore.Commerce.Entities.Carts;
    using Sitecore.Commerce.Extensions;
    using Sitecore.Commerce.Pipelines;
    using Sitecore.Commerce.Services.Carts;
    using Sitecore.Commerce.Utils;

    public class CartAnalyticsData : BaseAnalyticsData
    {
        /// <summary>
        /// Gets or sets the external id if one is available. When this field is set, we also need a custom cart system to use to find the cart by external ID.
        /// </summary>
        public string ExternalId { get; set; }

        public string UserId { get; set; }

        public Guid UserIdFacet { get; set; }

        public string CartName { get; set; }

        public string CartStatus { get; set; }

        /// <summary>
        /// Gets or sets the shop name.
        /// </summary>
        public string ShopName { get; set; }

        /// <summary>
        /// Gets or sets the cart.
        /// </summary>
        public Cart Cart { get; set; }

        public override void Initialize(ServicePipelineArgs args)
        {
            base.Initialize(args);

            // The result is checked before the request, so a CartResult's cart wins when both
            // carry one.
            this.Cart = this.GetCartFromArgs();

            if (this.Cart != null)
            {
                this.ExternalId = this.Cart.ExternalId;
                this.UserId = this.Cart.UserId;

                this.CartName = this.Cart.Name;
                this.CartStatus = this.Cart.Status;
                this.ShopName = this.Cart.ShopName;
            }
        }

        public override void Serialize(IDictionary<string, object> customValues)
        {
            // Without a cart no keys are written, including the ones Deserialize reads as
            // mandatory.
            if (this.Cart == null)
            {
                return;
            }

            customValues.Add("ExternalId", this.ExternalId);
            customValues.Add("Name", this.CartName);
            customValues.Add("Status", this.CartStatus);
            customValues.Add("ShopName", this.ShopName);

            if (!IsAnonymousUser)
            {
                using (var gdpr = new GDPRUtility())
                {
                    // The facet Guid is created from Cart.UserId, not from the UserId property.
                    this.UserIdFacet = gdpr.AddGDPRString(this.Cart.UserId);
                    customValues.Add("UserIdFacet", this.UserIdFacet);
                    this.UserId = string.Empty;

                    this.Cart = this.Cart.ToBaseType<Cart>();
                    this.Cart.MoveSensitiveDataToContactFacet(gdpr);

                    gdpr.Submit();
                }
            }
            else
            {
                this.UserId = string.Empty;
                this.Cart = this.Cart.ToBaseType<Cart>();
                this.Cart.RemoveSensitiveData();
            }

            // UserId is written as an empty string in both branches, so the key exists whenever a
            // cart was written and the mandatory read in Deserialize can find it.
            customValues.Add("UserId", this.UserId);

            this.AddEntityToEventDictionary(this.Cart, customValues, "Cart");
        }

        public override void Deserialize(IDictionary<string, object> customValues)
        {
            this.ExternalId = this.GetMandatoryCustomValueAsObject<string>("ExternalId", customValues);
            this.UserId = this.GetMandatoryCustomValueAsObject<string>("UserId", customValues);
            this.CartName = this.GetMandatoryCustomValueAsObject<string>("Name", customValues);
            this.CartStatus = this.GetMandatoryCustomValueAsObject<string>("Status", customValues);
            this.ShopName = this.GetMandatoryCustomValueAsObject<string>("ShopName", customValues);

            this.Cart = this.GetOptionalCustomValueAsObject<Cart>("Cart", customValues);

            base.Deserialize(customValues);
        }

        protected virtual Cart GetCartFromArgs()
        {
            // A CartResult with a null Cart returns null here without the request being checked.
            if (this.ServicePipelineArgs.Result is CartResult)
            {
                return ((CartResult)this.ServicePipelineArgs.Result).Cart;
            }

            if (this.ServicePipelineArgs.Request is CartRequestWithCart)
            {
                return ((CartRequestWithCart)this.ServicePipelineArgs.Request).Cart;
            }

            return null;
        }
    }
}
