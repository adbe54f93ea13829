/*
 * A user account event for an enabled account; it has only a timestamp constructor and, unlike the
 * cart and wish list events, is not marked Serializable.
 */
using System;
using Sitecore.XConnect.Schema;

namespace Sitecore.Commerce.CustomModels.PageEvents
{
    /// <summary>
    /// Defines a User Account Enabled event
    /// </summary>
    [DoNotIndex]
    public class UserAccountEnabledPageEvent : UserAccountPageEvent
    {
        public static readonly Guid ID = new Guid("{2F0CF5A8-3855-4DF1-A72B-B9D6C2E11E57}");

        public UserAccountEnabledPageEvent(DateTime timestamp) : base(ID, timestamp)
        {
        }
    }
}
