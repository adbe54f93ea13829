/*
 * Records that a wish list was emailed. Instead of a single wish list and user ids, it carries
 * only a list of WishListEmailed objects. That list has a public setter and stays null until it is
 * assigned.
 */
using Sitecore.Commerce.CustomModels.Models;
using System;
using System.Collections.Generic;
using System.Diagnostics.CodeAnalysis;
using Sitecore.XConnect.Schema;

namespace Sitecore.Commerce.CustomModels.PageEvents
{

    /// <summary>
    /// Defines the Wish List Emailed event
    /// </summary>
    [Serializable]
    [DoNotIndex]
    public class WishListEmailedPageEvent : BaseCustomPageEvent
    {
        /// <summary>
        /// A fixed definition id used by both constructors.
        /// </summary>
        public static readonly Guid ID = new Guid("{CCDD0EAB-9DC5-4426-8D56-B4806C8769B1}");

        /// <summary>
        /// Stamps the event with local DateTime.Now.
        /// </summary>
        public WishListEmailedPageEvent() : base(ID, DateTime.Now)
        {
        }

        public WishListEmailedPageEvent(DateTime timestamp) : base(ID, timestamp)
        {
        }

        /// <summary>
        /// Gets or sets the a collection of Poco objects representing a wish list and the emails the wish list was shared with
        /// </summary>
        [SuppressMessage("Microsoft.Usage", "CA2227:CollectionPropertiesShouldBeReadOnly")]
        public List<WishListEmailed> WishLists { get; set; }
    }
}
