/*
 * Turns a stored abandoned-cart outcome into an AbandonedCartOutcome with the same timestamp,
 * currency and monetary value. The commerce details travel as one JSON string holding a
 * string-to-string dictionary. ConvertToEvent reads the shop name and external ID from it and,
 * when present, the cart, which is itself a nested JSON string.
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

  public class ConvertOutcomeDataToAbandonedCartOutcome : ConvertToXConnectEventProcessorBase<OutcomeData>
  {
    public void PopulateEventFromJson(string pageEventJson, Event @event)
    {
    }

    protected override bool CanProcess(Entity entity)
    {
      return entity is OutcomeData && ((OutcomeData)entity).OutcomeDefinitionId == AbandonedCartOutcome.ID;
    }

    protected override Event ConvertToEvent(OutcomeData entity)
    {
      var outcome = new AbandonedCartOutcome(entity.Timestamp, entity.CurrencyCode, entity.MonetaryValue);
      
      // ShopName and ExternalId must be in this dictionary, because the Dictionary indexer throws
      // KeyNotFoundException otherwise.
      var outcomeData = JsonConvert.DeserializeObject<Dictionary<string, string>>(entity.CustomValues["Sitecore.Commerce.OutcomeData"] as string);
      outcome.ShopName = outcomeData["ShopName"];
      outcome.ExternalId = outcomeData["ExternalId"];
      
      if (outcomeData.ContainsKey("Cart"))
      {
        var ecCart = JsonConvert.DeserializeObject<Entities.Carts.Cart>(outcomeData["Cart"]);
        // The same cart JSON is read twice, as the commerce cart for its Lines and as the plain
        // Cart. If either read returns null, for example from the text null, no cart is attached.
        var cart = JsonConvert.DeserializeObject<Cart>(outcomeData["Cart"]);

        if (cart != null && ecCart != null)
        {
          cart.CartLines = Entities.Carts.CartLine.ToPocoLines(ecCart.Lines);
          outcome.Cart = cart;
        }
      }

      return outcome;
    }
  }
}
