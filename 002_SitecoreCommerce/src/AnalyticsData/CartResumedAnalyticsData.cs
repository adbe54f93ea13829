/*
 * Extends the cart event with the cart's previous state name, read from the request's
 * PreviousStateName property and written under the StateName key after the base cart values.
 */
namespace Sitecore.Commerce.AnalyticsData
{
    using System.Collections.Generic;
    using Sitecore.Commerce.Pipelines;

    public class CartResumedAnalyticsData : CartAnalyticsData
    {
        public string PreviousStateName { get; set; }

        public override void Initialize(ServicePipelineArgs args)
        {
            base.Initialize(args);

            // ToString is called on the indexer result, so the property must be present and
            // non-null in the request.
            this.PreviousStateName = args.Request.Properties["PreviousStateName"].ToString();
        }

        public override void Serialize(IDictionary<string, object> customValues)
        {
            base.Serialize(customValues);
            customValues.Add("StateName", this.PreviousStateName);
        }

        public override void Deserialize(IDictionary<string, object> customValues)
        {
            base.Deserialize(customValues);
            this.PreviousStateName = this.GetMandatoryCustomValueAsObject<string>("StateName", customValues);
        }
    }
}
