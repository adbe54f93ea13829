/*
 * Turns a customer-account-created page event into a CustomerAccountCreatedGoal stamped with the
 * page event's time. The shop name and customer name are copied as strings. The name facet Guid
 * and the commerce customer are optional and copied only when their keys are present; the customer
 * goes into the plain CommerceCustomer model by a JSON round trip.
 */
using System;
using System.Diagnostics.CodeAnalysis;

using Sitecore.Analytics.Model;
using Sitecore.Commerce.Entities.Customers;
using Sitecore.XConnect;
using Newtonsoft.Json;
using CommerceCustomer = Sitecore.Commerce.CustomModels.Models.CommerceCustomer;

namespace Sitecore.Commerce.CustomModels.Goals.Converters
{
  public class ConvertPageEventDataToCustomerAccountCreatedGoal : ConverterBase
  {
    public void PopulateEventFromJson(string pageEventJson, Event @event)
    {
    }

    protected override bool CanProcessPageEventData(PageEventData pageEventData)
    {
      return pageEventData.PageEventDefinitionId == CustomerAccountCreatedGoal.ID;
    }

    protected override Event CreateEvent(PageEventData pageEventData)
    {
      CustomerAccountCreatedGoal xconnectEvent = new CustomerAccountCreatedGoal(pageEventData.DateTime);

      this.TranslateEvent(pageEventData, xconnectEvent);

      return xconnectEvent;
    }

    [SuppressMessage("Microsoft.Design", "CA1011:ConsiderPassingBaseTypesAsParameters")]
    protected void TranslateEvent(PageEventData pageEventData, CustomerAccountCreatedGoal @event)
    {
      @event.ShopName = pageEventData.CustomValues["ShopName"] as string;
      @event.CustomerName = pageEventData.CustomValues["Name"] as string;
      if (pageEventData.CustomValues.ContainsKey("NameFacet"))
      {
        // Unboxing requires the stored value to be a boxed Guid, and any other type throws
        // InvalidCastException.
        @event.CustomerNameFacet = (Guid)pageEventData.CustomValues["NameFacet"];
      }

      if (pageEventData.CustomValues.ContainsKey("Customer"))
      {
        // This is a direct cast, so a Customer value of another type throws rather than being
        // skipped.
        var source = (Entities.Customers.CommerceCustomer)pageEventData.CustomValues["Customer"];
        var serializedCustomer = JsonConvert.SerializeObject(source);
        @event.Customer = JsonConvert.DeserializeObject<CustomModels.Models.CommerceCustomer>(serializedCustomer);
      }
    
    }
  }
}
