/*
 * Reads every manufacturer from the manufacturer repository and stores the result under the
 * request property SitecoreManufacturers. ResolveManufacturersChanges reads that key as its
 * Sitecore-side input.
 */
using Sitecore.Commerce.Data.Products;
using Sitecore.Commerce.Entities.Products;
using Sitecore.Diagnostics;

namespace Sitecore.Commerce.Pipelines.Products.SynchronizeManufacturers
{
  /// <summary>Defines a processor which reads manufacturers from Sitecore. </summary>
  public class ReadSitecoreManufacturers : PipelineProcessor<ServicePipelineArgs>
  {
    private readonly ArtifactRepository<Manufacturer> manufacturerRepository;

    /// <summary>
    /// Initializes a new instance of the <see cref="ReadSitecoreManufacturers"/> class.
    /// </summary>
    /// <param name="manufacturerRepository">The manufacturer repository.</param>
    public ReadSitecoreManufacturers(ArtifactRepository<Manufacturer> manufacturerRepository)
    {
      Assert.ArgumentNotNull(manufacturerRepository, nameof(manufacturerRepository));

      this.manufacturerRepository = manufacturerRepository;
    }

    /// <summary>
    /// Processes the specified argument.
    /// </summary>
    /// <param name="args">The argument.</param>
    public override void Process(ServicePipelineArgs args)
    {
      Assert.ArgumentNotNull(args, nameof(args));

      // The repository result is stored as returned, with no filtering or copying here.
      args.Request.Properties["SitecoreManufacturers"] = this.manufacturerRepository.GetEntities();
    }
  }
}
