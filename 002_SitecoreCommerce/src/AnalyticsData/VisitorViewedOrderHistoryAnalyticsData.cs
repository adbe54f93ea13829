/*
 * Records a visitor opening the order history. Initialize asserts the request type and shop, then
 * copies the customer id and shop name. Serialize writes the shop. For a known visitor it stores
 * the customer id as a contact facet through GDPRUtility and writes only its Guid; for an
 * anonymous one it drops the id. Deserialize reads the shop and the emptied CustomerId back.
 */
using System;
using Sitecore.Commerce.Services.Orders;
using System.Collections.Generic;

namespace Sitecore.Commerce.AnalyticsData
{
  public class VisitorViewedOrderHistoryAnalyticsData : BaseAnalyticsData
  {
    public string CustomerId { get; set; }

    public Guid CustomerIdFacet { get; set; }

    public string ShopName { get; set; }

    public override void Initialize(Pipelines.ServicePipelineArgs args)
    {
      base.Initialize(args);

      GetVisitorOrdersRequest request = this.GetRequestFromArgs();
      // Unlike the single-order events, the shop is required here on every call, since there is no
      // result to check first.
      Sitecore.Diagnostics.Assert.ArgumentNotNull(request.Shop, "GetVisitorOrderRequest.Shop");
      
      this.CustomerId = request.CustomerID;
      this.ShopName = request.Shop.Name;
    }

    public override void Serialize(IDictionary<string, object> customValues)
    {
      customValues.Add("ShopName", ShopName);

      if (!this.IsAnonymousUser)
      {
        using (Utils.GDPRUtility gdprUtility = new Utils.GDPRUtility())
        {
          this.CustomerIdFacet = gdprUtility.AddGDPRString(this.CustomerId);
          this.CustomerId = string.Empty;
          customValues.Add("CustomerIdFacet", (object) this.CustomerIdFacet);
          gdprUtility.Submit();
        }
      }

      else
      {
        this.CustomerId = string.Empty;
      }

      // Both branches set CustomerId to an empty string before this line.
      customValues.Add("CustomerId", this.CustomerId);
    }

    public override void Deserialize(IDictionary<string, object> customValues)
    {
      this.CustomerId = this.GetMandatoryCustomValueAsObject<string>("CustomerId", customValues);
      this.ShopName = this.GetMandatoryCustomValueAsObject<string>("ShopName", customValues);
      base.Deserialize(customValues);
    }

    protected virtual GetVisitorOrdersRequest GetRequestFromArgs()
    {
      Sitecore.Diagnostics.Assert.IsTrue((this.ServicePipelineArgs.Request is GetVisitorOrdersRequest), "args.Request is GetVisitorOrdersRequest");
      return (GetVisitorOrdersRequest) this.ServicePipelineArgs.Request;
    }
  }
}
