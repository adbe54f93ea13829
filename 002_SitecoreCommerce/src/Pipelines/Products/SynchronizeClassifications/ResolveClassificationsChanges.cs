/*
 * Merges classification groups from the content store with those from the outside shop system into
 * one list to be saved. Process keys both sides by ExternalId. For each ID found on both sides it
 * builds a new group that takes the external name and description and gets its classifications
 * from MergeClassifications. For inbound or two-way runs it also keeps groups found only on the
 * external side. MergeClassifications asks the synchronization strategy which side wins for each
 * matching classification. The result overwrites the "ClassificationGroups" request property,
 * which is also the key the external side is read from, so later steps see only the merged list.
 */
using Sitecore.Commerce.Entities;
using Sitecore.Commerce.Entities.Products;
using Sitecore.Commerce.Products;
using Sitecore.Commerce.Services.Products;
using Sitecore.Configuration;
using System.Collections.Generic;
using System.Linq;

namespace Sitecore.Commerce.Pipelines.Products.SynchronizeClassifications
{
    public class ResolveClassificationsChanges : ResolveChangesProcessor
    {
        private readonly IEntityFactory entityFactory;

        private readonly ISynchronizationStrategy synchronizationStrategy;

        public ResolveClassificationsChanges(ISynchronizationStrategy synchronizationStrategy) : base(synchronizationStrategy)
        {
            // Resolved from configuration by the name "entityFactory" and used to create a new
            // merged group, so neither input instance is changed.
            this.entityFactory = (IEntityFactory)Factory.CreateObject("entityFactory", true);
            // Kept in this class as well as handed to the base, because MergeClassifications calls
            // this field directly.
            this.synchronizationStrategy = synchronizationStrategy;
        }

        public override void Process(ServicePipelineArgs args)
        {
            SynchronizationRequest request = (SynchronizationRequest)args.Request;
            // ToDictionary throws on a duplicate or null ExternalId, so each side must carry
            // unique, non-null external IDs.
            IDictionary<string, ClassificationGroup> dictionary = ((IEnumerable<ClassificationGroup>)this.GetSitecoreEntities(args)).ToDictionary<ClassificationGroup, string, ClassificationGroup>((ClassificationGroup entity) => entity.ExternalId, (ClassificationGroup entity) => entity);
            Dictionary<string, ClassificationGroup> dictionary2 = ((IEnumerable<ClassificationGroup>)this.GetExternalCommerceSystemEntities(args)).ToDictionary<ClassificationGroup, string, ClassificationGroup>((ClassificationGroup entity) => entity.ExternalId, (ClassificationGroup entity) => entity);
            List<ClassificationGroup> list = new List<ClassificationGroup>();
            // Only external groups drive this loop, so a group that exists only in the content
            // store never reaches the output.
            foreach (ClassificationGroup current in ((IDictionary<string, ClassificationGroup>)dictionary2).Values)
            {
                if (dictionary.ContainsKey(current.ExternalId))
                {
                    ClassificationGroup classificationGroup = entityFactory.Create<ClassificationGroup>("ClassificationGroup");
                    classificationGroup.ExternalId = current.ExternalId;
                    classificationGroup.Name = current.Name;
                    classificationGroup.Description = current.Description;
                    // The external classifications are passed first and the content-store
                    // classifications second, which matches the parameter order of
                    // MergeClassifications.
                    classificationGroup.Classifications = this.MergeClassifications(request.Direction, current.Classifications, dictionary[current.ExternalId].Classifications).ToList<Classification>();
                    list.Add(classificationGroup);
                }
                else
                {
                    // Outbound-only runs drop external groups that the content store does not
                    // know.
                    if (request.Direction == Direction.Inbound || request.Direction == Direction.Both)
                    {
                        list.Add(current);
                    }
                }
            }
            // The base Process is not called, so the saved list is exactly what this loop built.
            this.SaveEntities(args, list);
        }

        /// <summary>
        /// Returns the content-store classifications that win outbound, followed by the external
        /// ones that win or are new. Example with Direction.Both, external {A, B}, content store
        /// {B, C} and the strategy answering UpdateIn.Sitecore for B: the inbound pass yields
        /// external A and B. The outbound pass skips C because it has no external match, and skips
        /// B because the answer is not ExternalCommerceSystem. The result is A, B.
        /// </summary>
        protected virtual IEnumerable<Classification> MergeClassifications(Direction direction, IEnumerable<Classification> externalCommerceSystemClassifications, IEnumerable<Classification> sitecoreClassifications)
        {
            IDictionary<string, Classification> dictionary = sitecoreClassifications.ToDictionary((Classification entity) => entity.ExternalId, (Classification entity) => entity);
            IDictionary<string, Classification> dictionary2 = externalCommerceSystemClassifications.ToDictionary((Classification entity) => entity.ExternalId, (Classification entity) => entity);
            List<Classification> list = new List<Classification>();
            List<Classification> list2 = new List<Classification>();
            if (direction == Direction.Inbound || direction == Direction.Both)
            {
                foreach (Classification current in dictionary2.Values)
                {
                    if (dictionary.ContainsKey(current.ExternalId))
                    {
                        // In both passes the strategy receives the external item first and the
                        // content-store item second.
                        if (this.synchronizationStrategy.Resolve(direction, current, dictionary[current.ExternalId]) == UpdateIn.Sitecore)
                        {
                            list2.Add(current);
                        }
                    }
                    else
                    {
                        list2.Add(current);
                    }
                }
            }
            if (direction == Direction.Outbound || direction == Direction.Both)
            {
                foreach (Classification current2 in dictionary.Values)
                {
                    // A content-store classification with no external counterpart is never
                    // returned, even on outbound runs.
                    if (dictionary2.ContainsKey(current2.ExternalId) && this.synchronizationStrategy.Resolve(direction, dictionary2[current2.ExternalId], current2) == UpdateIn.ExternalCommerceSystem)
                    {
                        list.Add(current2);
                    }
                }
            }
            return list.Concat(list2);
        }

        protected override IEnumerable<ProductEntity> GetSitecoreEntities(ServicePipelineArgs args)
        {
            // Falls back to an empty sequence when the property holds null or anything that is not
            // a sequence of ClassificationGroup.
            return args.Request.Properties["SitecoreClassificationGroups"] as IEnumerable<ClassificationGroup> ?? Enumerable.Empty<ClassificationGroup>();
        }

        protected override IEnumerable<ProductEntity> GetExternalCommerceSystemEntities(ServicePipelineArgs args)
        {
            return args.Request.Properties["ClassificationGroups"] as IEnumerable<ClassificationGroup> ?? Enumerable.Empty<ClassificationGroup>();
        }

        protected override void SaveEntities(ServicePipelineArgs args, IEnumerable<ProductEntity> productEntities)
        {
            // Cast is lazy, so an element that is not a ClassificationGroup fails only when a
            // later step enumerates the list.
            args.Request.Properties["ClassificationGroups"] = productEntities.Cast<ClassificationGroup>();
        }
    }
}
