/*
 * Gives the base page-event trigger its analytics data, a CartLinesAnalyticsData instance built by
 * the initializer factory.
 */
using Sitecore.Commerce.AnalyticsData;
using Sitecore.Commerce.Pipelines.Common;

namespace Sitecore.Commerce.Pipelines.Carts.Common
{
    public class TriggerCartLinesPageEvent : TriggerPageEvent
    {
        protected override BaseAnalyticsData GetAnalyticsData()
        {
            return AnalyticsDataInitializerFactory.Create<CartLinesAnalyticsData>();
        }
    }
}
