/*
 * Page-event processor for emailed wish lists. It returns a WishListsEmailedAnalyticsData from the
 * initializer factory, and the shared base drops the event when the pipeline result did not
 * succeed.
 */
namespace Sitecore.Commerce.Pipelines.WishLists.EmailWishLists
{
    using Sitecore.Commerce.AnalyticsData;
    using Sitecore.Commerce.Entities.WishLists;
    using Sitecore.Commerce.Pipelines.WishLists.Common;

    /// <summary>
    /// Class TriggerWishListsEmailedPageEvent.
    /// Implements the <see cref="TriggerWishListPageEvent" />
    /// </summary>
    /// <seealso cref="TriggerWishListPageEvent" />
    public class TriggerWishListsEmailedPageEvent : TriggerWishListPageEvent
    {
        /// <summary>
        /// Gets the analytics data.
        /// </summary>
        /// <returns>Sitecore.Commerce.AnalyticsData.BaseAnalyticsData.</returns>
        protected override BaseAnalyticsData GetAnalyticsData()
        {
            var data = AnalyticsDataInitializerFactory.Create<WishListsEmailedAnalyticsData>();
            return data;
        }
    }
}
