/*
 * Page event triggers for accounts. The abstract TriggerAccountPageEvent groups them under
 * TriggerPageEvent, and TriggerCustomerPageEvent gives the base customer analytics data built by
 * the analytics data factory.
 */
using Sitecore.Commerce.AnalyticsData;
using Sitecore.Commerce.Pipelines.Common;

namespace Sitecore.Commerce.Pipelines.Customers.Common
{
    public abstract class TriggerAccountPageEvent : TriggerPageEvent
    {
        protected TriggerAccountPageEvent()
        {
        }
    }

    public class TriggerCustomerPageEvent : TriggerAccountPageEvent
    {
        
        /// <summary>
        /// Gets the analytics data.
        /// </summary>
        /// <returns>
        /// The analytics data.
        /// </returns>
        protected override BaseAnalyticsData GetAnalyticsData()
        {
            return AnalyticsDataInitializerFactory.Create<CustomerAnalyticsData>();
        }
    }
}
