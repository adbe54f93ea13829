/*
 * Settings of this library that the analytics and outcome data read from the host's
 * configuration. EntitiesIncludedInXdb is the setting Commerce.EntitiesIncludedInXdb (Base, Custom
 * or Both); a missing or unknown value gives Base.
 */
namespace Sitecore.Commerce
{
    using System;
    using Sitecore.Configuration;

    public static class ConnectSettings
    {
        public static EntitiesIncludedInXdbTypes EntitiesIncludedInXdb
        {
            get
            {
                EntitiesIncludedInXdbTypes value;
                return Enum.TryParse(Settings.GetSetting("Commerce.EntitiesIncludedInXdb", "Base"), true, out value) ? value : EntitiesIncludedInXdbTypes.Base;
            }
        }
    }
}
