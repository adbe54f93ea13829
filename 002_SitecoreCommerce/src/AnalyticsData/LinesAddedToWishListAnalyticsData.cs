/*
 * Records lines added to a wish list, taken from an AddLinesToWishListResult. Initialize copies
 * the wish list's ids, name and shop, then builds one WishListLineAnalyticsData per added line
 * through AnalyticsDataInitializerFactory. Serialize writes the wish list values, a list of
 * per-line dictionaries produced by each line object's own Serialize, an empty UserId, a
 * UserIdFacet Guid for signed-in users, and the wish list entity. Deserialize rebuilds the line
 * objects from those dictionaries. The line objects own the per-line keys, and this class only
 * nests their dictionaries under WishListLines.
 */
namespace Sitecore.Commerce.AnalyticsData
{
    using System;
    using System.Collections.Generic;
    using System.Diagnostics.CodeAnalysis;
    using System.Linq;
    using Sitecore.Commerce.Entities.WishLists;
    using Sitecore.Commerce.Extensions;
    using Sitecore.Commerce.Pipelines;
    using Sitecore.Commerce.Services;
    using Sitecore.Commerce.Services.WishLists;
    using Sitecore.Commerce.Utils;
    using Sitecore.Diagnostics;

    /// <summary>Event data for the lines added to wish list event. These are extracted from the pipeline arguments.</summary>
    public class LinesAddedToWishListAnalyticsData : BaseAnalyticsData
    {
        /// <summary>Gets or sets the external id if one is available. When this field is set, we also need a custom wish list system to use to find the wish list by external ID.</summary>
        public string ExternalId { get; set; }

        public string UserId { get; set; }

        public Guid UserIdFacet { get; set; }

        /// <summary>Gets or sets the name of the wish list.</summary>
        public string WishListName { get; set; }

        public string ShopName { get; set; }

        public WishList WishList { get; set; }

        /// <summary>Gets or sets the wish list lines.</summary>
        [SuppressMessage("Microsoft.Usage", "CA2227:CollectionPropertiesShouldBeReadOnly", Justification = "This is a simple data class")]
        public List<WishListLineAnalyticsData> WishListLines { get; set; }

        /// <summary>Initializes the analytics data from a service pipeline arguments instance.</summary>
        /// <param name="args">The arguments.</param>
        public override void Initialize(ServicePipelineArgs args)
        {
            base.Initialize(args);

            this.WishList = this.GetWishListFromArgs();
            // When the result has no wish list, none of the fields or lines are set and
            // WishListLines stays unassigned.
            if (this.WishList != null)
            {
                this.ExternalId = this.WishList.ExternalId;
                this.UserId = this.WishList.UserId;

                this.WishListName = this.WishList.Name;
                this.ShopName = this.WishList.ShopName;
                // The added lines come from the same result; a null AddedLines reaches
                // InitializeWishListLineData, whose assertion rejects it.
                this.InitializeWishListLineData(this.GetAddedLinesFromArgs());
            }
        }

        /// <summary>Creates an custom values dictionary from this instance members.</summary>
        /// <param name="customValues">The custom values dictionary to be created from this instance members.</param>
        public override void Serialize(IDictionary<string, object> customValues)
        {
            customValues.Add("ExternalId", this.ExternalId);
            customValues.Add("Name", this.WishListName);
            customValues.Add("ShopName", this.ShopName);
            // The line dictionaries are built before the wish list is reduced and its personal
            // data handled below.
            customValues.Add("WishListLines", this.ReturnWishListLinesCustomValues());
            // WishList is replaced by ToBaseType<WishList>(), so both the sensitive data steps and
            // the stored WishList entry use that result.
            this.WishList = this.WishList?.ToBaseType<WishList>();

            if (!IsAnonymousUser)
            {
                using (var gdpr = new GDPRUtility())
                {
                    this.WishList?.MoveSensitiveDataToContactFacet(gdpr);

                    // The facet Guid is created from the UserId copied in Initialize, and UserId
                    // is then blanked, so only the Guid identifies the user.
                    this.UserIdFacet = gdpr.AddGDPRString(this.UserId);
                    this.UserId = string.Empty;
                    customValues.Add("UserIdFacet", this.UserIdFacet);

                    gdpr.Submit();
                }
            }
            else
            {
                this.WishList?.RemoveSensitiveData();
                this.UserId = string.Empty;
            }

            // UserId is an empty string in both branches; the key is still written because
            // Deserialize reads it as mandatory.
            customValues.Add("UserId", this.UserId);
            if (this.WishList != null)
            {
                this.AddEntityToEventDictionary(this.WishList, customValues, "WishList");
            }
        }

        /// <summary>Initializes the instance members from deserialized custom values dictionary.</summary>
        /// <param name="customValues">The custom values dictionary used to initialize this instance members.</param>
        public override void Deserialize(IDictionary<string, object> customValues)
        {
            this.ExternalId = this.GetMandatoryCustomValueAsObject<string>("ExternalId", customValues);
            this.UserId = this.GetMandatoryCustomValueAsObject<string>("UserId", customValues);
            this.WishListName = this.GetMandatoryCustomValueAsObject<string>("Name", customValues);
            this.ShopName = this.GetMandatoryCustomValueAsObject<string>("ShopName", customValues);
            this.WishList = this.GetOptionalCustomValueAsObject<WishList>("WishList", customValues);
            this.WishListLines = new List<WishListLineAnalyticsData>();
            // The as cast expects the List<Dictionary<string, object>> that
            // ReturnWishListLinesCustomValues builds; a value of any other type casts to null.
            var wishListLines = customValues["WishListLines"] as List<Dictionary<string, object>>;
            foreach (var dictionary in wishListLines ?? new List<Dictionary<string, object>>())
            {
                // Line objects come from the same factory call as in InitializeWishListLineData,
                // so both paths create line data the same way.
                var data = AnalyticsDataInitializerFactory.Create<WishListLineAnalyticsData>();
                data.Deserialize(dictionary);
                this.WishListLines.Add(data);
            }

            base.Deserialize(customValues);
        }

        /// <summary>Return line custom values from a line entity.</summary>
        /// <returns>The line custom values dictionary.</returns>
        protected virtual IEnumerable<IDictionary<string, object>> ReturnWishListLinesCustomValues()
        {
            // With no lines the method returns null instead of an empty list, so the WishListLines
            // key then holds null.
            if (this.WishListLines == null || !this.WishListLines.Any())
            {
                return null;
            }

            // Each line gets its own dictionary, which keeps line keys apart from the wish list's
            // keys; two lines give a list of two dictionaries in line order.
            List<Dictionary<string, object>> lineCustomValuesList = new List<Dictionary<string, object>>();
            foreach (WishListLineAnalyticsData wishListLineAnalyticsData in this.WishListLines)
            {
                Dictionary<string, object> instance = new Dictionary<string, object>();
                wishListLineAnalyticsData.Serialize(instance);
                lineCustomValuesList.Add(instance);
            }

            return lineCustomValuesList;
        }

        /// <summary>Initializes the analytics data from a service pipeline arguments instance.</summary>
        /// <param name="wishListLines">The wish list lines.</param>
        protected virtual void InitializeWishListLineData(IEnumerable<WishListLine> wishListLines)
        {
            // The argument comes from GetAddedLinesFromArgs, which returns null when the result
            // has no added lines, and this assertion rejects that null before enumeration.
            Assert.ArgumentNotNull(wishListLines, "wishListLines");

            this.WishListLines = new List<WishListLineAnalyticsData>();
            foreach (var wishListLine in wishListLines)
            {
                var instance = AnalyticsDataInitializerFactory.Create<WishListLineAnalyticsData>();
                // Each line object is initialized with the same pipeline arguments plus its own
                // line.
                instance.Initialize(this.ServicePipelineArgs, wishListLine);
                this.WishListLines.Add(instance);
            }
        }

        /// <summary>Gets the order added lines from the result (<see cref="args.Result"/>).</summary>
        /// <returns>The added lines.</returns>
        protected virtual List<WishListLine> GetAddedLinesFromArgs()
        {
            Assert.ArgumentNotNull(this.ServicePipelineArgs, "args");
            Assert.IsTrue(this.ServicePipelineArgs.Result is AddLinesToWishListResult, "args.Result is AddLinesToWishListResult");

            // AddedLines is copied into a new list with ToList, and a null is passed on as null
            // rather than as an empty list.
            return ((AddLinesToWishListResult)this.ServicePipelineArgs.Result).AddedLines == null ? null : ((AddLinesToWishListResult)this.ServicePipelineArgs.Result).AddedLines.ToList();
        }

        /// <summary>Gets the wish list result from the pipeline arguments.</summary>
        /// <returns>The wish list result.</returns>
        protected virtual WishList GetWishListFromArgs()
        {
            // Both getters assert the arguments and the result type, so calling either one with
            // another result type fails the assertion before any cast.
            Assert.ArgumentNotNull(this.ServicePipelineArgs, "args");
            Assert.IsTrue(this.ServicePipelineArgs.Result is AddLinesToWishListResult, "args.Result is AddLinesToWishListResult");

            return ((AddLinesToWishListResult)this.ServicePipelineArgs.Result).WishList;
        }
    }
}
