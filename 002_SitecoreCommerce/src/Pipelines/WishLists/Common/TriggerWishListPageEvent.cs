/*
 * Shared base for the wish list page-event processors. It returns at once when the pipeline result
 * reports failure, so a failed wish list call raises no analytics event; otherwise it continues
 * with the TriggerPageEvent processing.
 */
namespace Sitecore.Commerce.Pipelines.WishLists.Common
{
    using Sitecore.Commerce.AnalyticsData;
    using Sitecore.Commerce.Entities.WishLists;
    using Sitecore.Commerce.Pipelines.Common;

    /// <summary>
    /// Class TriggerWishListPageEvent.
    /// Implements the <see cref="TriggerPageEvent" />
    /// </summary>
    /// <seealso cref="TriggerPageEvent" />
    public abstract class TriggerWishListPageEvent : TriggerPageEvent
    {
        /// <summary>
        /// Processes the specified arguments.
        /// </summary>
        /// <param name="args">The arguments.</param>
        public override void Process(ServicePipelineArgs args)
        {
            if (!args.Result.Success)
            {
                return;
            }

            base.Process(args);
        }
    }
}
