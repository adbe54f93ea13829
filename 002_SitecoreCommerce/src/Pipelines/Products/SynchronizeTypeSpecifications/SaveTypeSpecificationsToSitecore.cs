/*
 * Reports progress, then stores each entry of the SpecificationCollection dictionary through the
 * type repository. Each entry's string key and its GlobalSpecifications value are passed to
 * SaveSpecifications.
 */
namespace Sitecore.Commerce.Pipelines.Products.SynchronizeTypeSpecifications
{
  using System.Collections.Generic;
  using Sitecore.Commerce.Data.Products;
  using Sitecore.Commerce.Entities.Products;
  using Sitecore.Commerce.Services.Products;
  using Sitecore.Diagnostics;
  using Sitecore.Globalization;

  public class SaveTypeSpecificationsToSitecore : SaveToSitecoreProcessor
  {
    private const string SpecificationCollectionKey = "SpecificationCollection";
    
    private readonly TypeRepository productTypeRepository;
    public SaveTypeSpecificationsToSitecore(TypeRepository productTypeRepository)
    {
      Assert.ArgumentNotNull(productTypeRepository, "productTypeRepository");
      this.productTypeRepository = productTypeRepository;
    }

    public override void Process(ServicePipelineArgs args)
    {
      Assert.ArgumentNotNull(args, "args");
      this.UpdateStatus(Translate.Text("Synchronizing type specifications"));
      // The cast throws if the property holds another type. A null property skips saving, but the
      // status message has already been reported.
      var specificationCollection = (IDictionary<string, GlobalSpecifications>)args.Request.Properties[SpecificationCollectionKey];
      specificationCollection?.ParallelForEach(p => this.productTypeRepository.SaveSpecifications(p.Key, p.Value));
    }
  }
}
