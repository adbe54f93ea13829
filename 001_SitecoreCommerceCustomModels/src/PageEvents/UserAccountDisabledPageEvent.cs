/*
 * A user account event for a disabled account, created only with an explicit timestamp because it
 * has no parameterless constructor.
 */
using System;
using Sitecore.XConnect.Schema;

namespace Sitecore.Commerce.CustomModels.PageEvents
{
    /// <summary>
    /// Defines a User Account Disabled event
    /// </summary>
    [DoNotIndex]
    public class UserAccountDisabledPageEvent : UserAccountPageEvent
    {
        public static readonly Guid ID = new Guid("{0724A487-EA7E-4D16-A4B9-345690D027FA}");

        public UserAccountDisabledPageEvent(DateTime timestamp) : base(ID, timestamp)
        {
        }
    }
}
