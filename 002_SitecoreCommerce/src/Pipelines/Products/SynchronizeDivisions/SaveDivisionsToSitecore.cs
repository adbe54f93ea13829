/*
 * Saves the divisions in the request's Divisions property, which is the output of
 * ResolveDivisionsChanges, through the division repository. It sets the status text first and does
 * no direction check.
 */
using Sitecore.Commerce.Data.Products;
using Sitecore.Commerce.Entities.Products;
using Sitecore.Diagnostics;
using Sitecore.Globalization;
using System.Collections.Generic;

namespace Sitecore.Commerce.Pipelines.Products.SynchronizeDivisions
{
  /// <summary>Defines a processor which saves <see cref="T:Sitecore.Commerce.Entities.Products.Division" />'s to Sitecore</summary>
  public class SaveDivisionsToSitecore : SaveToSitecoreProcessor
  {
    private readonly ArtifactRepository<Division> divisionRepository;

    /// <summary>
    /// Initializes a new instance of the <see cref="SaveDivisionsToSitecore"/> class.
    /// </summary>
    /// <param name="divisionRepository">The division repository.</param>
    public SaveDivisionsToSitecore(ArtifactRepository<Division> divisionRepository)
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

      this.UpdateStatus(Translate.Text("Synchronizing divisions"));

      // A null value ends the step; a value of another type makes the cast throw.
      var divisions = (IEnumerable<Division>)args.Request.Properties["Divisions"];
      if (divisions == null)
      {
        return;
      }

      // Each division is passed to the repository's Save through the ParallelForEach extension;
      // this code sets no order for the saves.
      divisions.ParallelForEach(d => this.divisionRepository.Save(d));
    }
  }
}
