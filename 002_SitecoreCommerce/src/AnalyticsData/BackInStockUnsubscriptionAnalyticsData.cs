/*
 * Captures a back-in-stock unsubscription from a service pipeline request, writes it into a
 * custom-values dictionary, and reads it back. Initialize must run first: it stores the pipeline
 * args through the base class, then copies product, location, shop name and visitor id from the
 * request that GetRequestFromArgs returns. Serialize writes those values. For an identified
 * visitor it first exchanges the visitor id for a Guid returned by GDPRUtility, and in both
 * branches the stored VisitorId ends up empty. Deserialize reads the same keys back, then lets the
 * base class pick up any Custom value.
 */
namespace Sitecore.Commerce.AnalyticsData
{
    using System;
    using System.Collections.Generic;
    using System.Diagnostics.CodeAnalysis;
    using Sitecore.Commerce.Services;
    using Sitecore.Commerce.Services.Inventory;
    using Sitecore.Commerce.Utils;
    using Entities.Inventory;
    using Sitecore.Commerce.Pipelines;
    using Sitecore.Diagnostics;
    using Services.Carts;

    [SuppressMessage("Microsoft.Naming", "CA1704:IdentifiersShouldBeSpelledCorrectly", MessageId = "Unsubscription")]
    public class BackInStockUnsubscriptionAnalyticsData : BaseAnalyticsData
    {
        public InventoryProduct InventoryProduct { get; set; }

        public string Location { get; set; }

        public string ShopName { get; set; }

        public string VisitorId { get; set; }

        /// <summary>
        /// Set only in Serialize, from GDPRUtility.AddGDPRString; it stays Guid.Empty for anonymous
        /// visitors and before Serialize runs.
        /// </summary>
        public Guid VisitorIdFacet { get; set; }

        /// <summary>
        /// Initializes the specified args.
        /// </summary>
        /// <param name="args">The args.</param>
        public override void Initialize(ServicePipelineArgs args)
        {
            // Must come first, because GetRequestFromArgs reads the args that the base call
            // stores.
            base.Initialize(args);
            var svcRequest = GetRequestFromArgs();
            // Shop is asserted because its Name is read below; Product and VisitorId are not
            // checked here.
            Assert.ArgumentNotNull(svcRequest.Shop, "RemoveVisitorFromStockNotificationRequest.Shop");
            this.InventoryProduct = svcRequest.Product.ToBaseType<InventoryProduct>();
            // A null location becomes an empty string, so Serialize never writes null under
            // Location.
            this.Location = svcRequest.Location ?? string.Empty;
            this.ShopName = svcRequest.Shop.Name;
            this.VisitorId = svcRequest.VisitorId;
        }

        /// <summary>
        /// Serializes this instance.
        /// </summary>
        /// <param name="customValues">The custom values.</param>
        public override void Serialize(IDictionary<string, object> customValues)
        {
            customValues.Add("Product", this.InventoryProduct);
            customValues.Add("Location", this.Location);
            customValues.Add("ShopName", this.ShopName);
            // IsAnonymousUser reads the current tracker contact, so the outcome depends on the
            // tracking context as well as on this object's fields.
            if (!this.IsAnonymousUser)
            {
                using (var xconnectUtility = new GDPRUtility())
                {
                    // VisitorId is cleared right after the exchange, so the raw id never reaches
                    // the dictionary; Submit runs inside the using block, before the facet is
                    // added and before the utility is disposed.
                    this.VisitorIdFacet = xconnectUtility.AddGDPRString(this.VisitorId);
                    this.VisitorId = string.Empty;
                    xconnectUtility.Submit();
                    customValues.Add("VisitorIdFacet", this.VisitorIdFacet);
                }
            }
            else
            {
                this.VisitorId = string.Empty;
            }

            // Added in both branches and always empty at this point, which still gives Deserialize
            // the mandatory key it reads.
            customValues.Add("VisitorId", this.VisitorId);
        }

        /// <summary>
        /// Deserializes the specified custom values.
        /// </summary>
        /// <param name="customValues">The custom values.</param>
        public override void Deserialize(IDictionary<string, object> customValues)
        {
            this.InventoryProduct = this.GetMandatoryCustomValueAsObject<InventoryProduct>("Product", customValues);
            this.Location = this.GetMandatoryCustomValueAsObject<string>("Location", customValues);
            this.ShopName = this.GetMandatoryCustomValueAsObject<string>("ShopName", customValues);
            // Each key is read as mandatory, so a missing one is logged and leaves the property
            // null.
            this.VisitorId = this.GetMandatoryCustomValueAsObject<string>("VisitorId", customValues);
            // The base call runs last and sets Custom only when that key is present.
            base.Deserialize(customValues);
        }

        /// <summary>
        /// Gets the type of the request.
        /// </summary>
        /// <returns>The request type.</returns>
        protected virtual RemoveVisitorFromStockNotificationRequest GetRequestFromArgs()
        {
            // Initialize calls this, so a request of any other type fails here before any field is
            // set.
            Assert.IsTrue(this.ServicePipelineArgs.Request is RemoveVisitorFromStockNotificationRequest, "this.ServicePipelineArgs.Request is RemoveVisitorFromStockNotificationRequest");

            return (RemoveVisitorFromStockNotificationRequest)this.ServicePipelineArgs.Request;
        }
    }
}
