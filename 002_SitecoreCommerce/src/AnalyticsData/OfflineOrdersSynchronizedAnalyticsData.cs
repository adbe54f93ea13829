/*
 * Records a synchronization of offline orders from an external commerce system as an analytics
 * event. Initialize takes the user, shop, external system and order IDs from the synchronize
 * request and the context attached to it, stamps the current UTC time, and takes the count from
 * the pipeline result. Serialize writes these values. For known visitors it then hands the user ID
 * to privacy-protected contact storage and keeps only the returned key; for anonymous visitors it
 * drops the user ID. Deserialize reads the values back, and ExternalCommerceSystem is the only
 * optional key.
 */
namespace Sitecore.Commerce.AnalyticsData
{
  using System;
  using System.Collections.Generic;
  using System.Linq;
  using Sitecore.Diagnostics;
  using Commerce.Entities.Orders;
  using Commerce.Pipelines;
  using Commerce.Services.Orders;
  using Commerce.Utils;
  using System.Diagnostics.CodeAnalysis;

  public class OfflineOrdersSynchronizedAnalyticsData : BaseAnalyticsData
  {
    public string UserId { get; set; }

    public Guid UserIdFacet { get; set; }

    public string ShopName { get; set; }

    [SuppressMessage("Microsoft.Usage", "CA2227:CollectionPropertiesShouldBeReadOnly", Justification = "This is a simple data class")]
    public List<string> SynchronizedOrderIdsList { get; set; }

    public string ExternalSystem { get; set; }

    public DateTime? LastOrderSynchronizedDate { get; set; }

    // Must use OrdersSynchronizedCount instead of SynchronizedOrderIdsList.Count because
    // counting orders does not work well with profiling the data and the data needs to be profiled.
    public int NumberOfOrdersSynchronized { get; set; }

    public override void Initialize(ServicePipelineArgs args)
    {
      base.Initialize(args);

      SynchronizeOfflineOrdersRequest request = GetRequestFromArgs();
      SynchronizeOfflineOrdersResult result = GetResultFromArgs();
      SynchronizeOfflineOrdersContext offlineOrdersContext = SynchronizeOfflineOrdersContext.Get(request.RequestContext);

      Assert.IsNotNull(offlineOrdersContext, "offlineOrdersContext");

      if (request != null && offlineOrdersContext != null)
      {
        var ordersList = new List<string>();

        UserId = request.UserId;
        ShopName = request.GetShopName();
        ExternalSystem = request.ExternalSystem;

        // The time is taken when the event data is built, not from the request, and in UTC.
        LastOrderSynchronizedDate = DateTime.UtcNow;

        if (offlineOrdersContext.OfflineOrders != null)
        {
          // Only the order IDs are kept, not the orders. When the context has no orders, the list
          // stays empty rather than null.
          ordersList.AddRange(from order in offlineOrdersContext.OfflineOrders select order.OrderID);
        }

        SynchronizedOrderIdsList = ordersList;
      }

      // Without a pipeline result the count stays 0. Otherwise it comes from the result, not from
      // the number of IDs collected above.
      NumberOfOrdersSynchronized = 0;
      if (result != null)
      {
        NumberOfOrdersSynchronized = result.OrdersSynchronizedCount;
      }
    }

    public override void Serialize(IDictionary<string, object> customValues)
    {
      customValues.Add("ShopName", this.ShopName);
      customValues.Add("LastOrderSynchronizedDate", this.LastOrderSynchronizedDate);
      customValues.Add("ExternalCommerceSystem", this.ExternalSystem);
      customValues.Add("NumberOfOrdersSynchronized", this.NumberOfOrdersSynchronized);
      customValues.Add("SynchronizedOrderIdsList", this.SynchronizedOrderIdsList);

      // For known visitors, the user ID goes into a contact-storage batch, and only the Guid key
      // that is returned is added to the event as UserIdFacet.
      if (!IsAnonymousUser)
      {
        using (var utility = new GDPRUtility())
        {
          this.UserIdFacet = utility.AddGDPRString(this.UserId);
          UserId = string.Empty;

          customValues.Add("UserIdFacet", this.UserIdFacet);
          // Submit runs inside the using block, so the batch is saved before the utility is
          // disposed.
          utility.Submit();
        }
      }
      else
      {
        UserId = string.Empty;
      }
      // The key is added after both branches, so it is always present with an empty value.
      // Deserialize needs this because it reads UserId as mandatory.
      customValues.Add("UserId", this.UserId);
    }

    public override void Deserialize(IDictionary<string, object> customValues)
    {
      UserId = GetMandatoryCustomValueAsObject<string>("UserId", customValues);
      ShopName = GetMandatoryCustomValueAsObject<string>("ShopName", customValues);
      LastOrderSynchronizedDate = GetMandatoryCustomValueAsObject<DateTime?>("LastOrderSynchronizedDate", customValues);
      NumberOfOrdersSynchronized = GetMandatoryCustomValueAsInt32("NumberOfOrdersSynchronized", customValues);
      SynchronizedOrderIdsList = GetMandatoryCustomValueAsObject<List<string>>("SynchronizedOrderIdsList", customValues);
      // This is optional, so events stored without the external system key still deserialize, with
      // ExternalSystem left null.
      ExternalSystem = GetOptionalCustomValueAsObject<string>("ExternalCommerceSystem", customValues);

      base.Deserialize(customValues);
    }

    protected virtual SynchronizeOfflineOrdersRequest GetRequestFromArgs()
    {
      Assert.IsTrue(this.ServicePipelineArgs.Request is SynchronizeOfflineOrdersRequest, "args.Request is SynchronizeOfflineOrdersRequest");

      return this.ServicePipelineArgs.Request as SynchronizeOfflineOrdersRequest;
    }

    protected virtual SynchronizeOfflineOrdersResult GetResultFromArgs()
    {
      Assert.IsTrue(this.ServicePipelineArgs.Result is SynchronizeOfflineOrdersResult, "args.Request is SynchronizeOfflineOrdersResult");

      return this.ServicePipelineArgs.Result as SynchronizeOfflineOrdersResult;
    }
  }
}
