/*
 * Reports progress, then passes each entry of the DefaultValues dictionary, a string key with its
 * ProductSpecifications, to the type repository's SaveDefaultValues.
 */
namespace Sitecore.Commerce.Pipelines.Products.SynchronizeTypeDefaultValues
{
  using System.Collections.Generic;
  using Sitecore.Commerce.Data.Products;
  using Sitecore.Commerce.Entities.Products;
  using Sitecore.Commerce.Services.Products;
  using Sitecore.Diagnostics;
  using Sitecore.Globalization;

  public class SaveTypeDefaultValuesToSitecore : SaveToSitecoreProcessor
  {
    private const string DefaultValuesCollectionKey = "DefaultValues";

    private readonly TypeRepository productTypeRepository;
    public SaveTypeDefaultValuesToSitecore(TypeRepository productTypeRepository)
    {
      Assert.ArgumentNotNull(productTypeRepository, "productTypeRepository");
      this.productTypeRepository = productTypeRepository;
    }

    public override void Process(ServicePipelineArgs args)
    {
      Assert.ArgumentNotNull(args, "args");
      this.UpdateStatus(Translate.Text("Synchronizing type default values"));
      // The cast throws on a value of another type. When the property is null nothing is saved,
      // though the status has already been reported.
      var defaultValues = (IDictionary<string, ProductSpecifications>)args.Request.Properties[DefaultValuesCollectionKey];
      defaultValues?.ParallelForEach(p => this.productTypeRepository.SaveDefaultValues(p.Key, p.Value));
    }
  }
}
