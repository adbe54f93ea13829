/*
 * Writes classification specifications to the content store. Each one is keyed by its group's name
 * and external ID and by the classification's own external ID. It reads the
 * "ProductClassificationGroups" property, not the "ClassificationGroups" list used when groups are
 * synchronized.
 */
using Sitecore.Commerce.Data.Products;
using Sitecore.Commerce.Entities.Products;
using Sitecore.Diagnostics;
using Sitecore.Globalization;
using System;
using System.Collections.Generic;

namespace Sitecore.Commerce.Pipelines.Products.SynchronizeClassificationsSpecifications
{
  public class SaveClassificationsSpecificationsToSitecore : SaveToSitecoreProcessor
  {
    private readonly ProductClassificationRepository productClassificationRepository;

    public SaveClassificationsSpecificationsToSitecore(ProductClassificationRepository productClassificationRepository)
    {
      Assert.ArgumentNotNull(productClassificationRepository, "productClassificationRepository");
      this.productClassificationRepository = productClassificationRepository;
    }

    public override void Process(ServicePipelineArgs args)
    {
      Assert.ArgumentNotNull(args, "args");
      UpdateStatus(Translate.Text("Synchronizing classifications specifications"));
      IEnumerable<ClassificationGroup> source = (IEnumerable<ClassificationGroup>)args.Request.Properties["ProductClassificationGroups"];
      if (source == null)
        return;
      foreach (ClassificationGroup group in source)
      {
        // Copies the loop variable into a local so the callback below stays bound to this group.
        ClassificationGroup classificationGroup = group;
        group.Classifications.ParallelForEach<Classification>((Action<Classification>) (c =>
        {
          // Classifications without an external ID or without specifications are skipped silently.
          if (string.IsNullOrEmpty(c.ExternalId) || c.Specifications == null)
            return;
          // These checks run only for a classification that is about to be saved, so a group with
          // nothing to save passes even with an empty name or external ID.
          Assert.IsNotNullOrEmpty(classificationGroup.Name, "classificationGroup.Name");
          Assert.IsNotNullOrEmpty(classificationGroup.ExternalId, "classificationGroup.ExternalId");
          this.productClassificationRepository.SaveSpecifications(classificationGroup.Name, classificationGroup.ExternalId, c.ExternalId, c.Specifications);
        }));
      }
    }
  }
}
