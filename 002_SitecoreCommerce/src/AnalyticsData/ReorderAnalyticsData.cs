/*
 * Records a reorder, where lines of an earlier order are placed into a cart, as an analytics
 * event. Initialize takes the shop from the reorder request. It takes the reordered line IDs, item
 * count, source order and resulting cart from the reorder context attached to that request.
 * Serialize writes the simple values and converts the order and cart to their base types. It then
 * moves their sensitive data into contact storage for known visitors, or strips it for anonymous
 * ones, before adding both entities to the event. Deserialize reads every value as mandatory.
 */
namespace Sitecore.Commerce.AnalyticsData
{
  using System.Collections.Generic;
  using System.Diagnostics.CodeAnalysis;
  using Sitecore.Commerce.Entities.Carts;
  using Sitecore.Commerce.Entities.Orders;  
  using Sitecore.Commerce.Pipelines;
  using Sitecore.Commerce.Services.Orders;
  using Sitecore.Commerce.Utils;
  using Sitecore.Diagnostics;

  public class ReorderAnalyticsData : BaseAnalyticsData
  {
    public string ShopName { get; set; }

    [SuppressMessage("Microsoft.Usage", "CA2227:CollectionPropertiesShouldBeReadOnly", Justification = "By design.")]
    public List<string> OrderLinesReordered { get; set; }

    public int ItemsReorderedCount { get; set; }

    public Order SourceOrder { get; set; }

    public Cart ResultCart { get; set; }

    public override void Initialize(ServicePipelineArgs args)
    {
      base.Initialize(args);
      var request = this.GetRequestFromArgs();
      var reorderContext = ReorderContext.Get(request.RequestContext);

      ShopName = request.GetShopName();
      // Only the keys of the order-line-to-cart-line map are kept, that is, the IDs on the
      // order-line side. Their cart-line counterparts are not stored.
      OrderLinesReordered = new List<string>(reorderContext.OrderLineIdToCartLineIdMap.Keys);
      ItemsReorderedCount = reorderContext.ItemsReorderedCount;
      ResultCart = reorderContext.ResultCart;
      SourceOrder = reorderContext.SourceOrder;
    }

    public override void Serialize(IDictionary<string, object> customValues)
    {
      customValues.Add("ShopName", this.ShopName);
      customValues.Add("ReorderedLineExternalIds", this.OrderLinesReordered);
      customValues.Add("ItemsReorderedCount", this.ItemsReorderedCount);

      // The properties are replaced with their base-type form before sensitive data is handled.
      // The calls below, and the entities stored in the event, therefore use that form.
      this.SourceOrder = this.SourceOrder.ToBaseType<Order>();
      this.ResultCart = this.ResultCart.ToBaseType<Cart>();

      // Both entities add to the same contact-storage batch, which is submitted once.
      if (!IsAnonymousUser)
      {
        using (GDPRUtility utility = new GDPRUtility())
        {
          this.SourceOrder.MoveSensitiveDataToContactFacet(utility);
          this.ResultCart.MoveSensitiveDataToContactFacet(utility);
          utility.Submit();
        }
      }
      else
      {
        // Anonymous visitors have no contact record to hold the data, so it is removed from the
        // entities.
        this.SourceOrder.RemoveSensitiveData();
        this.ResultCart.RemoveSensitiveData();
      }

      // The entities are added only after the sensitive-data step, so the event holds the reduced
      // versions.
      this.AddEntityToEventDictionary(this.SourceOrder, customValues, "Order");
      this.AddEntityToEventDictionary(this.ResultCart, customValues, "Cart");
    }

    public override void Deserialize(IDictionary<string, object> customValues)
    {
      ShopName = GetMandatoryCustomValueAsObject<string>("ShopName", customValues);
      SourceOrder = GetMandatoryCustomValueAsObject<Order>("Order", customValues);
      ResultCart = GetMandatoryCustomValueAsObject<Cart>("Cart", customValues);
      OrderLinesReordered = GetMandatoryCustomValueAsObject<List<string>>("ReorderedLineExternalIds", customValues);
      ItemsReorderedCount = GetMandatoryCustomValueAsInt32("ItemsReorderedCount", customValues);

      base.Deserialize(customValues);
    }

    protected virtual ReorderRequest GetRequestFromArgs()
    {
      Assert.IsTrue(this.ServicePipelineArgs.Request is ReorderRequest, "args.Request must be of type ReorderRequest");

      return (ReorderRequest)this.ServicePipelineArgs.Request;
    }
  }
}
