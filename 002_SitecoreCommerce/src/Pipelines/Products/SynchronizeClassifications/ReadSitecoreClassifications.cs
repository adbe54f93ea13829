/*
 * Reads all classification groups from the group repository and fills each group's Classifications
 * from the classification repository. It looks them up by the group's Sitecore item id as a
 * string. The filled list is stored under SitecoreClassificationGroups.
 */
using Sitecore.Commerce.Data.Products;
using Sitecore.Commerce.Entities.Products;
using Sitecore.Diagnostics;
using System.Linq;

namespace Sitecore.Commerce.Pipelines.Products.SynchronizeClassifications
{
  public class ReadSitecoreClassifications : PipelineProcessor<ServicePipelineArgs>
  {
    private readonly ProductClassificationGroupRepository classificationGroupRepository;

    private readonly ProductClassificationRepository classificationRepository;

    public ReadSitecoreClassifications(ProductClassificationGroupRepository classificationGroupRepository, ProductClassificationRepository classificationRepository)
    {
      Assert.ArgumentNotNull(classificationGroupRepository, "classificationGroupRepository");
      Assert.ArgumentNotNull(classificationRepository, "classificationRepository");
      this.classificationGroupRepository = classificationGroupRepository;
      this.classificationRepository = classificationRepository;
    }

    public override void Process(ServicePipelineArgs args)
    {
      Assert.ArgumentNotNull(args, nameof(args));
      // ToList fixes the group objects, so the classifications assigned in the loop stay on the
      // same objects that are stored under the key.
      var source = this.classificationGroupRepository.GetEntities().ToList<ClassificationGroup>();
      // Makes one classification repository call per group; a group with no classifications gets
      // an empty list, as long as GetEntities returns an empty sequence.
      foreach (ClassificationGroup classificationGroup in source)
        classificationGroup.Classifications = this.classificationRepository.GetEntities(classificationGroup.SitecoreItemId.ToString()).ToList<Classification>();
      // An empty repository still stores an empty list rather than null.
      args.Request.Properties["SitecoreClassificationGroups"] = source;
    }
  }
}
