/*
 * Page-event processor for a printed wish list. It returns a WishListPrintedAnalyticsData built by
 * the initializer factory, and the event is raised only after a successful pipeline result, as the
 * shared base checks.
 */
namespace Sitecore.Commerce.Pipelines.WishLists.PrintWishList
{
    using Sitecore.Commerce.AnalyticsData;
    using Sitecore.Commerce.Entities.WishLists;
    using Sitecore.Commerce.Pipelines.WishLists.Common;

    /// <summary>
    /// Class TriggerWishListPrintedPageEvent.
    /// Implements the <see cref="TriggerWishListPageEvent" />
    /// </summary>
    /// <seealso cref="TriggerWishListPageEvent" />
    public class TriggerWishListPrintedPageEvent : TriggerWishListPageEvent
    {
        /// <summary>
        /// Gets the analytics data.
        /// </summary>
        /// <returns>Sitecore.Commerce.AnalyticsData.BaseAnalyticsData.</returns>
        protected override BaseAnalyticsData GetAnalyticsData()
        {
            var data = AnalyticsDataInitializerFactory.Create<WishListPrintedAnalyticsData>();
            return data;
        }
    }
}
