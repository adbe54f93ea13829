/*
 * Page-event processor for a new wish list. It creates a WishListCreatedAnalyticsData through the
 * initializer factory, and the shared base raises nothing when the pipeline result reports
 * failure.
 */
namespace Sitecore.Commerce.Pipelines.WishLists.CreateWishList
{
    using Sitecore.Commerce.AnalyticsData;
    using Sitecore.Commerce.Entities.WishLists;
    using Sitecore.Commerce.Pipelines.WishLists.Common;

    /// <summary>
    /// Class TriggerWishListCreatedPageEvent.
    /// Implements the <see cref="TriggerWishListPageEvent" />
    /// </summary>
    /// <seealso cref="TriggerWishListPageEvent" />
    public class TriggerWishListCreatedPageEvent : TriggerWishListPageEvent
    {
        /// <summary>
        /// Gets the analytics data.
        /// </summary>
        /// <returns>Sitecore.Commerce.AnalyticsData.BaseAnalyticsData.</returns>
        protected override BaseAnalyticsData GetAnalyticsData()
        {
            var data = AnalyticsDataInitializerFactory.Create<WishListCreatedAnalyticsData>();
            return data;
        }
    }
}
