/*
 * Stores, as an analytics facet on a visitor, the external system and shop that offline orders
 * came from, when they were last synchronised and the last order id seen. Each property reads and
 * writes a facet attribute by a fixed string name, and the constructor declares all four
 * attributes with their types before any accessor uses them. The attribute names, not the property
 * names, are what the accessors look up.
 */
namespace Sitecore.Commerce.Entities.Facets
{
    using System;
    using Sitecore.Analytics.Model.Framework;
 
    [Serializable]
    internal class OfflineOrders : Facet, IOfflineOrders
    {
        /// <summary>
        /// Used to map to External System associated with the current shop
        /// </summary>
        private const string ExternalSystemAttributeName = "ExternalSystem";

        /// <summary>
        /// Used to map to shop's name for current offline order information
        /// </summary>
        private const string ShopNameAttributeName = "ShopName";

        /// <summary>
        /// Used to map to the last synchronized timestamp for the current external system
        /// </summary>
        private const string LastOfflineOrderSyncAttributeName = "LastOfflineOrderSync";

        /// <summary>
        /// Used to map to the last recorded OrderId for the current external system
        /// </summary>
        private const string LastOrderIdAttributeName = "LastOrderId";
           
        public OfflineOrders()
        {
            // Each attribute is declared with the same type its accessors use; changing one side
            // alone, for example declaring LastOfflineOrderSync as DateTime instead of DateTime?,
            // puts declaration and accessor out of step.
            EnsureAttribute<string>(ExternalSystemAttributeName);
            EnsureAttribute<string>(ShopNameAttributeName);
            EnsureAttribute<DateTime?>(LastOfflineOrderSyncAttributeName);
            EnsureAttribute<string>(LastOrderIdAttributeName);
        }

        public string ExternalSystem
        {
            get { return GetAttribute<string>(ExternalSystemAttributeName); }
            set { SetAttribute(ExternalSystemAttributeName, value); }
        }

        public string ShopName
        {
            get { return GetAttribute<string>(ShopNameAttributeName); }
            set { SetAttribute(ShopNameAttributeName, value); }
        }

        public DateTime? LastOfflineSyncDateTime
        {
            // Property and attribute names differ here: LastOfflineSyncDateTime reads the
            // LastOfflineOrderSync attribute, and null is a valid value since the attribute is
            // declared as DateTime?.
            get { return GetAttribute<DateTime?>(LastOfflineOrderSyncAttributeName); }
            set { SetAttribute(LastOfflineOrderSyncAttributeName, value); }
        }

        public string LastOrderId
        {
            get { return GetAttribute<string>(LastOrderIdAttributeName); }
            set { SetAttribute(LastOrderIdAttributeName, value); }
        }
    }
}
