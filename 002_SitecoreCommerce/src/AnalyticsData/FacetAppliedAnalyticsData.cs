/*
 * Records a search facet being switched on or off in a shop. Initialize copies the shop name,
 * facet and applied flag from a FacetAppliedRequest, and Serialize and Deserialize move them
 * through the ShopName, Facet and Applied keys.
 */
namespace Sitecore.Commerce.AnalyticsData
{
    using System.Collections.Generic;
    using Sitecore.Commerce.Pipelines;
    using Sitecore.Commerce.Services.Catalog;
    using Sitecore.Diagnostics;

    public class FacetAppliedAnalyticsData : BaseAnalyticsData
    {
        public string ShopName { get; set; }

        public string Facet { get; set; }

        public bool IsApplied { get; set; }

        public override void Initialize(ServicePipelineArgs args)
        {
            base.Initialize(args);

            FacetAppliedRequest request = GetRequestFromArgs();
            // The shop must be non-null because its Name is read on the next line.
            Assert.ArgumentNotNull(request.Shop, "FacetAppliedRequest.Shop");
            this.ShopName = request.Shop.Name;
            this.Facet = request.Facet;
            this.IsApplied = request.IsApplied;
        }

        public override void Serialize(IDictionary<string, object> customValues)
        {
            customValues.Add("ShopName", this.ShopName);
            customValues.Add("Facet", this.Facet);
            // The flag is stored under Applied rather than IsApplied, and Deserialize reads it
            // back with the Boolean getter.
            customValues.Add("Applied", this.IsApplied);
        }

        public override void Deserialize(IDictionary<string, object> customValues)
        {
            this.ShopName = this.GetMandatoryCustomValueAsObject<string>("ShopName", customValues);
            this.Facet = this.GetMandatoryCustomValueAsObject<string>("Facet", customValues);
            this.IsApplied = this.GetMandatoryCustomValueAsBoolean("Applied", customValues);

            base.Deserialize(customValues);
        }

        protected virtual FacetAppliedRequest GetRequestFromArgs()
        {
            Assert.IsTrue(this.ServicePipelineArgs.Request is FacetAppliedRequest, "args.Request is FacetAppliedRequest");

            return (FacetAppliedRequest)this.ServicePipelineArgs.Request;
        }
    }
}
