/*
 * Handles three page events with one converter: lines added to a wish list, removed from it, or
 * updated on it. CanProcessPageEventData accepts any of the three definition IDs. CreateEvent
 * picks the matching concrete subclass of WishListLinesPageEvent, built with the page event's
 * DateTime, and TranslateEvent fills the fields they share. Besides the shop, user and wish-list
 * data, it rebuilds each entry of the WishListLines list into a model WishListLine holding product
 * ID, price and quantity.
 */
namespace Sitecore.Commerce.CustomModels.PageEvents.Converters
{
    using System;
    using System.Collections.Generic;
    using System.Diagnostics.CodeAnalysis;
    using Newtonsoft.Json;
    using Sitecore.Analytics.Model;
    using Sitecore.Commerce.AnalyticsData;
    using Sitecore.Commerce.CustomModels.Models;
    using Sitecore.XConnect;

    public class ConvertPageEventDataToWishListLinesPageEvent : ConverterBase
    {
        #region IPageEventJsonConverter Members

        public void PopulateEventFromJson(string pageEventJson, Event @event)
        {
        }

        protected override bool CanProcessPageEventData(PageEventData pageEventData)
        {
            return pageEventData.PageEventDefinitionId == LinesAddedToWishListPageEvent.ID ||
                   pageEventData.PageEventDefinitionId == LinesRemovedFromWishListPageEvent.ID ||
                   pageEventData.PageEventDefinitionId == LinesUpdatedOnWishListPageEvent.ID;
        }

        protected override Event CreateEvent(PageEventData pageEventData)
        {
            // Starts as null, so an ID outside the three branches below reaches TranslateEvent as
            // null; TranslateEvent then does nothing and null is returned.
            WishListLinesPageEvent @event = null;

            // Each branch tests the same ID as CanProcessPageEventData, so adding a fourth line
            // event means extending both methods.
            if (pageEventData.PageEventDefinitionId == LinesAddedToWishListPageEvent.ID)
            {
                @event = new LinesAddedToWishListPageEvent(pageEventData.DateTime);
            }
            else if (pageEventData.PageEventDefinitionId == LinesRemovedFromWishListPageEvent.ID)
            {
                @event = new LinesRemovedFromWishListPageEvent(pageEventData.DateTime);
            }
            else if (pageEventData.PageEventDefinitionId == LinesUpdatedOnWishListPageEvent.ID)
            {
                @event = new LinesUpdatedOnWishListPageEvent(pageEventData.DateTime);
            }

            this.TranslateEvent(pageEventData, @event);

            return @event;
        }
        #endregion

        #region Helper Methods

        [SuppressMessage("Microsoft.Design", "CA1011:ConsiderPassingBaseTypesAsParameters")]
        protected void TranslateEvent(PageEventData pageEventData, WishListLinesPageEvent @event)
        {
            // Guards against the null that CreateEvent passes in when none of its branches
            // matched.
            if (@event != null)
            {
                @event.ShopName = pageEventData.CustomValues["ShopName"] as string;
                @event.ExternalId = pageEventData.CustomValues["ExternalId"] as string;
                @event.UserId = pageEventData.CustomValues["UserId"] as string;
                if (pageEventData.CustomValues.ContainsKey("UserIdFacet"))
                {
                    @event.UserIdFacet = (Guid)pageEventData.CustomValues["UserIdFacet"];
                }

                @event.WishListName = pageEventData.CustomValues["Name"] as string;

                if (pageEventData.CustomValues.ContainsKey("WishList"))
                {
                    string wishListJson = JsonConvert.SerializeObject((Sitecore.Commerce.Entities.WishLists.WishList)pageEventData.CustomValues["WishList"]);
                    @event.WishList = JsonConvert.DeserializeObject<WishList>(wishListJson);
                }

                //WishListLines
                if (pageEventData.CustomValues.ContainsKey("WishListLines"))
                {
                    // The as-conversion gives null if the value is not a List<Dictionary<string,
                    // object>>, and the check below then leaves WishListLines unset.
                    var wishListLines = pageEventData.CustomValues["WishListLines"] as List<Dictionary<string, object>>;

                    if (wishListLines != null)
                    {
                        // Lines keep their input order: for example, a list of two dictionaries
                        // yields two WishListLine entries, and an empty list yields an empty,
                        // non-null WishListLines.
                        var newWishListLines = new List<WishListLine>();

                        foreach (var wishListLine in wishListLines)
                        {
                            // A fresh WishListLineAnalyticsData per dictionary turns its keys into
                            // typed values through Deserialize. Only ProductId, Price and Quantity
                            // are then copied into the model line.
                            var data = AnalyticsDataInitializerFactory.Create<WishListLineAnalyticsData>();
                            data.Deserialize(wishListLine);

                            WishListLine line = new WishListLine
                            {
                                ProductId = data.ProductId,
                                Price = data.Price,
                                Quantity = data.Quantity
                            };

                            newWishListLines.Add(line);
                        }

                        @event.WishListLines = newWishListLines;
                    }
                }
            }
        }
        #endregion
    }


}
