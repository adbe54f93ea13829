/*
 * Records an order status change. The order id and new status come from the pipeline's
 * OrderStatusChangedRequest rather than from a result. Serialize stores them as two plain string
 * keys, with no sensitive-data step, and Deserialize reads the same two keys back.
 */
namespace Sitecore.Commerce.AnalyticsData
{
    using System.Collections.Generic;
    using Pipelines;
    using Services.Orders;
    using Sitecore.Diagnostics;

    /// <summary>
    /// Defines the AnalyticsData that represents an Order status change.
    /// </summary>
    public class OrderStatusChangedAnalyticsData : BaseAnalyticsData
    {
        /// <summary>
        /// Gets or sets the Order Id.
        /// </summary>
        public string OrderId { get; set; }

        /// <summary>
        /// Gets or sets the Order Status.
        /// </summary>
        public string OrderStatus { get; set; }

        /// <summary>
        /// Initializes the analytics data.
        /// </summary>
        /// <param name="args">The args.</param>
        public override void Initialize(ServicePipelineArgs args)
        {
            base.Initialize(args);

            // GetRequestFromArgs asserts the request type, so the fields below are read only from
            // an OrderStatusChangedRequest.
            OrderStatusChangedRequest request = this.GetRequestFromArgs();
            this.OrderId = request.OrderId;
            this.OrderStatus = request.OrderStatus;
        }

        /// <summary>
        /// Serializes the analytics data.
        /// </summary>
        /// <param name="customValues">The custom values.</param>
        public override void Serialize(IDictionary<string, object> customValues)
        {
            // Both values are stored as given, without the GDPRUtility handling the other events
            // apply.
            customValues.Add("OrderId", this.OrderId);
            customValues.Add("OrderStatus", this.OrderStatus);
        }

        /// <summary>
        /// De-serializes the analytics data.
        /// </summary>
        /// <param name="customValues">The custom values.</param>
        public override void Deserialize(IDictionary<string, object> customValues)
        {
            // These key names must match the ones Serialize uses.
            this.OrderId = this.GetMandatoryCustomValueAsObject<string>("OrderId", customValues);
            this.OrderStatus = this.GetMandatoryCustomValueAsObject<string>("OrderStatus", customValues);

            base.Deserialize(customValues);
        }

        /// <summary>
        /// Gets the request.
        /// </summary>
        /// <returns>The request.</returns>
        protected virtual OrderStatusChangedRequest GetRequestFromArgs()
        {
            // The assertion fails for any other request type, so the cast below never sees a
            // foreign request.
            Assert.IsTrue(this.ServicePipelineArgs.Request is OrderStatusChangedRequest, "args.Request is OrderStatusChangedRequest");
            return (OrderStatusChangedRequest)(this.ServicePipelineArgs.Request);
        }
    }
}
