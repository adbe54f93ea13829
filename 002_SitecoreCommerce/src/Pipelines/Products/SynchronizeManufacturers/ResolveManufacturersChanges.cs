/*
 * Supplies the manufacturer inputs and output for the base change-resolution processor, which
 * receives the synchronization strategy. The Sitecore side comes from SitecoreManufacturers, and
 * the external side comes from Manufacturers. The result overwrites Manufacturers, which
 * SaveManufacturersToSitecore later reads.
 */
using Sitecore.Commerce.Entities.Products;
using Sitecore.Commerce.Products;
using System.Collections.Generic;
using System.Linq;

namespace Sitecore.Commerce.Pipelines.Products.SynchronizeManufacturers
{
  /// <summary>
  /// Defines a processor which synchronizes Manufacturers
  /// </summary>
  public class ResolveManufacturersChanges : ResolveChangesProcessor
  {
    /// <summary>
    /// Initializes a new instance of the <see cref="ResolveManufacturersChanges"/> class.
    /// </summary>
    /// <param name="synchronizationStrategy">The synchronization strategy.</param>
    public ResolveManufacturersChanges(ISynchronizationStrategy synchronizationStrategy)
      : base(synchronizationStrategy)
    {
    }

    /// <summary>
    /// Gets the Sitecore entities.
    /// </summary>
    protected override IEnumerable<ProductEntity> GetSitecoreEntities(ServicePipelineArgs args)
    {
      // The as cast yields null for a missing value or a non-matching type, and the fallback then
      // gives an empty sequence instead of null.
      return args.Request.Properties["SitecoreManufacturers"] as IEnumerable<ProductEntity> ?? Enumerable.Empty<Manufacturer>();
    }

    /// <summary>
    /// Gets the external commerce system entities.
    /// </summary>
    protected override IEnumerable<ProductEntity> GetExternalCommerceSystemEntities(ServicePipelineArgs args)
    {
      // This key holds the external manufacturers before resolution and the resolved ones after
      // SaveEntities runs.
      return args.Request.Properties["Manufacturers"] as IEnumerable<ProductEntity> ?? Enumerable.Empty<Manufacturer>();
    }

    /// <summary>
    /// Saves the entities.
    /// </summary>
    protected override void SaveEntities(ServicePipelineArgs args, IEnumerable<ProductEntity> productEntities)
    {
      // Cast is deferred, so an element that is not a Manufacturer only throws
      // InvalidCastException when a later step enumerates the sequence.
      args.Request.Properties["Manufacturers"] = productEntities.Cast<Manufacturer>();
    }
  }
}
