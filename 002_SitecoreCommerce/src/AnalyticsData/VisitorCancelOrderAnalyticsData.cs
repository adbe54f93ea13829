/*
 * Records an order cancellation. Initialize takes the cancelled order and cancellation status from
 * a VisitorCancelOrderResult. Only when an order came back does it also copy the customer id,
 * shop, order id and order total from the request. Serialize writes nothing without an order.
 * Otherwise it writes shop, order id and total; for a known visitor it moves the order's sensitive
 * data and the customer id into contact facets through GDPRUtility, and for an anonymous one it
 * strips them. It then stores the reduced order and the status. Serialize changes the instance:
 * afterwards CustomerId is empty and Order holds the ToBaseType result.
 */
using System;
using Sitecore.Commerce.Entities.Orders;
using Sitecore.Commerce.Services.Orders;
using Sitecore.Diagnostics;
using System.Collections.Generic;
using Sitecore.Commerce.Pipelines;

namespace Sitecore.Commerce.AnalyticsData
{
  public class VisitorCancelOrderAnalyticsData : BaseAnalyticsData
  {
    public string CustomerId { get; set; }

    public Guid CustomerIdFacet { get; set; }

    public string ShopName { get; set; }

    public string OrderId { get; set; }

    public decimal TotalAmount { get; set; }

    public Order Order { get; set; }

    public OrderCancellation CancellationStatus { get; set; }

    public override void Initialize(ServicePipelineArgs args)
    {
      base.Initialize(args);

      VisitorCancelOrderRequest request = this.GetRequestFromArgs();
      // Both getters return null when the result is not a VisitorCancelOrderResult, which leaves
      // the customer, shop, order id and total at their defaults.
      this.CancellationStatus = this.GetCancellationStatusFromArgs();
      this.Order= this.GetCancelledOrderFromArgs();

      if (Order != null)
      {
        // The shop is asserted only when an order is present, so a request without a shop passes
        // if nothing was cancelled.
        Sitecore.Diagnostics.Assert.ArgumentNotNull(request.Shop, "VisitorCancelOrderRequest.Shop");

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
      customValues.Add("Total", TotalAmount);
      Order = Order.ToBaseType<Order>();

      if (!this.IsAnonymousUser)
      {
        using (Utils.GDPRUtility gdprUtility = new Utils.GDPRUtility())
        {
          Order.MoveSensitiveDataToContactFacet(gdprUtility);
          // The customer id goes into a facet, and only the returned Guid is written under
          // CustomerIdFacet.
          this.CustomerIdFacet = gdprUtility.AddGDPRString(this.CustomerId);
          this.CustomerId = string.Empty;
          customValues.Add("CustomerIdFacet", (object) this.CustomerIdFacet);
          gdprUtility.Submit();
        }
      }

      else
      {
        this.Order.RemoveSensitiveData();
        this.CustomerId = string.Empty;
      }

      // Written in both branches, and by now CustomerId is always the empty string, so Deserialize
      // reads back an empty id.
      customValues.Add("CustomerId", this.CustomerId);
      this.AddEntityToEventDictionary(this.Order, customValues, "Order");
      this.AddEntityToEventDictionary(this.CancellationStatus, customValues, "CancellationStatus");
    }

    public override void Deserialize(IDictionary<string, object> customValues)
    {
      this.CustomerId = this.GetMandatoryCustomValueAsObject<string>("CustomerId", customValues);
      this.ShopName = this.GetMandatoryCustomValueAsObject<string>("ShopName", customValues);
      this.OrderId = this.GetMandatoryCustomValueAsObject<string>("OrderId", customValues);
      this.TotalAmount = this.GetMandatoryCustomValueAsDecimal("Total", customValues);
      this.Order = this.GetOptionalCustomValueAsObject<Order>("Order", customValues);
      this.CancellationStatus = this.GetOptionalCustomValueAsObject<OrderCancellation>("CancellationStatus", customValues);
      base.Deserialize(customValues);
    }

    protected virtual Order GetCancelledOrderFromArgs()
    {
      return (this.ServicePipelineArgs.Result is VisitorCancelOrderResult) ? ((VisitorCancelOrderResult) this.ServicePipelineArgs.Result).CancelledOrder : null;
    }

    protected virtual OrderCancellation GetCancellationStatusFromArgs()
    {
      return (this.ServicePipelineArgs.Result is VisitorCancelOrderResult) ? ((VisitorCancelOrderResult) this.ServicePipelineArgs.Result).CancellationStatus : null;
    }

    protected virtual VisitorCancelOrderRequest GetRequestFromArgs()
    {
      Assert.IsTrue((this.ServicePipelineArgs.Request is VisitorCancelOrderRequest), "args.Request is VisitorCancelOrderRequest");
      return (VisitorCancelOrderRequest) this.ServicePipelineArgs.Request;
    }
  }
}
