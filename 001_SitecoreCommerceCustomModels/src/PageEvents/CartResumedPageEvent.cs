/*
 * A cart event for a resumed cart that adds PreviousStateName to the shared cart fields.
 */
using System;
using Sitecore.XConnect.Schema;

namespace Sitecore.Commerce.CustomModels.PageEvents
{
    /// <summary>
    /// Defines a Cart Resumed event
    /// </summary>
    [Serializable]
    [DoNotIndex]
    public class CartResumedPageEvent : CartPageEvent
    {
        public static readonly Guid ID = new Guid("{9A4498B2-644C-48D5-8E1D-26A641C90CC2}");

        /// <summary>
        /// Uses the local time from DateTime.Now; pass a timestamp to record a different time.
        /// </summary>
        public CartResumedPageEvent() : base(ID, DateTime.Now)
        {
        }

        public CartResumedPageEvent(DateTime timestamp) : base(ID, timestamp)
        {
        }

        public string PreviousStateName { get; set; }
    }
}
