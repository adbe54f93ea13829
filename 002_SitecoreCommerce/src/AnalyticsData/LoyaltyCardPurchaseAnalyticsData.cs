/*
 * Records the loyalty-card part of a submitted order. Initialize looks in the pipeline's
 * SubmitVisitorOrderResult for the order's first LoyaltyCardPaymentInfo and, only if it finds one,
 * copies order and payment values and sets HasData. Serialize writes nothing unless HasData is
 * true. It then stores the values, exchanges the customer id for a GDPRUtility key or clears it,
 * and adds the cleaned order. Deserialize reads the keys back and marks HasData true.
 */
namespace Sitecore.Commerce.AnalyticsData
{
    using System.Collections.Generic;
    using System.Linq;
    using Entities.Carts;
    using Entities.LoyaltyPrograms;
    using Entities.Orders;
    using Entities.Prices;
    using Sitecore.Commerce.Data;
    using Sitecore.Commerce.Pipelines;
    using Services.Orders;

    /// <summary>
    /// Defines the AnalyticsData that represents a Loyalty Card Order.
    /// </summary>
    public class LoyaltyCardPurchaseAnalyticsData : BaseAnalyticsData
    {
        /// <summary>
        /// Gets or sets the ExternalId.
        /// </summary>
        public string ExternalId { get; set; }

        /// <summary>
        /// Gets or sets the customer's Id.
        /// </summary>
        public string CustomerId { get; set; }

        /// <summary>
        /// Gets or sets the customer's Id Facet Key.
        /// </summary>
        public System.Guid CustomerIdFacet { get; set; }

        /// <summary>
        /// Gets or sets the shop's name.
        /// </summary>
        public string ShopName { get; set; }

        /// <summary>
        /// Gets or sets the order's id.
        /// </summary>
        public string OrderId { get; set; }

        /// <summary>
        /// Gets or sets the loyalty card order's total.
        /// </summary>
        public Total Total { get; set; }

        /// <summary>
        /// Gets or sets the amount paid with the loyalty card.
        /// </summary>
        public decimal LoyaltyCardAmount { get; set; }

        /// <summary>
        /// Gets or sets the order.
        /// </summary>
        public Order Order { get; set; }

        /// <summary>
        /// Gets or sets a value indicating whether the analytics data holds data.
        /// </summary>
        public bool HasData { get; set; }

        /// <summary>
        /// Initializes the analytics data.
        /// </summary>
        /// <param name="args">The args.</param>
        public override void Initialize(ServicePipelineArgs args)
        {
            base.Initialize(args);

            LoyaltyCardPaymentInfo payment;
            SubmitVisitorOrderResult result;

            // With no loyalty payment, the fields keep their defaults and HasData stays false,
            // which makes Serialize add nothing.
            if (this.TryGetResultAndPayment(out payment, out result))
            {
                this.ExternalId = payment.ExternalId;
                this.Order = result.Order;
                this.OrderId = result.Order.OrderID;
                this.CustomerId = result.Order.CustomerId;
                this.ShopName = result.Order.ShopName;
                this.Total = result.Order.Total;
                // Only the first loyalty payment's Amount is recorded, so an order paid with two
                // loyalty cards stores just the first card's amount.
                this.LoyaltyCardAmount = payment.Amount;
                this.HasData = true;
            }
        }

        /// <summary>
        /// Serializes the analytics data.
        /// </summary>
        /// <param name="customValues">The custom values.</param>
        public override void Serialize(IDictionary<string, object> customValues)
        {
            // When HasData is false, customValues receives no entries at all.
            if (this.HasData)
            {
                customValues.Add("ExternalId", this.ExternalId);
                customValues.Add("ShopName", this.ShopName);

                customValues.Add("OrderId", this.OrderId);
                customValues.Add("Total", this.Total);
                customValues.Add("LoyaltyCardAmount", this.LoyaltyCardAmount);

                // The order is replaced by its ToBaseType result first, so the sensitive-data step
                // and the stored entity refer to the same object.
                this.Order = this.Order.ToBaseType<Order>();
                if (!this.IsAnonymousUser)
                {
                    using (var gdprUtility = new Utils.GDPRUtility())
                    {
                        this.Order.MoveSensitiveDataToContactFacet(gdprUtility);
                        // The customer id is exchanged for the Guid key from the GDPRUtility, and
                        // the event keeps that key under CustomerIdFacet.
                        this.CustomerIdFacet = gdprUtility.AddGDPRString(this.CustomerId);
                        this.CustomerId = string.Empty;
                        customValues.Add("CustomerIdFacet", this.CustomerIdFacet);
                        gdprUtility.Submit();
                    }
                }
                else
                {
                    this.Order.RemoveSensitiveData();
                    this.CustomerId = string.Empty;
                }

                // CustomerId has been emptied on both branches, so the stored CustomerId is an
                // empty string.
                customValues.Add("CustomerId", this.CustomerId);
                this.AddEntityToEventDictionary(this.Order, customValues, "Order");
            }
        }

        /// <summary>
        /// De-serializes the analytics data.
        /// </summary>
        /// <param name="customValues">The custom values.</param>
        public override void Deserialize(IDictionary<string, object> customValues)
        {
            this.ExternalId = this.GetMandatoryCustomValueAsObject<string>("ExternalId", customValues);
            this.CustomerId = this.GetMandatoryCustomValueAsObject<string>("CustomerId", customValues);
            this.ShopName = this.GetMandatoryCustomValueAsObject<string>("ShopName", customValues);
            this.OrderId = this.GetMandatoryCustomValueAsObject<string>("OrderId", customValues);
            this.Total = this.GetMandatoryCustomValueAsObject<Total>("Total", customValues);
            // The amount is read through the decimal-specific getter, not the generic object one.
            this.LoyaltyCardAmount = this.GetMandatoryCustomValueAsDecimal("LoyaltyCardAmount", customValues);
            this.Order = this.GetOptionalCustomValueAsObject<Order>("Order", customValues);
            // HasData is set without further checks once the mandatory reads have run.
            this.HasData = true;

            base.Deserialize(customValues);
        }

        /// <summary>
        /// Determines whether the args.Result.Order.Payment collection contains any LoyaltyCardPaymentInfo. If there are included,
        /// the payment parameter will be set to the first LoyaltyCardPaymentInfo in the args.Result.Order.Payment collection.
        /// </summary>
        /// <param name="payment">The first LoyaltyCardPaymentInfo in the args.Result.Order.Payment collection.</param>
        /// <param name="result">The result of the order placement wrapped in an AnalyticsData result.</param>
        /// <returns>
        /// If the args.Result.Order.Payment collection contains any LoyaltyCardPaymentInfo,
        /// <c>true</c> will be returned along with the proper values for payment and result.
        /// In all other cases, <c>false</c> is returned.
        /// </returns>
        protected virtual bool TryGetResultAndPayment(out LoyaltyCardPaymentInfo payment, out SubmitVisitorOrderResult result)
        {
            payment = null;
            // The as cast yields null for any other result type, and the method then returns
            // false.
            result = this.ServicePipelineArgs.Result as SubmitVisitorOrderResult;
            if (result != null && result.Order != null && result.Order.Payment.Any())
            {
                // Nulls and non-loyalty payments are skipped. With payments [credit card, loyalty
                // A, loyalty B], payment becomes loyalty A.
                payment = result.Order.Payment.FirstOrDefault(p => p != null && p is LoyaltyCardPaymentInfo) as LoyaltyCardPaymentInfo;
                // Returns true only when a loyalty payment was found. When the method returns
                // false, payment is null, while result may still be set.
                return payment != null;
            }

            return false;
        }
    }
}
