/*
 * Page-event processor for removed wish list lines. Its analytics data is a
 * LinesRemovedFromWishListAnalyticsData from the initializer factory, and the shared wish list
 * base skips the event when the pipeline result reports failure.
 */
namespace Sitecore.Commerce.Pipelines.WishLists.RemoveWishListLines
{
    using Sitecore.Commerce.AnalyticsData;
    using Sitecore.Commerce.Entities.WishLists;
    using Sitecore.Commerce.Pipelines.WishLists.Common;

    /// <summary>
    /// Class TriggerLinesRemovedFromWishListPageEvent.
    /// Implements the <see cref="TriggerWishListPageEvent" />
    /// </summary>
    /// <seealso cref="TriggerWishListPageEvent" />
    public class TriggerLinesRemovedFromWishListPageEvent : TriggerWishListPageEvent
    {
        /// <summary>
        /// Gets the analytics data.
        /// </summary>
        /// <returns>Sitecore.Commerce.AnalyticsData.BaseAnalyticsData.</returns>
        protected override BaseAnalyticsData GetAnalyticsData()
        {
            var data = AnalyticsDataInitializerFactory.Create<LinesRemovedFromWishListAnalyticsData>();
            return data;
        }
    }
}
