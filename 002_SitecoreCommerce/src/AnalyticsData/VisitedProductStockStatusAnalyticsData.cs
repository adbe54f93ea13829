/*
 * Records a shopper viewing a product's stock status, but writes data only for products that are
 * not in stock. Initialize copies shop, product, location, status name, availability day and count
 * from the VisitedProductStockStatusRequest, and turns a missing shop, location or status into an
 * empty string. Serialize checks the request again. It leaves the dictionary empty when the
 * request is of another type, has no stock information or status, or shows the InStock value;
 * otherwise it writes six entries, which Deserialize reads back.
 */
using Sitecore.Commerce.Entities.Inventory;
using Sitecore.Commerce.Services.Inventory;
using Sitecore.Diagnostics;
using System;
using System.Collections.Generic;

namespace Sitecore.Commerce.AnalyticsData
{
  public class VisitedProductStockStatusAnalyticsData : BaseAnalyticsData
  {
    public string ShopName { get; set; }

    public InventoryProduct InventoryProduct { get; set; }

    public string Location { get; set; }

    public string StockStatus { get; set; }

    public DateTime? AvailabilityDate { get; set; }

    public double StockCount { get; set; }

    public override void Initialize(Pipelines.ServicePipelineArgs args)
    {
      base.Initialize(args);
      VisitedProductStockStatusRequest requestFromArgs = this.GetRequestFromArgs();
      this.ShopName = requestFromArgs.Shop != null && !string.IsNullOrEmpty(requestFromArgs.Shop.Name) ? requestFromArgs.Shop.Name : string.Empty;
      // StockInformation itself is not null-checked, so a request without it throws
      // NullReferenceException at this line.
      this.InventoryProduct = requestFromArgs.StockInformation.Product;
      this.Location = !string.IsNullOrEmpty(requestFromArgs.Location) ? requestFromArgs.Location : string.Empty;
      this.StockStatus = requestFromArgs.StockInformation.Status != null ? requestFromArgs.StockInformation.Status.Name : string.Empty;
      // Date drops the time of day and keeps midnight of the same day; a missing date stays null.
      this.AvailabilityDate = requestFromArgs.StockInformation.AvailabilityDate?.Date;
      this.StockCount = requestFromArgs.StockInformation.Count;
    }

    public override void Serialize(IDictionary<string, object> customValues)
    {
      var request = this.ServicePipelineArgs.Request as VisitedProductStockStatusRequest;
      if (request == null)
      {
        return;
      }

      // Both the StockStatus property and the request's own Status are checked, and a status whose
      // Value equals StockStatus.InStock.Value produces no entries.
      if (string.IsNullOrWhiteSpace(this.StockStatus) || request.StockInformation == null
        || request.StockInformation.Status == null || request.StockInformation.Status.Value == Sitecore.Commerce.Entities.Inventory.StockStatus.InStock.Value)
      {
        return;
      }

      customValues.Add("ShopName", this.ShopName);
      // The product is stored as the result of ToBaseType<InventoryProduct>(), not as the
      // InventoryProduct property itself.
      customValues.Add("Product", this.InventoryProduct.ToBaseType<InventoryProduct>());
      customValues.Add("Location", this.Location);
      customValues.Add("StockStatus", this.StockStatus);
      customValues.Add("AvailabilityDate", this.AvailabilityDate);
      customValues.Add("Count", this.StockCount);
    }

    public override void Deserialize(IDictionary<string, object> customValues)
    {
      this.ShopName = this.GetMandatoryCustomValueAsObject<string>("ShopName", customValues);
      this.InventoryProduct = this.GetMandatoryCustomValueAsObject<InventoryProduct>("Product", customValues);
      this.Location = this.GetMandatoryCustomValueAsObject<string>("Location", customValues);
      this.StockStatus = this.GetMandatoryCustomValueAsObject<string>("StockStatus", customValues);
      this.AvailabilityDate = this.GetMandatoryCustomValueAsObject<DateTime?>("AvailabilityDate", customValues);
      this.StockCount = this.GetMandatoryCustomValueAsDouble("Count", customValues);
      base.Deserialize(customValues);
    }

    protected virtual VisitedProductStockStatusRequest GetRequestFromArgs()
    {
      Assert.IsTrue((this.ServicePipelineArgs.Request is VisitedProductStockStatusRequest), "args.Request is VisitedProductStockStatusRequest");
      return (VisitedProductStockStatusRequest) this.ServicePipelineArgs.Request;
    }
  }
}
