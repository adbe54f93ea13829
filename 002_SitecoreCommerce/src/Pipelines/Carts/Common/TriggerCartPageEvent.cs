/*
 * Gives the base page-event trigger its analytics data, a CartAnalyticsData instance built by the
 * initializer factory.
 */
using Sitecore.Commerce.AnalyticsData;
using Sitecore.Commerce.Pipelines.Common;

namespace Sitecore.Commerce.Pipelines.Carts.Common
{
    public class TriggerCartPageEvent : TriggerPageEvent
    {
        protected override BaseAnalyticsData GetAnalyticsData()
        {
            return AnalyticsDataInitializerFactory.Create<CartAnalyticsData>();
        }
    }
}
