/*
 * Gives the base page-event trigger its analytics data, a CartLinesAnalyticsData instance built by
 * the initializer factory. A failed cart call registers no page event.
 */
using Sitecore.Commerce.AnalyticsData;
using Sitecore.Commerce.Pipelines.Common;

namespace Sitecore.Commerce.Pipelines.Carts.Common
{
    public class TriggerCartLinesPageEvent : TriggerPageEvent
    {
        public override bool ShouldRegisterEvent(ServicePipelineArgs args)
        {
            return args.Result.Success;
        }

        protected override BaseAnalyticsData GetAnalyticsData()
        {
            return AnalyticsDataInitializerFactory.Create<CartLinesAnalyticsData>();
        }
    }
}
