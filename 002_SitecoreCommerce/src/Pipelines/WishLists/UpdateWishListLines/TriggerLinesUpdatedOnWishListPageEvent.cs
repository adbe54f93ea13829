/*
 * Page-event processor for updated wish list lines. It supplies the analytics data that the shared
 * wish list base raises, a LinesUpdatedOnWishListAnalyticsData created through the initializer
 * factory. The base raises it only when the pipeline result succeeded.
 */
namespace Sitecore.Commerce.Pipelines.WishLists.UpdateWishListLines
{
    using Sitecore.Commerce.AnalyticsData;
    using Sitecore.Commerce.Entities.WishLists;
    using Sitecore.Commerce.Pipelines.WishLists.Common;

    /// <summary>
    /// Class TriggerLinesUpdatedOnWishListPageEvent.
    /// Implements the <see cref="TriggerWishListPageEvent" />
    /// </summary>
    /// <seealso cref="TriggerWishListPageEvent" />
    public class TriggerLinesUpdatedOnWishListPageEvent : TriggerWishListPageEvent
    {
        /// <summary>
        /// Gets the analytics data.
        /// </summary>
        /// <returns>Sitecore.Commerce.AnalyticsData.BaseAnalyticsData.</returns>
        protected override BaseAnalyticsData GetAnalyticsData()
        {
            var data = AnalyticsDataInitializerFactory.Create<LinesUpdatedOnWishListAnalyticsData>();
            return data;
        }
    }
}
