/*
 * Reports progress, then saves each product type stored under the ProductTypes request property
 * through the injected repository.
 */
namespace Sitecore.Commerce.Pipelines.Products.SynchronizeTypes
{
  using System.Collections.Generic;
  using Sitecore.Commerce.Data.Products;
  using Sitecore.Commerce.Entities.Products;
  using Sitecore.Commerce.Services.Products;
  using Sitecore.Diagnostics;
  using Sitecore.Globalization;

  public class SaveTypesToSitecore : SaveToSitecoreProcessor
  {
    private readonly ArtifactRepository<ProductType> productTypeRepository;
    public SaveTypesToSitecore(ArtifactRepository<ProductType> productTypeRepository)
    {
      Assert.ArgumentNotNull(productTypeRepository, "productTypeRepository");
      this.productTypeRepository = productTypeRepository;
    }

    public override void Process(ServicePipelineArgs args)
    {
      Assert.ArgumentNotNull(args, "args");
      this.UpdateStatus(Translate.Text("Synchronizing types"));
      // ResolveTypesChanges writes this key. The cast throws if it holds anything other than a
      // product type sequence, and a null value means nothing is saved.
      var productTypes = (IEnumerable<ProductType>)args.Request.Properties["ProductTypes"];
      productTypes?.ParallelForEach(p => this.productTypeRepository.Save(p));
    }
  }
}
