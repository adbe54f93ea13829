/*
 * Maps four customer account page events (deleted, disabled, enabled and updated) onto their own
 * analytics event types. CanProcessPageEventData accepts any of the four definition ids.
 * CreateEvent picks the matching type by the same comparisons and stamps it with the recorded
 * time, and TranslateEvent fills the shop name, customer name and customer object that all four
 * share.
 */
using Newtonsoft.Json;
using Sitecore.Analytics.Model;
using Sitecore.Commerce.Entities.Customers;
using Sitecore.XConnect;
using System.Diagnostics.CodeAnalysis;
using Models = Sitecore.Commerce.CustomModels.Models;

namespace Sitecore.Commerce.CustomModels.PageEvents.Converters
{
  public class ConvertPageEventDataToCustomerAccountPageEvent : ConverterBase
  {
    /// <summary>
    /// Does nothing; account fields come from CustomValues through TranslateEvent.
    /// </summary>
    public void PopulateEventFromJson(string pageEventJson, Event @event)
    {
    }

    protected override bool CanProcessPageEventData(PageEventData pageEventData)
    {
      return pageEventData.PageEventDefinitionId == CustomerAccountDeletedPageEvent.ID ||
             pageEventData.PageEventDefinitionId == CustomerAccountDisabledPageEvent.ID ||
             pageEventData.PageEventDefinitionId == CustomerAccountEnabledPageEvent.ID ||
             pageEventData.PageEventDefinitionId == CustomerAccountUpdatedPageEvent.ID;
    }

    protected override Event CreateEvent(PageEventData pageEventData)
    {
      // Stays null if no branch matches, which can only happen for an id that
      // CanProcessPageEventData rejects.
      CustomerAccountPageEvent eventToCreate = null;
      if (pageEventData.PageEventDefinitionId == CustomerAccountDeletedPageEvent.ID)
      {
        eventToCreate = new CustomerAccountDeletedPageEvent(pageEventData.DateTime);
      }
      else if (pageEventData.PageEventDefinitionId == CustomerAccountDisabledPageEvent.ID)
      {
        eventToCreate = new CustomerAccountDisabledPageEvent(pageEventData.DateTime);
      }
      else if (pageEventData.PageEventDefinitionId == CustomerAccountEnabledPageEvent.ID)
      {
        eventToCreate = new CustomerAccountEnabledPageEvent(pageEventData.DateTime);
      }
      else if (pageEventData.PageEventDefinitionId == CustomerAccountUpdatedPageEvent.ID)
      {
        eventToCreate = new CustomerAccountUpdatedPageEvent(pageEventData.DateTime);
      }

      this.TranslateEvent(pageEventData, eventToCreate);
      return eventToCreate;
    }

    [SuppressMessage("Microsoft.Design", "CA1011:ConsiderPassingBaseTypesAsParameters")]
    protected void TranslateEvent(PageEventData pageEventData, CustomerAccountPageEvent @event)
    {
      // The null guard makes TranslateEvent a no-op for an id outside the four handled ones.
      if (@event != null)
      {
        @event.ShopName = pageEventData.CustomValues["ShopName"] as string;
        @event.CustomerName = pageEventData.CustomValues["Name"] as string;
        if (pageEventData.CustomValues.ContainsKey("Customer"))
        {
          // Expects a CommerceCustomer; the JSON round trip copies its matching properties into
          // the analytics model, and a stored null leaves Customer null.
          string json = JsonConvert.SerializeObject((CommerceCustomer)pageEventData.CustomValues["Customer"]);
          @event.Customer = JsonConvert.DeserializeObject<Models.CommerceCustomer>(json);
        }
      }
    }
  }
}
