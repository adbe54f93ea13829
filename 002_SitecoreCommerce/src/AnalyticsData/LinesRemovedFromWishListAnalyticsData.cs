/*
 * Records removal of lines from a wish list. Initialize pulls the wish list and its removed lines
 * out of the pipeline's RemoveWishListLinesResult, copies scalar fields off the wish list and
 * wraps each line in a factory-built WishListLineAnalyticsData. Serialize writes those values and
 * one dictionary per line into the event's custom values, then passes the wish list's sensitive
 * data and the user id to a GDPRUtility or strips them. Deserialize reads the same keys back.
 * Initialize has to run before Serialize, because Serialize reads the wish list and the line list
 * that Initialize builds.
 */
namespace Sitecore.Commerce.AnalyticsData
{
    using System.Collections.Generic;
    using System.Diagnostics.CodeAnalysis;
    using System.Linq;
    using Services.WishLists;
    using Sitecore.Commerce.Data;
    using Sitecore.Commerce.Entities.WishLists;
    using Sitecore.Commerce.Pipelines;
    using Sitecore.Diagnostics;

    /// <summary>
    /// Defines the AnalyticsData that represents lines removed from a WishList.
    /// </summary>
    public class LinesRemovedFromWishListAnalyticsData : BaseAnalyticsData
    {
        /// <summary>
        /// Gets or sets the ExternalId.
        /// </summary>
        public string ExternalId { get; set; }

        /// <summary>
        /// Gets or sets the User Id.
        /// </summary>
        public string UserId { get; set; }

        /// <summary>
        /// Gets or sets the User Id Facet ID.
        /// </summary>
        public System.Guid UserIdFacet { get; set; }

        /// <summary>
        /// Gets or sets the name of the by-default WishList.
        /// </summary>
        public string WishListName { get; set; }

        /// <summary>
        /// Gets or sets the shop's name.
        /// </summary>
        public string ShopName { get; set; }

        /// <summary>
        /// Gets or sets the wishlist.
        /// </summary>
        public WishList WishList { get; set; }

        /// <summary>
        /// Gets or sets a collection of lines that were removed from the WishList.
        /// </summary>
        [SuppressMessage("Microsoft.Usage", "CA2227:CollectionPropertiesShouldBeReadOnly", Justification = "This is a simple data class")]
        public List<WishListLineAnalyticsData> WishListLines { get; set; }

        /// <summary>
        /// Initializes the analytics data.
        /// </summary>
        /// <param name="args">The args.</param>
        public override void Initialize(ServicePipelineArgs args)
        {
            // Runs before the helpers below, which read this.ServicePipelineArgs rather than the
            // args parameter.
            base.Initialize(args);

            this.WishList = this.GetWishListFromArgs();

            // When the result holds no wish list, every field keeps its default and WishListLines
            // stays null.
            if (this.WishList != null)
            {
                this.ExternalId = this.WishList.ExternalId;
                this.UserId = this.WishList.UserId;
                this.WishListName = this.WishList.Name;
                this.ShopName = this.WishList.ShopName;

                // A null RemovedLines collection reaches InitializeWishListLineData as null, where
                // the argument assertion rejects it. An empty collection yields an empty
                // WishListLines.
                this.InitializeWishListLineData(this.GetRemovedLinesFromArgs());
            }
        }

        /// <summary>
        /// Serializes the analytics data.
        /// </summary>
        /// <param name="customValues">The custom values.</param>
        public override void Serialize(IDictionary<string, object> customValues)
        {
            // For a Dictionary, Add throws on a key that is already present, so Serialize expects
            // customValues to hold none of these keys yet.
            customValues.Add("ExternalId", this.ExternalId);
            customValues.Add("Name", this.WishListName);
            customValues.Add("ShopName", this.ShopName);
            // The value is null when there are no lines. Otherwise it is a List of Dictionary, the
            // concrete type that Deserialize casts back to.
            customValues.Add("WishListLines", this.ReturnWishListLinesCustomValues());

            // The wish list is swapped for its ToBaseType result first, so the move or removal
            // below acts on the same object that AddEntityToEventDictionary stores.
            this.WishList = this.WishList?.ToBaseType<WishList>();
            // For a known visitor, the user id is exchanged for the Guid key that AddGDPRString
            // returns. Only that key goes into the event, under UserIdFacet.
            if (!this.IsAnonymousUser)
            {
                using (var gdprUtility = new Utils.GDPRUtility())
                {
                    this.WishList?.MoveSensitiveDataToContactFacet(gdprUtility);
                    this.UserIdFacet = gdprUtility.AddGDPRString(this.UserId);
                    this.UserId = string.Empty;
                    customValues.Add("UserIdFacet", this.UserIdFacet);
                    // Submit runs inside the using block, before the utility is disposed.
                    gdprUtility.Submit();
                }
            }
            else
            {
                this.WishList?.RemoveSensitiveData();
                this.UserId = string.Empty;
            }

            // UserId is set to an empty string on both branches, so the stored UserId value is
            // always empty, and Deserialize reads it back that way.
            customValues.Add("UserId", this.UserId);
            if (this.WishList != null)
            {
                this.AddEntityToEventDictionary(this.WishList, customValues, "WishList");
            }
        }

        /// <summary>
        /// De-serializes the analytics data.
        /// </summary>
        /// <param name="customValues">The custom values.</param>
        public override void Deserialize(IDictionary<string, object> customValues)
        {
            // Reads the keys that Serialize wrote. WishList is fetched as optional and the other
            // scalars as mandatory. base.Deserialize runs last.
            this.ExternalId = this.GetMandatoryCustomValueAsObject<string>("ExternalId", customValues);
            this.UserId = this.GetMandatoryCustomValueAsObject<string>("UserId", customValues);
            this.WishListName = this.GetMandatoryCustomValueAsObject<string>("Name", customValues);
            this.ShopName = this.GetMandatoryCustomValueAsObject<string>("ShopName", customValues);
            this.WishList = this.GetOptionalCustomValueAsObject<WishList>("WishList", customValues);
            this.WishListLines = new List<WishListLineAnalyticsData>();
            // The as cast relies on the stored value being a List of Dictionary, as
            // ReturnWishListLinesCustomValues builds it. Each entry is rebuilt through the factory
            // and its own Deserialize.
            foreach (Dictionary<string, object> dict in (customValues["WishListLines"] as List<Dictionary<string, object>>) ?? new List<Dictionary<string, object>>())
            {
                var wishListLine = AnalyticsDataInitializerFactory.Create<WishListLineAnalyticsData>();
                wishListLine.Deserialize(dict);
                this.WishListLines.Add(wishListLine);
            }

            base.Deserialize(customValues);
        }

        /// <summary>
        /// Returns the WishListLines line as a list of dictionaries.
        /// </summary>
        /// <returns>The <see cref="IEnumerable{IDictionary}" />.</returns>
        protected virtual IEnumerable<IDictionary<string, object>> ReturnWishListLinesCustomValues()
        {
            // Returns null rather than an empty list when there are no lines. For two lines it
            // returns a list of two dictionaries, each filled by that line's Serialize.
            if (this.WishListLines != null && this.WishListLines.Any())
            {
                var result = new List<Dictionary<string, object>>();

                foreach (var line in this.WishListLines)
                {
                    var dict = new Dictionary<string, object>();
                    line.Serialize(dict);
                    result.Add(dict);
                }

                return result;
            }

            return null;
        }

        /// <summary>
        /// Initializes the collection of <see cref="WishListLineAnalyticsData"/> that represent the lines removed from the WishList.
        /// </summary>
        /// <param name="wishListLines">The <see cref="IEnumerable{WishListLine}"/> that contains the data of removed WishList lines.</param>
        protected virtual void InitializeWishListLineData(IEnumerable<WishListLine> wishListLines)
        {
            Assert.ArgumentNotNull(wishListLines, nameof(wishListLines));
            // The list is recreated on every call, so calling this again replaces the lines
            // instead of appending to them.
            this.WishListLines = new List<WishListLineAnalyticsData>();
            foreach (var wishListLine in wishListLines)
            {
                // Each line object comes from the factory's configuration entry for
                // WishListLineAnalyticsData and is initialized with the same pipeline args plus
                // its own line.
                var lineRemovedFromWishListAnalyticsData = AnalyticsDataInitializerFactory.Create<WishListLineAnalyticsData>();
                lineRemovedFromWishListAnalyticsData.Initialize(this.ServicePipelineArgs, wishListLine);
                this.WishListLines.Add(lineRemovedFromWishListAnalyticsData);
            }
        }

        /// <summary>
        /// Gets the removed WishList lines from the result of the pipeline.
        /// </summary>
        /// <remarks>The pipeline must have completed with a result of type <see cref="RemoveWishListLinesResult"/>.</remarks>
        /// <returns>The collection of lines that were removed from the WishList.</returns>
        protected virtual List<WishListLine> GetRemovedLinesFromArgs()
        {
            Assert.ArgumentNotNull(this.ServicePipelineArgs, "args");
            Assert.IsTrue(this.ServicePipelineArgs.Result is RemoveWishListLinesResult, "args.Result is RemoveWishListLinesResult");
            // Returns null when RemovedLines is null. Otherwise ToList copies the enumerable into
            // a new List.
            if (((RemoveWishListLinesResult)(object)this.ServicePipelineArgs.Result).RemovedLines == null)
            {
                return null;
            }

            return ((RemoveWishListLinesResult)(object)this.ServicePipelineArgs.Result).RemovedLines.ToList();
        }

        /// <summary>
        /// Gets the WishList from the result of the pipeline.
        /// </summary>
        /// <remarks>The pipeline must have completed with a result of type <see cref="RemoveWishListLinesResult"/>.</remarks>
        /// <returns>The WishList.</returns>
        protected virtual WishList GetWishListFromArgs()
        {
            Assert.ArgumentNotNull(this.ServicePipelineArgs, "args");
            Assert.IsTrue(this.ServicePipelineArgs.Result is RemoveWishListLinesResult, "args.Result is RemoveWishListLinesResult");
            // Returns whatever WishList the result holds, possibly null, which Initialize checks
            // for.
            return ((RemoveWishListLinesResult)(object)this.ServicePipelineArgs.Result).WishList;
        }
    }
}
