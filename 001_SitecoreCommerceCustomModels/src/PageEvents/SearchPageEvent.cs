/*
 * Extends the collection model's SearchEvent with the shop name, the search term and the number of
 * hits. Unlike the other events in this set, its id field is not passed to the base constructor,
 * which receives only a timestamp.
 */
using Sitecore.XConnect.Collection.Model;
using System;
using Sitecore.XConnect.Schema;

namespace Sitecore.Commerce.CustomModels.PageEvents
{
    /// <summary>
    /// Defines the Search event
    /// </summary>
    [Serializable]
    [DoNotIndex]
    public class SearchPageEvent : SearchEvent
    {
        public static readonly Guid ID = new Guid("{0C179613-2073-41AB-992E-027D03D523BF}");

        /// <summary>
        /// The timestamp defaults to local DateTime.Now.
        /// </summary>
        public SearchPageEvent() : base(DateTime.Now)
        {
        }

        public SearchPageEvent(DateTime timestamp) : base(timestamp)
        {
        }

        /// <summary>
        /// Gets or sets the shop name.
        /// </summary>
        public string ShopName { get; set; }

        /// <summary>
        /// Gets or sets the Search query entered into the search box.
        /// </summary>
        public string SearchTerm { get; set; }

        /// <summary>
        /// Gets or sets the number of products returned with the search query.
        /// </summary>
        public int NumberOfHits { get; set; }
    }
}
