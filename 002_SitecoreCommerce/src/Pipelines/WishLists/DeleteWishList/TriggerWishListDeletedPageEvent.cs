/*
 * Page-event processor for a deleted wish list. It creates a WishListDeletedAnalyticsData through
 * the initializer factory, and the event is raised only for a successful pipeline result, as the
 * shared base checks.
 */
namespace Sitecore.Commerce.Pipelines.WishLists.DeleteWishList
{
    using Sitecore.Commerce.AnalyticsData;
    using Sitecore.Commerce.Entities.WishLists;
    using Sitecore.Commerce.Pipelines.WishLists.Common;

    /// <summary>
    /// Class TriggerWishListDeletedPageEvent.
    /// Implements the <see cref="TriggerWishListPageEvent" />
    /// </summary>
    /// <seealso cref="TriggerWishListPageEvent" />
    public class TriggerWishListDeletedPageEvent : TriggerWishListPageEvent
    {
        /// <summary>
        /// Gets the analytics data.
        /// </summary>
        /// <returns>Sitecore.Commerce.AnalyticsData.BaseAnalyticsData.</returns>
        protected override BaseAnalyticsData GetAnalyticsData()
        {
            var data = AnalyticsDataInitializerFactory.Create<WishListDeletedAnalyticsData>();
            return data;
        }
    }
}
