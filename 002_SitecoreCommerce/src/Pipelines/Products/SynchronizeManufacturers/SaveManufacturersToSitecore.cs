/*
 * Saves the manufacturers in the request's Manufacturers property through the manufacturer
 * repository. That property holds the output of ResolveManufacturersChanges. Unlike the resources
 * step, this step does no direction check.
 */
using Sitecore.Commerce.Data.Products;
using Sitecore.Commerce.Entities.Products;
using Sitecore.Diagnostics;
using Sitecore.Globalization;
using System.Collections.Generic;

namespace Sitecore.Commerce.Pipelines.Products.SynchronizeManufacturers
{
  /// <summary>
  /// Defines a processor which saves <see cref="T:Sitecore.Commerce.Entities.Products.Manufacturer" />'s to Sitecore
  /// </summary>
  public class SaveManufacturersToSitecore : SaveToSitecoreProcessor
  {
    private readonly ArtifactRepository<Manufacturer> manufacturerRepository;

    /// <summary>
    /// Initializes a new instance of the <see cref="SaveManufacturersToSitecore"/> class.
    /// </summary>
    /// <param name="manufacturerRepository">The manufacturer repository.</param>
    public SaveManufacturersToSitecore(ArtifactRepository<Manufacturer> manufacturerRepository)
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

      // The status is set before the null check, so it appears even when there is nothing to save.
      this.UpdateStatus(Translate.Text("Synchronizing manufacturers"));

      // A null value ends the step; a value of another type makes the cast throw.
      var manufacturers = (IEnumerable<Manufacturer>)args.Request.Properties["Manufacturers"];
      if (manufacturers == null)
      {
        return;
      }

      // Each manufacturer is passed to the repository's Save through the ParallelForEach
      // extension; this code sets no order for the saves.
      manufacturers.ParallelForEach(m => this.manufacturerRepository.Save(m));
    }
  }
}
