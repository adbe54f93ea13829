/*
 * Handles the cart created, deleted, locked, unlocked and resumed page events for xConnect.
 * CanProcessPageEventData admits those five definition ids. CreateEvent builds the CartPageEvent
 * subtype whose ID matches, stamped with the page event time, and hands it to TranslateEvent.
 * TranslateEvent fills it from the custom values: external and user ids, user facet, cart name,
 * status, shop and a Models.Cart copy of the cart. A resumed cart also gets its previous state.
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

    public class ConvertPageEventDataToCartPageEvent : ConverterBase
    {
        public void PopulateEventFromJson(string pageEventJson, Event @event)
        {
        }

        /// <summary>
        /// Any one of the five cart lifecycle definition ids is accepted; cart updates have their
        /// own converter.
        /// </summary>
        protected override bool CanProcessPageEventData(PageEventData pageEventData)
        {
            return pageEventData.PageEventDefinitionId == CartCreatedPageEvent.ID || pageEventData.PageEventDefinitionId == CartDeletedPageEvent.ID
                || pageEventData.PageEventDefinitionId == CartUnlockedPageEvent.ID || pageEventData.PageEventDefinitionId == CartResumedPageEvent.ID 
                || pageEventData.PageEventDefinitionId == CartLockedPageEvent.ID;
        }

        protected override Event CreateEvent(PageEventData pageEventData)
        {
            // The event stays null when no branch matches, and TranslateEvent then makes no
            // change.
            CartPageEvent @event = null;

            if (pageEventData.PageEventDefinitionId == CartCreatedPageEvent.ID)
            {
                @event = new CartCreatedPageEvent(pageEventData.DateTime);
            }
            else if (pageEventData.PageEventDefinitionId == CartDeletedPageEvent.ID)
            {
                @event = new CartDeletedPageEvent(pageEventData.DateTime);
            }
            else if (pageEventData.PageEventDefinitionId == CartLockedPageEvent.ID)
            {
                @event = new CartLockedPageEvent(pageEventData.DateTime);
            }
            else if (pageEventData.PageEventDefinitionId == CartUnlockedPageEvent.ID)
            {
                @event = new CartUnlockedPageEvent(pageEventData.DateTime);
            }
            else if (pageEventData.PageEventDefinitionId == CartResumedPageEvent.ID)
            {
                @event = new CartResumedPageEvent(pageEventData.DateTime);
            }
            TranslateEvent(pageEventData, @event);

            return @event;
        }

        [SuppressMessage("Microsoft.Design", "CA1011:ConsiderPassingBaseTypesAsParameters")]
        protected void TranslateEvent(PageEventData pageEventData, CartPageEvent @event)
        {
            if (@event != null)
            {
                // Only a resumed cart carries PreviousStateName, which is read from the StateName
                // value.
                if (@event is CartResumedPageEvent)
                {
                    ((CartResumedPageEvent)@event).PreviousStateName = pageEventData.CustomValues["StateName"] as string;
                }

                // ExternalId, UserId, Name, Status and ShopName are read without a ContainsKey
                // check, unlike UserIdFacet and Cart. A value that is not a string becomes null
                // through the as cast.
                @event.ExternalId = pageEventData.CustomValues["ExternalId"] as string;
                @event.UserId = pageEventData.CustomValues["UserId"] as string;

                if (pageEventData.CustomValues.ContainsKey("UserIdFacet"))
                {
                    // The stored value must be a boxed Guid; the unboxing cast throws for any
                    // other type, including a string that holds a GUID.
                    @event.UserIdFacet = (Guid)pageEventData.CustomValues["UserIdFacet"];
                }

                @event.CartName = pageEventData.CustomValues["Name"] as string;
                @event.CartStatus = pageEventData.CustomValues["Status"] as string;
                @event.ShopName = pageEventData.CustomValues["ShopName"] as string;

                if (pageEventData.CustomValues.ContainsKey("Cart"))
                {
                    var standCartLines = (Cart)pageEventData.CustomValues["Cart"];
                    // This is the same JSON round trip as in the cart-updated converter: matching
                    // properties are copied into a Models.Cart, and a null cart deserializes to
                    // null and is skipped.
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
}
