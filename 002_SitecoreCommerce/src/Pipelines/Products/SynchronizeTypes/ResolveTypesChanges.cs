/*
 * Feeds the base resolver with product types from the request properties: Sitecore types under
 * SitecoreProductTypes and external types under ProductTypes. It then writes the chosen set back
 * under ProductTypes for SaveTypesToSitecore.
 */
namespace Sitecore.Commerce.Pipelines.Products.SynchronizeTypes
{
  using System.Collections.Generic;
  using System.Linq;
  using Sitecore.Commerce.Entities.Products;
  using Sitecore.Commerce.Products;

  public class ResolveTypesChanges : ResolveChangesProcessor
  {
    public ResolveTypesChanges(ISynchronizationStrategy synchronizationStrategy)
      : base(synchronizationStrategy)
    {
    }

    protected override IEnumerable<ProductEntity> GetSitecoreEntities(ServicePipelineArgs args)
    {
      // A null value, or one of another type, gives an empty side instead of null.
      return args.Request.Properties["SitecoreProductTypes"] as IEnumerable<ProductEntity> ?? Enumerable.Empty<ProductType>();
    }

    protected override IEnumerable<ProductEntity> GetExternalCommerceSystemEntities(ServicePipelineArgs args)
    {
      return args.Request.Properties["ProductTypes"] as IEnumerable<ProductEntity> ?? Enumerable.Empty<ProductType>();
    }

    protected override void SaveEntities(ServicePipelineArgs args, IEnumerable<ProductEntity> productEntities)
    {
      // Cast is lazy, so a non-ProductType entity only throws when a later step enumerates the
      // sequence.
      args.Request.Properties["ProductTypes"] = productEntities.Cast<ProductType>();
    }
  }
}
