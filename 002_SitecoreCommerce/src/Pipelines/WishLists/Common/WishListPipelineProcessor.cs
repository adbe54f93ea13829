namespace Sitecore.Commerce.Pipelines.WishLists.Common
{
    using Sitecore.Commerce.AnalyticsData;
    using Sitecore.Commerce.Entities.WishLists;
    using Sitecore.Commerce.Pipelines;
    using Sitecore.Commerce.Services.WishLists;

    /// <summary>
    /// Class WishListPipelineProcessor.
    /// Implements the <see cref="Sitecore.Commerce.Pipelines.PipelineProcessor{ServicePipelineArgs}" />
    /// </summary>
    /// <seealso cref="Sitecore.Commerce.Pipelines.PipelineProcessor{ServicePipelineArgs}" />
    public abstract class WishListPipelineProcessor : PipelineProcessor<ServicePipelineArgs>
    {
    }
}
