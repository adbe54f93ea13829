using Sitecore.Analytics.Model.Framework;
using System;

namespace Sitecore.Commerce.Entities.Facets
{
  /// <summary>
  /// The facet responsible for storing information related to offline orders imported from an external commerce system.
  /// </summary>
  public interface IOfflineOrders : IFacet
  {
    /// <summary>
    /// The name of the external system where the information originated (e.g. CSV, ERP, xDB, etc...).
    /// </summary>
    string ExternalSystem { get; set; }
    /// <summary>
    /// The name of the shop the contact is associated with.
    /// </summary>
    string ShopName { get; set; }
    /// <summary>
    /// The date of the last synchronization of offline orders for this contact.
    /// null indicates that the facet has never been set.
    /// </summary>
    DateTime? LastOfflineSyncDateTime { get; set; }
    /// <summary>
    /// The ID of the last synchronized offline order.
    /// </summary>
    string LastOrderId { get; set; }
  }
}
