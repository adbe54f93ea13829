/*
 * Turns cart-updated page event data into a CartUpdatedPageEvent for xConnect. CreateEvent stamps
 * the event with the page event time and hands it to TranslateEvent. TranslateEvent copies the
 * customer id, cart name, shop name and a Models.Cart copy of the cart from the event's custom
 * values.
 */
namespace Sitecore.Commerce.CustomModels.PageEvents.Converters
{
    using Sitecore.Analytics.Model;
    using Sitecore.Analytics.XConnect.DataAccess.Pipelines.ConvertToXConnectEventPipeline;
    using Sitecore.Commerce.AnalyticsData;
    using Sitecore.XConnect;
    using System;
    using System.Collections.Generic;
    using System.Diagnostics.CodeAnalysis;
    using Newtonsoft.Json;
    using Sitecore.Commerce.Entities.Carts;

    public class ConvertPageEventDataToCartUpdatedPageEvent : ConverterBase
    {
        public void PopulateEventFromJson(string pageEventJson, Event @event)
        {
        }

        /// <summary>
        /// Accepts only page event data whose definition id is the cart-updated one.
        /// </summary>
        protected override bool CanProcessPageEventData(PageEventData pageEventData)
        {
            return pageEventData.PageEventDefinitionId == CartUpdatedPageEvent.ID;
        }

        protected override Event CreateEvent(PageEventData pageEventData)
        {
            var dataEvent = new CartUpdatedPageEvent(pageEventData.DateTime);
            TranslateEvent(pageEventData, dataEvent);

            return dataEvent;
        }

        [SuppressMessage("Microsoft.Design", "CA1011:ConsiderPassingBaseTypesAsParameters")]
        protected void TranslateEvent(PageEventData pageEventData, CartUpdatedPageEvent @event)
        {
            // Every key is optional here: a missing key leaves the property unset, and a value
            // that is not a string becomes null through the as cast.
            if (pageEventData.CustomValues.ContainsKey("CustomerId"))
            {
                @event.CustomerId = pageEventData.CustomValues["CustomerId"] as string;
            }

            if (pageEventData.CustomValues.ContainsKey("Name"))
            {
                @event.CartName = pageEventData.CustomValues["Name"] as string;
            }

            if (pageEventData.CustomValues.ContainsKey("ShopName"))
            {
                @event.ShopName = pageEventData.CustomValues["ShopName"] as string;
            }

            if (pageEventData.CustomValues.ContainsKey("Cart"))
            {
                // The stored value must be an Entities.Carts.Cart, or this cast throws.
                var standCartLines = (Cart)pageEventData.CustomValues["Cart"];
                // Serializing the entity cart and reading it back as Models.Cart copies the
                // properties whose JSON names match. A stored null cart becomes "null" and
                // deserializes to null, so the event keeps no cart.
                var copyCart = JsonConvert.DeserializeObject<Models.Cart>(JsonConvert.SerializeObject(standCartLines));


                if (copyCart != null)
                {
                    // set the cart lines manually since CartLine on Entities.Carts.CartLine implements IList<ICartLine>, which
                    // breaks JSON parsing via the Cart constructor. 
                    copyCart.CartLines = CartLine.ToPocoLines(standCartLines.Lines);

                    @event.Cart = copyCart;
                }
            }
        }
    }
}
