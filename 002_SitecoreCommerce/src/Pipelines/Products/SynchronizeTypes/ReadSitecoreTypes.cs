/*
 * Loads the product types that the injected repository returns into the request's properties,
 * where later steps compare them.
 */
namespace Sitecore.Commerce.Pipelines.Products.SynchronizeTypes
{
  using Sitecore.Commerce.Data.Products;
  using Sitecore.Commerce.Entities.Products;
  using Sitecore.Commerce.Services.Products;
  using Sitecore.Diagnostics;

  public class ReadSitecoreTypes : PipelineProcessor<ServicePipelineArgs>
  {
    private readonly ArtifactRepository<ProductType> typeRepository;
    public ReadSitecoreTypes(ArtifactRepository<ProductType> typeRepository)
    {
      Assert.ArgumentNotNull(typeRepository, "typeRepository");
      this.typeRepository = typeRepository;
    }

    public override void Process(ServicePipelineArgs args)
    {
      Assert.ArgumentNotNull(args, "args");
      // ResolveTypesChanges reads this key as the Sitecore side, so this step must run before it.
      args.Request.Properties["SitecoreProductTypes"] = this.typeRepository.GetEntities();
    }
  }
}
