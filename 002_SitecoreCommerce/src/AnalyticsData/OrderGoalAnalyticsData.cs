/*
 * Records a submitted order. One Initialize overload takes the order from a
 * SubmitVisitorOrderResult and also looks up user names for the order's user and customer ids
 * through the configured customer service provider. The other overload takes an Order directly,
 * clears the pipeline args and skips the name lookups. Serialize stores ids, names, total and the
 * offline flag, then moves or strips the order's sensitive data before adding the order.
 * Deserialize reads the keys back.
 */
namespace Sitecore.Commerce.AnalyticsData
{
    using System.Collections.Generic;
    using Sitecore.Data;
    using Entities;
    using Entities.Orders;
    using Entities.Prices;
    using Pipelines;
    using Services.Customers;
    using Services.Orders;
    using Utils;

    /// <summary>
    /// Defines the AnalyticsData that represents an Order goal.
    /// </summary>
    public class OrderGoalAnalyticsData : BaseAnalyticsData
    {
        /// <summary>
        /// Gets or sets the SitecoreUserName.
        /// </summary>
        public string SitecoreUserName { get; set; }

        /// <summary>
        /// Gets or sets the SitecoreCustomerName.
        /// </summary>
        public string SitecoreCustomerName { get; set; }

        /// <summary>
        /// Gets or sets the ExternalId.
        /// </summary>
        public string ExternalId { get; set; }

        /// <summary>
        /// Gets or sets the shop's name.
        /// </summary>
        public string ShopName { get; set; }

        /// <summary>
        /// Gets or sets the total.
        /// </summary>
        public Total Total { get; set; }

        /// <summary>
        /// Gets or sets the order.
        /// </summary>
        public Order Order { get; set; }

        /// <summary>
        /// Gets or sets a value indicating whether the order is an offline order.
        /// </summary>
        public bool? IsOfflineOrder { get; set; }

        /// <summary>
        /// Initializes the analytics data.
        /// </summary>
        /// <param name="args">The args.</param>
        public override void Initialize(ServicePipelineArgs args)
        {
            base.Initialize(args);
            // The order must be present, since the following lines read its members directly.
            this.Order = this.GetOrderFromArgs();
            this.ExternalId = this.Order.ExternalId;
            this.ShopName = this.Order.ShopName;
            // The stored total is the ToBaseType result, not the order's own Total object.
            this.Total = this.Order.Total.ToBaseType<Total>();
            this.IsOfflineOrder = this.Order.IsOfflineOrder;
            // These two calls make up to two GetUser requests, and each assigns a name only when
            // its request succeeds.
            this.SetSitecoreUserName(this.Order);
            this.SetSitecoreCustomerName(this.Order);
        }

        /// <summary>
        /// Initializes the analytics data.
        /// </summary>
        /// <param name="order">The order.</param>
        public virtual void Initialize(Order order)
        {
            // This overload neither calls base.Initialize nor resolves user names. It nulls
            // ServicePipelineArgs, and the name properties keep whatever values they already held.
            this.ServicePipelineArgs = null;

            this.Order = order;
            this.ExternalId = this.Order.ExternalId;
            this.ShopName = this.Order.ShopName;
            this.Total = this.Order.Total.ToBaseType<Total>();
            this.IsOfflineOrder = this.Order.IsOfflineOrder;
        }

        /// <summary>
        /// Serializes the analytics data.
        /// </summary>
        /// <param name="customValues">The custom values.</param>
        public override void Serialize(IDictionary<string, object> customValues)
        {
            customValues.Add("ExternalId", this.ExternalId);
            customValues.Add("ShopName", this.ShopName);
            // Either name can be null if its lookup failed or was skipped, and it is written
            // anyway under UserName and Name.
            customValues.Add("UserName", this.SitecoreUserName);
            customValues.Add("Name", this.SitecoreCustomerName);
            customValues.Add("Total", this.Total);
            customValues.Add("IsOfflineOrder", this.IsOfflineOrder);
            this.Order = this.Order.ToBaseType<Order>();
            // No id facet is created for this event. Only the order's own sensitive data is moved
            // or removed.
            if (!this.IsAnonymousUser)
            {
                using (var gdprUtility = new Utils.GDPRUtility())
                {
                    this.Order.MoveSensitiveDataToContactFacet(gdprUtility);
                    gdprUtility.Submit();
                }
            }
            else
            {
                this.Order.RemoveSensitiveData();
            }

            this.AddEntityToEventDictionary(this.Order, customValues, "Order");
        }

        /// <summary>
        /// De-serializes the analytics data.
        /// </summary>
        /// <param name="customValues">The custom values.</param>
        public override void Deserialize(IDictionary<string, object> customValues)
        {
            this.ExternalId = this.GetMandatoryCustomValueAsObject<string>("ExternalId", customValues);
            this.ShopName = this.GetMandatoryCustomValueAsObject<string>("ShopName", customValues);
            this.SitecoreUserName = this.GetMandatoryCustomValueAsObject<string>("UserName", customValues);
            this.SitecoreCustomerName = this.GetMandatoryCustomValueAsObject<string>("Name", customValues);
            this.Total = this.GetMandatoryCustomValueAsObject<Total>("Total", customValues);
            this.Order = this.GetOptionalCustomValueAsObject<Order>("Order", customValues);
            // A missing or null IsOfflineOrder is read as false.
            this.IsOfflineOrder = this.GetOptionalCustomValueAsObject<bool?>("IsOfflineOrder", customValues) ?? false;
            base.Deserialize(customValues);
        }

        /// <summary>
        /// Gets the order from the result of the pipeline.
        /// </summary>
        /// <remarks>The pipeline must have completed with a result of type <see cref="SubmitVisitorOrderResult"/>.</remarks>
        /// <returns>The submitted order.</returns>
        protected virtual Order GetOrderFromArgs()
        {
            if (this.ServicePipelineArgs != null && this.ServicePipelineArgs.Result is SubmitVisitorOrderResult)
            {
                return ((SubmitVisitorOrderResult)(this.ServicePipelineArgs.Result)).Order;
            }

            return null;
        }

        /// <summary>
        /// Sets the order's sitecore user name.
        /// </summary>
        /// <param name="order">
        /// The order.
        /// </param>
        protected virtual void SetSitecoreUserName(Order order)
        {
            if (order != null && !string.IsNullOrWhiteSpace(order.UserId))
            {
                // The provider is built from the customerServiceProvider configuration entry. The
                // as cast yields null if that entry has another type.
                var customerServiceProvider = Sitecore.Configuration.Factory.CreateObject("customerServiceProvider", true) as CustomerServiceProvider;
                var getUserRequest = new GetUserRequest { ExternalId = order.UserId };
                // A Shop is attached only when the order's ShopName is not blank. Otherwise the
                // request carries no shop.
                if (!string.IsNullOrWhiteSpace(order.ShopName))
                {
                    getUserRequest.Shop = new Shop { Name = order.ShopName };
                }

                GetUserResult getUserResult = customerServiceProvider.GetUser(getUserRequest);

                // On an unsuccessful result, SitecoreUserName is left as it was.
                if (getUserResult.Success)
                {
                    this.SitecoreUserName = getUserResult.CommerceUser.UserName;
                }
            }
        }

        /// <summary>
        /// Sets the order's sitecore customer name.
        /// </summary>
        /// <param name="order">
        /// The order.
        /// </param>
        protected virtual void SetSitecoreCustomerName(Order order)
        {
            if (order != null && !string.IsNullOrWhiteSpace(order.CustomerId))
            {
                var customerServiceProvider = Sitecore.Configuration.Factory.CreateObject("customerServiceProvider", true) as CustomerServiceProvider;
                // The same lookup as SetSitecoreUserName, but keyed by CustomerId instead of
                // UserId.
                var getUserRequest = new GetUserRequest { ExternalId = order.CustomerId };
                if (!string.IsNullOrWhiteSpace(order.ShopName))
                {
                    getUserRequest.Shop = new Shop { Name = order.ShopName };
                }

                GetUserResult getUserResult = customerServiceProvider.GetUser(getUserRequest);

                // Nothing is assigned when the lookup fails.
                if (getUserResult.Success)
                {
                    this.SitecoreCustomerName = getUserResult.CommerceUser.UserName;
                }
            }
        }
    }
}
