/*
 * Captures a submitted order as outcome data, taken either from the SubmitVisitorOrderResult of a
 * pipeline run or from an order passed in directly. Serialize first writes the order's external id
 * and shop name and reduces the order to its base type. For an identified contact it then moves
 * sensitive data into xConnect contact facets through GDPRUtility before adding the order JSON;
 * for an anonymous contact it removes that data instead. Deserialize reads the same keys back. The
 * monetary value and currency come from the current Order, which Serialize has already replaced by
 * the time AddValuesToOutcome reads them.
 */
namespace Sitecore.Commerce.OutcomeData
{
  using System.Collections.Generic;
  using Entities.Orders;
  using Pipelines;
  using Services.Orders;
  using Sitecore.Commerce.Utils;

  /// <summary>
  /// The class that implements the data used to submit the value for
  /// the submitted order outcome.
  /// </summary>
  public class SubmittedOrderOutcomeData : BaseOutcomeData
  {
    /// <summary>
    /// Gets or sets the external id of the submitted order.
    /// </summary>
    /// <value>
    /// The external id of the submitted order.
    /// </value>
    public string ExternalId { get; set; }

    /// <summary>
    /// Gets or sets the name of the shop on which the order was submitted.
    /// </summary>
    /// <value>
    /// The name of the shop on which the order was submitted.
    /// </value>
    public string ShopName { get; set; }

    /// <summary>
    /// Gets or sets the order.
    /// </summary>
    /// <value>
    /// The order.
    /// </value>
    public Order Order { get; set; }

    /// <summary>
    /// The initialize.
    /// </summary>
    /// <param name="args">
    /// The args.
    /// </param>
    public override void Initialize(ServicePipelineArgs args)
    {
      base.Initialize(args);
      // Order stays null when the result is not a SubmitVisitorOrderResult. In that case
      // ExternalId and ShopName keep whatever values they held before.
      this.Order = this.GetOrderFromArgs();
      if (this.Order != null)
      {
        this.ExternalId = this.Order.ExternalId;
        this.ShopName = this.Order.ShopName;
      }
    }

    /// <summary>
    /// Initialize the OutcomeData object using the order.
    /// </summary>
    /// <param name="order">The order.</param>
    public void Initialize(Order order)
    {
      // Clears arguments left from an earlier pipeline initialization, so that GetOrderFromArgs
      // returns null afterwards.
      this.ServicePipelineArgs = null;
      this.Order = order;
      if (this.Order != null)
      {
        this.ExternalId = this.Order.ExternalId;
        this.ShopName = this.Order.ShopName;
      }
    }

    /// <summary>
    /// Serializes the specified values.
    /// </summary>
    /// <param name="values">The values.</param>
    public override void Serialize(Dictionary<string, string> values)
    {
      if (this.Order == null)
      {
        // With no order nothing is written, and the dictionary stays empty.
        return;
      }

      values["ExternalId"] = this.ExternalId;
      values["ShopName"] = this.ShopName;

      // Order is replaced by its base-type copy, so every later read of Order on this instance
      // sees the reduced object, including the reads in GetMonetaryValue and GetCurrencyCode.
      this.Order = this.Order.ToBaseType<Order>();

      if (!this.IsAnonymousUser)
      {
        // Sensitive data is moved and submitted before the order JSON is built, so the JSON
        // written below reflects the order after the move. The using block disposes the xConnect
        // client once Submit returns.
        using (GDPRUtility gdprUtility = new GDPRUtility())
        {
          this.Order.MoveSensitiveDataToContactFacet(gdprUtility);

          gdprUtility.Submit();
        }
      }
      else
      {
        // GDPRUtility stores nothing for anonymous contacts, so here the data is removed from the
        // order instead.
        this.Order.RemoveSensitiveData();
      }

      this.AddEntityToSimpleValues(this.Order, values, "Order");
    }

    /// <summary>
    /// Deserializes the specified values.
    /// </summary>
    /// <param name="values">The values.</param>
    public override void Deserialize(Dictionary<string, string> values)
    {
      this.ExternalId = this.GetMandatoryValueAsString("ExternalId", values);
      this.ShopName = this.GetMandatoryValueAsString("ShopName", values);

      // The order is optional: when the "Order" key is absent, only ExternalId and ShopName are
      // restored. The "Custom" key is not read here.
      this.Order = this.GetOptionalValueAsObject<Order>("Order", values);
      
      base.Deserialize(values);
    }

    /// <summary>
    /// Get the monetary value associated with the outcome
    /// </summary>
    /// <returns>
    /// The monetary value associated with the outcome.
    /// </returns>
    public override decimal GetMonetaryValue()
    {
      // A null Total counts as zero.
      return this.Order.Total != null ? this.Order.Total.Amount : decimal.Zero;
    }

    /// <summary>
    /// Get the currency code associated with the outcome
    /// </summary>
    /// <returns>
    /// The currency code associated with the outcome.
    /// </returns>
    public override string GetCurrencyCode()
    {
      return this.Order.CurrencyCode;
    }

    /// <summary>
    /// Determines if the order is an offline order.
    /// </summary>
    /// <returns>true if the order is an offline order.</returns>
    public virtual bool? IsOfflineOrder()
    {
      // Starts as false, so with no order the method returns false rather than null. With an order
      // it returns the order's own nullable flag, which may be null.
      bool? isOfflineOrder = false;

      if (this.Order != null)
      {
        isOfflineOrder = this.Order.IsOfflineOrder;
      }

      return isOfflineOrder;
    }

    /// <summary>
    /// Gets the order from the arguments.
    /// </summary>
    /// <returns>The order if the arguments have a result of type <see cref="SubmitVisitorOrderResult"/>; otherwise null.</returns>
    protected virtual Order GetOrderFromArgs()
    {
      if (this.ServicePipelineArgs != null && this.ServicePipelineArgs.Result is SubmitVisitorOrderResult)
      {
        return ((SubmitVisitorOrderResult)this.ServicePipelineArgs.Result).Order;
      }

      return null;
    }
  }
}
