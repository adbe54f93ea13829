/*
 * Page event trigger for user accounts; it gives the TriggerPageEvent base user analytics data
 * built by the analytics data factory.
 */
using Sitecore.Commerce.AnalyticsData;
using Sitecore.Commerce.Pipelines.Common;

namespace Sitecore.Commerce.Pipelines.Customers.Common
{
    public class TriggerUserPageEvent : TriggerAccountPageEvent
    {
        protected override BaseAnalyticsData GetAnalyticsData()
        {
            return AnalyticsDataInitializerFactory.Create<UserAnalyticsData>();
        }
    }
}
