/*
 * Supplies the division inputs and output for the base change-resolution processor. The Sitecore
 * side comes from SitecoreDivisions, and the external side comes from Divisions. The result is
 * written back to Divisions, where SaveDivisionsToSitecore reads it.
 */
using Sitecore.Commerce.Entities.Products;
using Sitecore.Commerce.Products;
using System.Collections.Generic;
using System.Linq;

namespace Sitecore.Commerce.Pipelines.Products.SynchronizeDivisions
{
  /// <summary>Defines a processor which synchronizes divisions.</summary>
  public class ResolveDivisionsChanges : ResolveChangesProcessor
  {
    /// <summary>
    /// Initializes a new instance of the <see cref="ResolveDivisionsChanges"/> class.
    /// </summary>
    /// <param name="synchronizationStrategy">The synchronization strategy.</param>
    public ResolveDivisionsChanges(ISynchronizationStrategy synchronizationStrategy)
      : base(synchronizationStrategy)
    {
    }

    /// <summary>Gets the Sitecore entities.</summary>
    protected override IEnumerable<ProductEntity> GetSitecoreEntities(ServicePipelineArgs args)
    {
      // A missing value or a non-matching type gives null from as, and the fallback turns it into
      // an empty sequence.
      return args.Request.Properties["SitecoreDivisions"] as IEnumerable<ProductEntity> ?? Enumerable.Empty<Division>();
    }

    /// <summary>Gets the external commerce system entities.</summary>
    protected override IEnumerable<ProductEntity> GetExternalCommerceSystemEntities(ServicePipelineArgs args)
    {
      // The same key serves as the external input here and as the output in SaveEntities.
      return args.Request.Properties["Divisions"] as IEnumerable<ProductEntity> ?? Enumerable.Empty<Division>();
    }

    protected override void SaveEntities(ServicePipelineArgs args, IEnumerable<ProductEntity> productEntities)
    {
      // Cast is deferred, so an element that is not a Division throws only when the sequence is
      // enumerated later.
      args.Request.Properties["Divisions"] = productEntities.Cast<Division>();
    }
  }
}
