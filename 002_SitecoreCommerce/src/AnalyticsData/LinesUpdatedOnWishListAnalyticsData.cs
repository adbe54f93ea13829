/*
 * Records updates to wish list lines. It follows the same flow as the removal event, but reads
 * from an UpdateWishListLinesResult and its UpdatedLines. Initialize copies the wish list's id,
 * owner, name and shop and builds one WishListLineAnalyticsData per updated line. Serialize stores
 * these values and the per-line dictionaries, then hands the wish list's sensitive data and the
 * user id to a GDPRUtility for known visitors or removes them for anonymous ones. Deserialize
 * restores the same keys, so Initialize must precede Serialize and the key names must stay paired
 * between the two methods.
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
    /// Defines the AnalyticsData that represents lines updated on a WishList.
    /// </summary>
    public class LinesUpdatedOnWishListAnalyticsData : BaseAnalyticsData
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
        /// Gets or sets a collection of lines that were updated on the WishList.
        /// </summary>
        [SuppressMessage("Microsoft.Usage", "CA2227:CollectionPropertiesShouldBeReadOnly", Justification = "This is a simple data class")]
        public List<WishListLineAnalyticsData> WishListLines { get; set; }

        /// <summary>
        /// Initializes the analytics data.
        /// </summary>
        /// <param name="args">The args.</param>
        public override void Initialize(ServicePipelineArgs args)
        {
            // The base call comes first, because the helpers read this.ServicePipelineArgs, not
            // the args parameter.
            base.Initialize(args);

            this.WishList = this.GetWishListFromArgs();

            // Without a wish list on the result, the fields stay at their defaults and
            // WishListLines is never created.
            if (this.WishList != null)
            {
                this.ExternalId = this.WishList.ExternalId;
                this.UserId = this.WishList.UserId;
                this.WishListName = this.WishList.Name;
                this.ShopName = this.WishList.ShopName;

                // A null UpdatedLines arrives here as null and is rejected by the argument
                // assertion in InitializeWishListLineData. No updated lines gives an empty list.
                this.InitializeWishListLineData(this.GetUpdatedLinesFromArgs());
            }
        }

        /// <summary>
        /// Serializes the analytics data.
        /// </summary>
        /// <param name="customValues">The custom values.</param>
        public override void Serialize(IDictionary<string, object> customValues)
        {
            // Add throws on duplicate keys in a Dictionary, so customValues must not already
            // contain these entries.
            customValues.Add("ExternalId", this.ExternalId);
            customValues.Add("Name", this.WishListName);
            customValues.Add("ShopName", this.ShopName);
            // Null when no lines were updated. Otherwise it is a List of Dictionary, which matches
            // the cast in Deserialize.
            customValues.Add("WishListLines", this.ReturnWishListLinesCustomValues());

            // The wish list is replaced by its ToBaseType result before sensitive data is handled,
            // so the object stored at the end is the one that was cleaned.
            this.WishList = this.WishList?.ToBaseType<WishList>();
            // For a known visitor, the Guid key that the GDPRUtility returns for the user id is
            // kept under UserIdFacet, in place of the id itself.
            if (!this.IsAnonymousUser)
            {
                using (var gdprUtility = new Utils.GDPRUtility())
                {
                    this.WishList?.MoveSensitiveDataToContactFacet(gdprUtility);
                    this.UserIdFacet = gdprUtility.AddGDPRString(this.UserId);
                    this.UserId = string.Empty;
                    customValues.Add("UserIdFacet", this.UserIdFacet);
                    // Submit is called before the using block disposes the utility.
                    gdprUtility.Submit();
                }
            }
            else
            {
                this.WishList?.RemoveSensitiveData();
                this.UserId = string.Empty;
            }

            // Both branches have cleared UserId by now, so an empty string is what gets stored
            // here.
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
            // WishList is optional and the other scalars are mandatory. base.Deserialize is called
            // after this class's own keys are read.
            this.ExternalId = this.GetMandatoryCustomValueAsObject<string>("ExternalId", customValues);
            this.UserId = this.GetMandatoryCustomValueAsObject<string>("UserId", customValues);
            this.WishListName = this.GetMandatoryCustomValueAsObject<string>("Name", customValues);
            this.ShopName = this.GetMandatoryCustomValueAsObject<string>("ShopName", customValues);
            this.WishList = this.GetOptionalCustomValueAsObject<WishList>("WishList", customValues);
            this.WishListLines = new List<WishListLineAnalyticsData>();
            // Each stored dictionary becomes a factory-created WishListLineAnalyticsData through
            // its own Deserialize. The as cast expects exactly a List of Dictionary.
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
            // An empty line list serializes as null. Three lines serialize as a list of three
            // dictionaries.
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
        /// Initializes the collection of <see cref="WishListLineAnalyticsData"/> that represent the lines updated on the WishList.
        /// </summary>
        /// <param name="wishListLines">The <see cref="IEnumerable{WishListLine}"/> that contains the data of updated WishList lines.</param>
        protected virtual void InitializeWishListLineData(IEnumerable<WishListLine> wishListLines)
        {
            Assert.ArgumentNotNull(wishListLines, nameof(wishListLines));
            // A fresh list is created on each call, so lines are never appended to a previous set.
            this.WishListLines = new List<WishListLineAnalyticsData>();
            foreach (var wishListLine in wishListLines)
            {
                // Each line object is initialized with the shared pipeline args and one updated
                // line.
                var lineRemovedFromWishListAnalyticsData = AnalyticsDataInitializerFactory.Create<WishListLineAnalyticsData>();
                lineRemovedFromWishListAnalyticsData.Initialize(this.ServicePipelineArgs, wishListLine);
                this.WishListLines.Add(lineRemovedFromWishListAnalyticsData);
            }
        }

        /// <summary>
        /// Gets the updated WishList lines from the result of the pipeline.
        /// </summary>
        /// <remarks>The pipeline must have completed with a result of type <see cref="UpdateWishListLinesResult"/>.</remarks>
        /// <returns>The collection of lines that were updated for the WishList.</returns>
        protected virtual List<WishListLine> GetUpdatedLinesFromArgs()
        {
            Assert.ArgumentNotNull(this.ServicePipelineArgs, "args");
            Assert.IsTrue(this.ServicePipelineArgs.Result is UpdateWishListLinesResult, "args.Result is UpdateWishListLinesResult");

            // A null UpdatedLines returns null. Otherwise ToList makes a new List from the
            // enumerable.
            if (((UpdateWishListLinesResult)(object)this.ServicePipelineArgs.Result).UpdatedLines == null)
            {
                return null;
            }

            return ((UpdateWishListLinesResult)(object)this.ServicePipelineArgs.Result).UpdatedLines.ToList();
        }

        /// <summary>
        /// Gets the WishList from the result of the pipeline.
        /// </summary>
        /// <remarks>The pipeline must have completed with a result of type <see cref="UpdateWishListLinesResult"/>.</remarks>
        /// <returns>The WishList.</returns>
        protected virtual WishList GetWishListFromArgs()
        {
            Assert.ArgumentNotNull(this.ServicePipelineArgs, "args");
            Assert.IsTrue(this.ServicePipelineArgs.Result is UpdateWishListLinesResult, "args.Result is UpdateWishListLinesResult");
            // May return null, and Initialize guards against that before reading any fields.
            return ((UpdateWishListLinesResult)(object)this.ServicePipelineArgs.Result).WishList;
        }
    }
}
