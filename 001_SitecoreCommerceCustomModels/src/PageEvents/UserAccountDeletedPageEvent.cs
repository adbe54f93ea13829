/*
 * A user account event for a deleted account; it adds only its fixed id to the base and must be
 * built with an explicit timestamp.
 */
using System;
using Sitecore.XConnect.Schema;

namespace Sitecore.Commerce.CustomModels.PageEvents
{
    /// <summary>
    /// Defines a User Account Deleted event
    /// </summary>
    [DoNotIndex]
    public class UserAccountDeletedPageEvent : UserAccountPageEvent
    {
        public static readonly Guid ID = new Guid("{11A0E9BA-45F0-49B6-8548-B887634DB25A}");

        public UserAccountDeletedPageEvent(DateTime timestamp) : base(ID, timestamp)
        {
        }
    }
}
