/*
 * Records a visitor opening one order. Initialize takes the order from a GetVisitorOrderResult
 * and, only when one came back, copies customer id, shop, order id and total from the
 * GetVisitorOrderRequest. Serialize skips everything without an order. Otherwise it writes shop,
 * order id and total; for a known visitor it moves the order's sensitive data and the customer id
 * into contact facets through GDPRUtility, and for an anonymous one it removes them. It then
 * stores the reduced order.
 */
using System;
using Sitecore.Commerce.Entities.Orders;
using Sitecore.Commerce.Services.Orders;
using Sitecore.Diagnostics;
using System.Collections.Generic;
using Sitecore.Commerce.Pipelines;

namespace Sitecore.Commerce.AnalyticsData
{
  public class VisitorViewedOrderDetailsAnalyticsData : BaseAnalyticsData
  {
    public string CustomerId { get; set; }

    public Guid CustomerIdFacet { get; set; }

    public string ShopName { get; set; }

    public string OrderId { get; set; }

    public decimal TotalAmount { get; set; }

    public Order Order { get; set; }

    public override void Initialize(ServicePipelineArgs args)
    {
      base.Initialize(args);

      GetVisitorOrderRequest request = this.GetRequestFromArgs();
      // Null when the result is not a GetVisitorOrderResult; the block below is then skipped,
      // leaving the other fields at their defaults.
      this.Order = this.GetOrderFromArgs();

      if (Order != null)
      {
        Sitecore.Diagnostics.Assert.ArgumentNotNull(request.Shop, "GetVisitorOrderRequest.Shop");

        this.CustomerId = request.CustomerID;
        this.ShopName = request.Shop.Name;
        this.OrderId = request.OrderID;
        this.TotalAmount = Order.Total.Amount;
      }
    }

    public override void Serialize(IDictionary<string, object> customValues)
    {
      if (Order == null)
      {
        return;
      }

      customValues.Add("ShopName", ShopName);
      customValues.Add("OrderId", OrderId);
      // The total is read from Order.Total.Amount here, before the next line replaces Order with
      // its ToBaseType result.
      customValues.Add("Total", Order.Total.Amount);
      Order = Order.ToBaseType<Order>();

      if (!this.IsAnonymousUser)
      {
        using (Utils.GDPRUtility gdprUtility = new Utils.GDPRUtility())
        {
          Order.MoveSensitiveDataToContactFacet(gdprUtility);
          this.CustomerIdFacet = gdprUtility.AddGDPRString(this.CustomerId);
          this.CustomerId = string.Empty;
          customValues.Add("CustomerIdFacet", (object) this.CustomerIdFacet);
          // Submit runs inside the using block, before the utility is disposed.
          gdprUtility.Submit();
        }
      }

      else
      {
        this.Order.RemoveSensitiveData();
        this.CustomerId = string.Empty;
      }

      // Both branches above have emptied CustomerId, so this entry is always an empty string; for
      // known visitors the customer id survives only as the facet Guid.
      customValues.Add("CustomerId", this.CustomerId);
      this.AddEntityToEventDictionary(Order, customValues, "Order");
    }

    public override void Deserialize(IDictionary<string, object> customValues)
    {
      this.CustomerId = this.GetMandatoryCustomValueAsObject<string>("CustomerId", customValues);
      this.ShopName = this.GetMandatoryCustomValueAsObject<string>("ShopName", customValues);
      this.OrderId = this.GetMandatoryCustomValueAsObject<string>("OrderId", customValues);
      this.TotalAmount = this.GetMandatoryCustomValueAsDecimal("Total", customValues);
      this.Order = this.GetOptionalCustomValueAsObject<Order>("Order", customValues);
      base.Deserialize(customValues);
    }

    protected virtual Order GetOrderFromArgs()
    {
      return (this.ServicePipelineArgs.Result is GetVisitorOrderResult) ? ((GetVisitorOrderResult) this.ServicePipelineArgs.Result).Order : null;
    }

    protected virtual GetVisitorOrderRequest GetRequestFromArgs()
    {
      Assert.IsTrue((this.ServicePipelineArgs.Request is GetVisitorOrderRequest), "args.Request is GetVisitorOrderRequest");
      return (GetVisitorOrderRequest) this.ServicePipelineArgs.Request;
    }
  }
}
