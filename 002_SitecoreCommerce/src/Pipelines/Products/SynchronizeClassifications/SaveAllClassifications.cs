/*
 * Writes the merged classification groups to the content store. It saves each group first, then
 * saves its classifications under that group's item ID. It reads "ClassificationGroups", the list
 * left by ResolveClassificationsChanges.
 */
using Sitecore.Commerce.Data.Products;
using Sitecore.Commerce.Entities.Products;
using Sitecore.Diagnostics;
using Sitecore.Globalization;
using System;
using System.Collections.Generic;

namespace Sitecore.Commerce.Pipelines.Products.SynchronizeClassifications
{
  public class SaveAllClassifications : SaveToSitecoreProcessor
  {
    private readonly ArtifactRepository<ClassificationGroup> productClassificationGroupRepository;

    private readonly ProductClassificationRepository productClassificationRepository;

    public SaveAllClassifications(ArtifactRepository<ClassificationGroup> productClassificationGroupRepository, ProductClassificationRepository productClassificationRepository)
    {
      Assert.ArgumentNotNull(productClassificationGroupRepository, "productClassificationGroupRepository");
      Assert.ArgumentNotNull(productClassificationRepository, "productClassificationRepository");
      this.productClassificationGroupRepository = productClassificationGroupRepository;
      this.productClassificationRepository = productClassificationRepository;
    }

    public override void Process(ServicePipelineArgs args)
    {
      Assert.ArgumentNotNull(args, "args");
      UpdateStatus(Translate.Text("Synchronizing classifications"));
      // The cast throws if the property holds a non-null value of another type; null simply ends
      // the step.
      IEnumerable<ClassificationGroup> source = (IEnumerable<ClassificationGroup>)args.Request.Properties["ClassificationGroups"];
      if (source == null)
        return;
      foreach (ClassificationGroup entity in source)
      {
        // A group whose save returns an empty item ID is skipped, so none of its classifications
        // are saved.
        if (!(this.productClassificationGroupRepository.Save(entity).SitecoreItemId == Guid.Empty))
        {
          // The group's item ID is turned into a string once and used as the parent key for every
          // classification in it.
          string id = entity.SitecoreItemId.ToString();
          entity.Classifications.ForEach((System.Action<Classification>) (p => this.productClassificationRepository.Save(p, id)));
        }
      }
    }
  }
}
