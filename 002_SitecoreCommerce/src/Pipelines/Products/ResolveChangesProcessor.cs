/*
 * Splits product entities into those to write to Sitecore and those to write to the external
 * commerce system, based on the request's direction and an injected strategy. A subclass supplies
 * both sides' entities and the save step. Process keys each side by ExternalId, walks the external
 * side for inbound work and the Sitecore side for outbound work, then hands one combined sequence
 * to SaveEntities.
 */
namespace Sitecore.Commerce.Pipelines.Products
{
  using System.Collections.Generic;
  using System.Linq;
  using Sitecore.Commerce.Data.Products;
  using Sitecore.Commerce.Entities.Products;
  using Sitecore.Commerce.Products;
  using Sitecore.Commerce.Services.Products;
  using Sitecore.Diagnostics;

  public abstract class ResolveChangesProcessor : PipelineProcessor<ServicePipelineArgs>
  {
    private readonly ISynchronizationStrategy synchronizationStrategy;
    protected ResolveChangesProcessor(ISynchronizationStrategy synchronizationStrategy)
    {
      Assert.ArgumentNotNull(synchronizationStrategy, "synchronizationStrategy");
      this.synchronizationStrategy = synchronizationStrategy;
    }

    public override void Process(ServicePipelineArgs args)
    {
      var request = (SynchronizationRequest)args.Request;
      // ToDictionary throws if two entities share an ExternalId or one has a null ExternalId, so
      // each side must hold unique, non-null ids.
      var sitecoreEntities = this.GetSitecoreEntities(args).ToDictionary(entity => entity.ExternalId, entity => entity);
      var ecEntities = this.GetExternalCommerceSystemEntities(args).ToDictionary(entity => entity.ExternalId, entity => entity);
      var toEC = new List<ProductEntity>();
      var toSitecore = new List<ProductEntity>();
      if (request.Direction == Direction.Inbound || request.Direction == Direction.Both)
      {
        foreach (var externalSystemEntity in ecEntities.Values)
        {
          if (sitecoreEntities.ContainsKey(externalSystemEntity.ExternalId))
          {
            if (this.synchronizationStrategy.Resolve(request.Direction, externalSystemEntity, sitecoreEntities[externalSystemEntity.ExternalId]) == UpdateIn.Sitecore)
            {
              toSitecore.Add(externalSystemEntity);
            }
          }
          else
          {
            // An external entity with no Sitecore match is taken for Sitecore without asking the
            // strategy.
            toSitecore.Add(externalSystemEntity);
          }
        }
      }

      if (request.Direction == Direction.Outbound || request.Direction == Direction.Both)
      {
        foreach (var sitecoreEntity in sitecoreEntities.Values)
        {
          // Sitecore entities with no external match are never added, and with Direction.Both a
          // matched pair is resolved twice, once in each loop. Example: Sitecore {A,B}, external
          // {B,C}, Both: C goes to Sitecore, B goes wherever each Resolve call answers, and A is
          // dropped.
          if (ecEntities.ContainsKey(sitecoreEntity.ExternalId)
            && this.synchronizationStrategy.Resolve(request.Direction, ecEntities[sitecoreEntity.ExternalId], sitecoreEntity) == UpdateIn.ExternalCommerceSystem)
          {
            toEC.Add(sitecoreEntity);
          }
        }
      }

      // Outbound entities come first in the combined sequence, followed by inbound ones.
      this.SaveEntities(args, toEC.Concat(toSitecore));
    }

    protected abstract IEnumerable<ProductEntity> GetSitecoreEntities(ServicePipelineArgs args);

    protected abstract IEnumerable<ProductEntity> GetExternalCommerceSystemEntities(ServicePipelineArgs args);

    protected abstract void SaveEntities(ServicePipelineArgs args, IEnumerable<ProductEntity> productEntities);
  }
}
