/*
 * Reads every division from the division repository and stores the result under the request
 * property SitecoreDivisions. ResolveDivisionsChanges reads that key as its Sitecore-side input.
 */
using Sitecore.Commerce.Data.Products;
using Sitecore.Commerce.Entities.Products;
using Sitecore.Diagnostics;

namespace Sitecore.Commerce.Pipelines.Products.SynchronizeDivisions
{
  /// <summary>Defines a processor which reads divisions from Sitecore.</summary>
  public class ReadSitecoreDivisions : PipelineProcessor<ServicePipelineArgs>
  {
    private readonly ArtifactRepository<Division> divisionRepository;

    /// <summary>
    /// Initializes a new instance of the <see cref="ReadSitecoreDivisions"/> class.
    /// </summary>
    /// <param name="divisionRepository">The division repository.</param>
    public ReadSitecoreDivisions(ArtifactRepository<Division> divisionRepository)
    {
      Assert.ArgumentNotNull(divisionRepository, nameof(divisionRepository));

      this.divisionRepository = divisionRepository;
    }

    /// <summary>
    /// Processes the specified argument.
    /// </summary>
    /// <param name="args">The argument.</param>
    public override void Process(ServicePipelineArgs args)
    {
      Assert.ArgumentNotNull(args, nameof(args));

      // The repository result is stored as returned, with no filtering or copying, and any earlier
      // value under the key is replaced.
      args.Request.Properties["SitecoreDivisions"] = this.divisionRepository.GetEntities();
    }
  }
}
