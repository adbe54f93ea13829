/*
 * Saves the resources listed in the request's Resources property through the resource repository.
 * It does this only when the synchronization request's direction is Inbound or Both. The status
 * text is set before the direction check, so it shows even when the step then does nothing.
 */
using Sitecore.Commerce.Data.Products;
using Sitecore.Commerce.Entities.Products;
using Sitecore.Commerce.Services.Products;
using Sitecore.Diagnostics;
using Sitecore.Globalization;
using System.Collections.Generic;

namespace Sitecore.Commerce.Pipelines.Products.SynchronizeResources
{
  /// <summary>
  /// Defines a processor which saves <see cref="T:Sitecore.Commerce.Entities.Products.Resource" />'s to Sitecore
  /// </summary>
  public class SaveResourcesToSitecore : SaveToSitecoreProcessor
  {
    private readonly ArtifactRepository<Resource> resourceRepository;

    /// <summary>
    /// Initializes a new instance of the <see cref="SaveResourcesToSitecore"/> class.
    /// </summary>
    /// <param name="resourceRepository">The resource repository.</param>
    public SaveResourcesToSitecore(ArtifactRepository<Resource> resourceRepository)
    {
      Assert.ArgumentNotNull(resourceRepository, nameof(resourceRepository));

      this.resourceRepository = resourceRepository;
    }

    /// <summary>
    /// Processes the specified argument.
    /// </summary>
    /// <param name="args">The argument.</param>
    public override void Process(ServicePipelineArgs args)
    {
      Assert.ArgumentNotNull(args, nameof(args));

      this.UpdateStatus(Translate.Text("Synchronizing resources"));

      // The request must be a SynchronizationRequest, or the cast throws InvalidCastException.
      var direction = ((SynchronizationRequest)args.Request).Direction;
      // Any direction other than Inbound or Both ends the step without saving anything.
      if (direction != Sitecore.Commerce.Products.Direction.Inbound && direction != Sitecore.Commerce.Products.Direction.Both)
      {
        return;
      }

      // A null value, meaning nothing was gathered, ends the step; any other type under this key
      // throws on the cast.
      var resources = (IEnumerable<Resource>)args.Request.Properties["Resources"];

      if (resources == null)
      {
        return;
      }

      // Each resource is handed to the repository's Save through the ParallelForEach extension;
      // this code sets no order for the saves.
      resources.ParallelForEach(r => this.resourceRepository.Save(r));
    }
  }
}
