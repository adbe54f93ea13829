/*
 * Request for one shipping method by external id. The id must not be null, while the shop name is
 * optional.
 */
using System;
using Sitecore.Diagnostics;

namespace Sitecore.Commerce.Services.Shipping
{
    public class GetShippingMethodRequest : ShippingRequest
    {
        public GetShippingMethodRequest(string externalId, string shopName = null)
        {
            Assert.ArgumentNotNull(externalId, nameof(externalId));

            this.ExternalId = externalId;
            // A null shopName is passed straight to SetShopName, because the ShopName property has
            // no backing field of its own.
            this.ShopName = shopName;
        }

        [Obsolete("Use the base request Shop.Name method instead.")]
        public string ShopName
        {
            get => this.GetShopName();
            set => this.SetShopName(value);
        }

        public string ExternalId { get; set; }
    }
}
