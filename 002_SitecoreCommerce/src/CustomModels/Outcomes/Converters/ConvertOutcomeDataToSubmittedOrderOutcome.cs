/*
 * Turns a stored submitted-order outcome into a SubmittedOrderOutcome with the same timestamp,
 * currency and monetary value. The shop name and external ID are read from a string-to-string
 * dictionary parsed from one JSON custom value, and the optional order is read from a nested JSON
 * string in that dictionary.
 */
using Sitecore.Analytics.Model;
using Sitecore.Analytics.XConnect.DataAccess.Pipelines.ConvertToXConnectEventPipeline;
using Sitecore.Commerce.CustomModels.Models;
using Sitecore.XConnect;
using Newtonsoft.Json;
using System.Collections.Generic;

namespace Sitecore.Commerce.CustomModels.Outcomes.Converters
{
  using Entity = Sitecore.Analytics.Model.Entities.Entity;
  using OutcomeData = Sitecore.Analytics.Model.OutcomeData;

  public class ConvertOutcomeDataToSubmittedOrderOutcome : ConvertToXConnectEventProcessorBase<OutcomeData>
  {
    public void PopulateEventFromJson(string pageEventJson, Event @event)
    {
    }

    protected override bool CanProcess(Entity entity)
    {
      return entity is OutcomeData && ((OutcomeData)entity).OutcomeDefinitionId == SubmittedOrderOutcome.ID;
    }

    protected override Event ConvertToEvent(OutcomeData entity)
    {
      var outcome = new SubmittedOrderOutcome(entity.Timestamp, entity.CurrencyCode, entity.MonetaryValue);

      // A missing ShopName or ExternalId key throws KeyNotFoundException from the Dictionary
      // indexer.
      var outcomeData = JsonConvert.DeserializeObject<Dictionary<string, string>>(entity.CustomValues["Sitecore.Commerce.OutcomeData"] as string);
      outcome.ShopName = outcomeData["ShopName"];
      outcome.ExternalId = outcomeData["ExternalId"];

      if (outcomeData.ContainsKey("Order"))
      {
        var ecOrder = JsonConvert.DeserializeObject<Entities.Carts.Cart>(outcomeData["Order"]);
        // The order JSON is read as a commerce Cart for its Lines and as the plain Order for
        // everything else. Both must be non-null before the order is attached.
        var order = JsonConvert.DeserializeObject<Order>(outcomeData["Order"]);

        if (order != null && ecOrder != null)
        {
          order.CartLines = Entities.Carts.CartLine.ToPocoLines(ecOrder.Lines);
          outcome.Order = order;
        }
      }
      
      return outcome;
    }
  }

}
