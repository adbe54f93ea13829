/*
 * Assigns the manufacturer ids from the ManufacturerIds request property to the request's product
 * in a single repository call.
 */
namespace Sitecore.Commerce.Pipelines.Products.SynchronizeProductManufacturers
{
  using System.Collections.Generic;
  using Sitecore.Commerce.Data.Products;
  using Sitecore.Commerce.Services;
  using Sitecore.Commerce.Services.Products;
  using Sitecore.Diagnostics;

  public class SaveProductManufacturersToSitecore : PipelineProcessor<ServicePipelineArgs>
  {
    private readonly ProductRepository productRepository;
    public SaveProductManufacturersToSitecore(ProductRepository productRepository)
    {
      Assert.ArgumentNotNull(productRepository, "productRepository");
      this.productRepository = productRepository;
    }

    public override void Process(ServicePipelineArgs args)
    {
      Assert.ArgumentNotNull(args, "args");
      var request = (ProductSynchronizationRequest)args.Request;
      Assert.IsNotNull(request.ProductId, "request.ProductId");
      // The cast throws if the property holds anything but a string sequence. A null value ends
      // the step without saving, while an empty sequence is still passed on.
      var manufacturerIds = (IEnumerable<string>)args.Request.Properties["ManufacturerIds"];
      if (manufacturerIds == null)
      {
        return;
      }

      this.productRepository.SaveProductManufacturers(request.ProductId, manufacturerIds);
    }
  }
}
