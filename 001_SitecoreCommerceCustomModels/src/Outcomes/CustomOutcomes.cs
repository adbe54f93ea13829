namespace Sitecore.Commerce.CustomModels.Outcomes
{
    using Models;
    using Sitecore.XConnect;
    using Sitecore.XConnect.Schema;
    using System;

    /// <summary>
    /// Represents the basic custom Outcome.
    /// </summary>
    [DoNotIndex]
    public class BaseCustomOutcome : Outcome
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="BaseCustomOutcome"/> class.
        /// </summary>
        /// <param name="definitionId">The definition identifier.</param>
        /// <param name="timestamp">The timestamp.</param>
        /// <param name="currencyCode">The currency code.</param>
        /// <param name="monetaryValue">The monetary value.</param>
        public BaseCustomOutcome(Guid definitionId, DateTime timestamp, string currencyCode, decimal monetaryValue) : base(definitionId, timestamp, currencyCode, monetaryValue)
        {
        }
    }

    /// <summary>
    /// Represents the Abandoned Cart Outcome.
    /// </summary>
    [DoNotIndex]
    public class AbandonedCartOutcome : BaseCustomOutcome
    {
        /// <summary>
        /// The universally unique identifier for this Outcome.
        /// </summary>
        public static readonly Guid ID = new Guid("{DCDBAB29-F18D-4225-BF58-BF684C64959A}");

        /// <summary>
        /// Initializes a new instance of the <see cref="AbandonedCartOutcome"/> class.
        /// </summary>
        public AbandonedCartOutcome() : base(ID, DateTime.Now, string.Empty, 0.0M)
        {
            
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="AbandonedCartOutcome"/> class.
        /// </summary>
        /// <param name="timestamp">The time the event occurred.</param>
        /// <param name="currencyCode">The Currency code.</param>
        /// <param name="monetaryValue">The monetary value.</param>
        public AbandonedCartOutcome(DateTime timestamp, string currencyCode, decimal monetaryValue) : base(ID, timestamp, currencyCode, monetaryValue)
        {
        }
        
        /// <summary>
        /// Gets or sets the name of the shop.
        /// </summary>
        /// <value>
        /// The name of the shop.
        /// </value>
        public string ShopName { get; set; }

        /// <summary>
        /// Gets or sets the external identifier.
        /// </summary>
        /// <value>
        /// The external identifier.
        /// </value>
        public string ExternalId { get; set; }

        /// <summary>
        /// Gets or sets the cart.
        /// </summary>
        /// <value>
        /// The cart.
        /// </value>
        public Cart Cart { get; set; }
    }

    /// <summary>
    /// Represents the Submitted Order Outcome.
    /// </summary>
    [DoNotIndex]
    public class SubmittedOrderOutcome : BaseCustomOutcome
    {
        /// <summary>
        /// The universally unique identifier for this Outcome.
        /// </summary>
        public static readonly Guid ID = new Guid("{9016E456-95CB-42E9-AD58-997D6D77AE83}");

        /// <summary>
        /// Initializes a new instance of the <see cref="SubmittedOrderOutcome"/> class.
        /// </summary>
        public SubmittedOrderOutcome() : base(ID, DateTime.Now, string.Empty, 0.0M)
        {
            
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="SubmittedOrderOutcome"/> class.
        /// </summary>
        /// <param name="timestamp">The time the event occurred.</param>
        /// <param name="currencyCode">The Currency code.</param>
        /// <param name="monetaryValue">The monetary value.</param>
        public SubmittedOrderOutcome(DateTime timestamp, string currencyCode, decimal monetaryValue) : base(ID, timestamp, currencyCode, monetaryValue)
        {
        }

        /// <summary>
        /// Gets or sets the external identifier.
        /// </summary>
        /// <value>
        /// The external identifier.
        /// </value>
        public string ExternalId { get; set; }

        /// <summary>
        /// Gets or sets the name of the shop.
        /// </summary>
        /// <value>
        /// The name of the shop.
        /// </value>
        public string ShopName { get; set; }

        /// <summary>
        /// Gets or sets the order.
        /// </summary>
        /// <value>
        /// The order.
        /// </value>
        public Order Order { get; set; }
    }
}
