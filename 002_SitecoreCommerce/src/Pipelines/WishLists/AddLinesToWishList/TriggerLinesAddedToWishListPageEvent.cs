/*
 * Page-event processor for lines added to a wish list. Its analytics data is a
 * LinesAddedToWishListAnalyticsData from the initializer factory, and the shared base raises it
 * only after a successful pipeline result.
 */
namespace Sitecore.Commerce.Pipelines.WishLists.AddLinesToWishList
{
    using Sitecore.Commerce.AnalyticsData;
    using Sitecore.Commerce.Entities.WishLists;
    using Sitecore.Commerce.Pipelines.WishLists.Common;

    /// <summary>
    /// Class TriggerLinesAddedToWishListPageEvent.
    /// Implements the <see cref="TriggerWishListPageEvent" />
    /// </summary>
    /// <seealso cref="TriggerWishListPageEvent" />
    public class TriggerLinesAddedToWishListPageEvent : TriggerWishListPageEvent
    {
        /// <summary>
        /// Gets the analytics data.
        /// </summary>
        /// <returns>Sitecore.Commerce.AnalyticsData.BaseAnalyticsData.</returns>
        protected override BaseAnalyticsData GetAnalyticsData()
        {
            var data = AnalyticsDataInitializerFactory.Create<LinesAddedToWishListAnalyticsData>();
            return data;
        }
    }
}
