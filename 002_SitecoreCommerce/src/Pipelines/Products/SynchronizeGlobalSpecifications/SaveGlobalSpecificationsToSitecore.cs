/*
 * Saves the global specifications in the request's Specifications property through the
 * specification repository, updating the status text first.
 */
using Sitecore.Commerce.Data.Products;
using Sitecore.Commerce.Entities.Products;
using Sitecore.Diagnostics;
using Sitecore.Globalization;
using System.Collections.Generic;

namespace Sitecore.Commerce.Pipelines.Products.SynchronizeGlobalSpecifications
{
  public class SaveGlobalSpecificationsToSitecore : SaveToSitecoreProcessor
  {
    private readonly SpecificationRepository repository;

    public SaveGlobalSpecificationsToSitecore(SpecificationRepository repository)
    {
      Assert.ArgumentNotNull(repository, "repository");
      this.repository = repository;
    }

    public override void Process(ServicePipelineArgs args)
    {
      Assert.ArgumentNotNull(args, "args");
      this.UpdateStatus(Translate.Text("Synchronizing global specifications"));
      // A null value ends the step; a value of another type makes the cast throw.
      IEnumerable<GlobalSpecification> specifications = (IEnumerable<GlobalSpecification>)args.Request.Properties["Specifications"];
      if (specifications == null)
        return;
      // Each specification goes to the repository's Save through ParallelForEach, with no order
      // set here.
      specifications.ParallelForEach(s => this.repository.Save(s));
    }
  }
}
