/*
 * Records which culture a shopper picked in a shop. Initialize copies the shop name and culture
 * from a CultureChosenRequest, Serialize writes them under ShopName and Culture, and Deserialize
 * reads both back as mandatory values.
 */
namespace Sitecore.Commerce.AnalyticsData
{
    using System.Collections.Generic;
    using Sitecore.Commerce.Pipelines;
    using Sitecore.Commerce.Services.Globalization;
    using Sitecore.Diagnostics;

    public class CultureChosenAnalyticsData : BaseAnalyticsData
    {
        public string ShopName { get; set; }

        public string Culture { get; set; }

        public override void Initialize(ServicePipelineArgs args)
        {
            base.Initialize(args);

            CultureChosenRequest request = GetRequestFromArgs();
            // The shop must be non-null because its Name is read next; the assertion reports a
            // null shop under the CultureChosenRequest.Shop label.
            Assert.ArgumentNotNull(request.Shop, "CultureChosenRequest.Shop");
            this.ShopName = request.Shop.Name;
            this.Culture = request.Culture;
        }

        public override void Serialize(IDictionary<string, object> customValues)
        {
            // Unlike the cart classes, both keys are written unconditionally and no personal data
            // handling takes place.
            customValues.Add("ShopName", this.ShopName);
            customValues.Add("Culture", this.Culture);
        }

        public override void Deserialize(IDictionary<string, object> customValues)
        {
            this.ShopName = this.GetMandatoryCustomValueAsObject<string>("ShopName", customValues);
            this.Culture = this.GetMandatoryCustomValueAsObject<string>("Culture", customValues);

            base.Deserialize(customValues);
        }

        protected virtual CultureChosenRequest GetRequestFromArgs()
        {
            Assert.IsTrue(this.ServicePipelineArgs.Request is CultureChosenRequest, "this.ServicePipelineArgs.Request is CultureChosenRequest");

            return (CultureChosenRequest)this.ServicePipelineArgs.Request;
        }
    }
}
