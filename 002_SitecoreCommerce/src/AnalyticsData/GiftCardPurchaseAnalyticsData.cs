/*
 * Records the purchase of a gift card paid as part of a submitted visitor order. Initialize looks
 * for a SubmitVisitorOrderResult whose order contains a GiftCardPaymentInfo. It copies the card,
 * order and amount details, asks a configured gift card provider for the card's balance, and sets
 * HasData only when it reaches the end. Serialize writes nothing unless HasData is set; otherwise
 * it writes the order details, an empty CustomerId, the order entity and the balance when one was
 * found. Deserialize reads those keys back and sets HasData, so the instance can be serialized
 * again.
 */
namespace Sitecore.Commerce.AnalyticsData
{
    using System;
    using System.Collections.Generic;
    using System.Globalization;
    using System.Linq;
    using Sitecore.Commerce.Entities.Carts;
    using Sitecore.Commerce.Entities.GiftCards;
    using Sitecore.Commerce.Entities.Orders;
    using Sitecore.Commerce.Entities.Prices;
    using Sitecore.Commerce.Extensions;
    using Sitecore.Commerce.Pipelines;
    using Sitecore.Commerce.Services.GiftCards;
    using Sitecore.Commerce.Services.Orders;
    using Sitecore.Commerce.Utils;

    /// <summary>Event data for the gift card purchase event. These are extracted from the pipeline arguments.</summary>
    public class GiftCardPurchaseAnalyticsData : BaseAnalyticsData
    {
        /// <summary>Gets or sets the external id of the gift card.</summary>
        public string ExternalId { get; set; }

        /// <summary>Gets or sets the customer id.</summary>
        public string CustomerId { get; set; }

        /// <summary>Gets or sets the customer id facet.</summary>
        public Guid CustomerIdFacet { get; set; }

        /// <summary>Gets or sets the shop name.</summary>
        public string ShopName { get; set; }

        /// <summary>Gets or sets the order id.</summary>
        public string OrderId { get; set; }

        /// <summary>Gets or sets the order total.</summary>
        public Total Total { get; set; }

        /// <summary>Gets or sets the amount of the gift card that was purchased.</summary>
        public decimal GiftCardAmount { get; set; }

        /// <summary>Gets or sets the order.</summary>
        public Order Order { get; set; }

        /// <summary>Gets or sets the balance.</summary>
        public decimal? Balance { get; set; }
        
        /// <summary>Gets or sets a value indicating whether data was able to be initialized from the request.</summary>
        public bool HasData { get; set; }

        /// <summary>Initializes the analytics data from a service pipeline arguments instance.</summary>
        /// <param name="args">The arguments.</param>
        public override void Initialize(ServicePipelineArgs args)
        {
            base.Initialize(args);

            GiftCardPaymentInfo payment;
            SubmitVisitorOrderResult result;
            // When no matching result or gift card payment is found, Initialize returns early and
            // HasData stays false, which makes Serialize write nothing.
            if (!this.TryGetResultAndPayment(out payment, out result))
            {
                return;
            }

            this.ExternalId = payment.ExternalId;
            this.OrderId = result.Order.OrderID;
            this.Order = result.Order;
            this.CustomerId = result.Order.CustomerId;
            this.ShopName = result.Order.ShopName;
            // Total holds ToBaseType<Total>() of the order total, and that value is what Serialize
            // writes under the Total key.
            this.Total = result.Order.Total.ToBaseType<Total>();

            // GiftCardAmount is the amount of the gift card payment found, not the order total;
            // for an order of 80 with a 50 gift card payment it is 50.
            this.GiftCardAmount = payment.Amount;

            // The balance lookup uses the payment's external id and the order's shop name; a null
            // answer leaves Balance unset, so Serialize omits the Balance key.
            var giftCardBalance = this.GetGiftCardBalance(payment.ExternalId, result.Order.ShopName);
            if (giftCardBalance != null)
            {
                this.Balance = giftCardBalance;
            }

            this.HasData = true;
        }

        /// <summary>Creates an custom values dictionary from this instance members.</summary>
        /// <param name="customValues">The custom values dictionary to be created from this instance members.</param>
        public override void Serialize(IDictionary<string, object> customValues)
        {
            if (!this.HasData)
            {
                return;
            }

            customValues.Add("ExternalId", this.ExternalId);
            customValues.Add("ShopName", this.ShopName);
            customValues.Add("OrderId", this.OrderId);
            customValues.Add("Total", this.Total);
            customValues.Add("GiftCardAmount", this.GiftCardAmount);
            // Order is replaced with ToBaseType<Order>() before the sensitive data steps, so the
            // entity written under Order is that result.
            this.Order = this.Order.ToBaseType<Order>();

            if (!IsAnonymousUser)
            {
                using (var gdpr = new GDPRUtility())
                {
                    this.Order.MoveSensitiveDataToContactFacet(gdpr);
                    // The Guid from AddGDPRString is stored under CustomerIdFacet, and the
                    // customer id itself is blanked before it is written.
                    this.CustomerIdFacet = gdpr.AddGDPRString(this.CustomerId);
                    this.CustomerId = string.Empty;
                    customValues.Add("CustomerIdFacet", this.CustomerIdFacet);

                    gdpr.Submit();
                }
            }
            else
            {
                this.Order.RemoveSensitiveData();
                this.CustomerId = string.Empty;
            }

            // CustomerId is an empty string here for both signed-in and anonymous users, yet it is
            // still written because Deserialize reads it as mandatory.
            customValues.Add("CustomerId", this.CustomerId);
            this.AddEntityToEventDictionary(this.Order, customValues, "Order");

            // Balance is written only when the provider lookup returned a value during Initialize,
            // or when one was read back by Deserialize.
            if (this.Balance.HasValue)
            {
                if (this.Balance.HasValue)
                {
                    customValues.Add("Balance", this.Balance);
                }
            }
        }

        /// <summary>Initializes the instance members from deserialized custom values dictionary.</summary>
        /// <param name="customValues">The custom values dictionary used to initialize this instance members.</param>
        public override void Deserialize(IDictionary<string, object> customValues)
        {
            this.ExternalId = this.GetMandatoryCustomValueAsObject<string>("ExternalId", customValues);
            this.CustomerId = this.GetMandatoryCustomValueAsObject<string>("CustomerId", customValues);
            this.ShopName = this.GetMandatoryCustomValueAsObject<string>("ShopName", customValues);
            this.OrderId = this.GetMandatoryCustomValueAsObject<string>("OrderId", customValues);
            this.Total = this.GetMandatoryCustomValueAsObject<Total>("Total", customValues);
            this.GiftCardAmount = this.GetMandatoryCustomValueAsDecimal("GiftCardAmount", customValues);
            this.Order = this.GetOptionalCustomValueAsObject<Order>("Order", customValues);
            // Balance is read as optional to match Serialize, which leaves the key out when no
            // balance was found.
            this.Balance = this.GetOptionalCustomValueAsObject<decimal?>("Balance", customValues);
            // HasData is set to true after reading, so a deserialized instance serializes its
            // values again.
            this.HasData = true;

            base.Deserialize(customValues);
        }

        /// <summary>Gets the page event data from the result (<see cref="args.Result"/>).</summary>
        /// <param name="payment">The payment.</param>
        /// <param name="result">The result.</param>
        /// <returns>True of the gift card payment was initialized from the service pipeline arguments.</returns>
        protected virtual bool TryGetResultAndPayment(out GiftCardPaymentInfo payment, out SubmitVisitorOrderResult result)
        {
            // payment is assigned first because an out parameter must be set on every return path,
            // including the early false.
            payment = null;
            result = this.ServicePipelineArgs.Result as SubmitVisitorOrderResult;
            // A result whose order has an empty Payment collection returns false before any search
            // for a gift card payment.
            if (result == null
                || result.Order == null
                || !result.Order.Payment.Any())
            {
                return false;
            }

            // Only the first gift card payment is used, and null entries are skipped; an order
            // with no GiftCardPaymentInfo entry yields false.
            payment = result.Order.Payment.FirstOrDefault(p => p != null && p is GiftCardPaymentInfo) as GiftCardPaymentInfo;

            return payment != null;
        }

        /// <summary>
        /// Gets the gift card.
        /// </summary>
        /// <param name="externalId">The external id.</param>
        /// <param name="shopName">Name of the shop.</param>
        /// <returns>The balance of current card.</returns>
        protected virtual decimal? GetGiftCardBalance(string externalId, string shopName)
        {
            // The balance stays null when the provider cannot be created or the lookup fails, and
            // the caller then leaves its own Balance unset.
            decimal? balance = null;
            GiftCardServiceProvider giftCardServiceProvider = this.GetGiftCardServiceProvider();
            if (giftCardServiceProvider != null)
            {
                var serviceRequest = new GetGiftCardRequest(externalId, shopName);
                GetGiftCardResult result = giftCardServiceProvider.GetGiftCard(serviceRequest);
                // Both Success and a non-null GiftCard are needed; a successful call that returns
                // no card is logged like an unsuccessful one.
                if (result.Success && result.GiftCard != null)
                {
                    balance = new decimal?(result.GiftCard.Balance);
                }
                else
                {
                    // The message is formatted with the invariant culture, so its text does not
                    // depend on the current thread culture.
                    Sitecore.Diagnostics.Log.Error(string.Format(CultureInfo.InvariantCulture, "The GiftCardPurchasePageEvent was unable to retrieve the gift card with id: {0}", externalId), this);
                }
            }

            return balance;
        }

        /// <summary>
        /// Gets the gift card service provider to use to gift cards.
        /// </summary>
        /// <returns>The gift card service provider instance.</returns>
        protected virtual GiftCardServiceProvider GetGiftCardServiceProvider()
        {
            // The provider is created from the Sitecore configuration under the
            // giftCardServiceProvider name. The as cast gives null when the object is not a
            // GiftCardServiceProvider; a null is logged and returned, so GetGiftCardBalance skips
            // the lookup.
            var giftCardServiceProvider = Sitecore.Configuration.Factory.CreateObject("giftCardServiceProvider", false) as GiftCardServiceProvider;
            if (giftCardServiceProvider == null)
            {
                Sitecore.Diagnostics.Log.Error("Unable to instantiate the Gift Card service provider.", this);
            }

            return giftCardServiceProvider;
        }
    }
}
