/*
 * Base for rule conditions that compare a number computed from all of the current visitor's carts
 * with a value configured on the rule. Execute resolves the visitor id, fetches the cart headers
 * for the context site and loads each cart in full. It then asks the subclass for the metric
 * through GetCartMetrics and for the target through GetPredefinedValue, and compares the two with
 * the rule's operator. Subclasses supply only those two methods. The cart, customer and contact
 * services come from configuration in the constructor, and the cart service and contact factory
 * can be swapped through their properties.
 */
namespace Sitecore.Commerce.Rules.Conditions
{
    using System;
    using System.Collections.Generic;
    using System.Globalization;
    using System.Linq;
    using Sitecore.Commerce.Contacts;
    using Sitecore.Commerce.Entities.Carts;
    using Sitecore.Commerce.Services.Carts;
    using Sitecore.Commerce.Services.Customers;
    using Sitecore.Configuration;
    using Sitecore.Diagnostics;
    using Sitecore.Rules;
    using Sitecore.Rules.Conditions;
    using Sitecore.Sites;

    /// <summary>
    /// Defines a condition for checking metrics of the combined carts.
    /// </summary>
    /// <typeparam name="T">The rule context type.</typeparam>
    public abstract class BaseCartMetricsCondition<T> : OperatorCondition<T> where T : RuleContext
    {
        /// <summary>
        /// The cart service provider.
        /// </summary>
        private CartServiceProvider cartServiceProvider;

        /// <summary>
        /// The customer service provider.
        /// </summary>
        private CustomerServiceProvider customerServiceProvider;

        /// <summary>
        /// The contact factory.
        /// </summary>
        private ContactFactory contactFactory;

        /// <summary>
        /// Initializes a new instance of the <see cref="BaseCartMetricsCondition{T}" /> class.
        /// </summary>
        protected BaseCartMetricsCondition()
        {
            // Each service is created from configuration by its name when the condition is
            // constructed. The customer service provider has no property, so only this constructor
            // sets it.
            this.cartServiceProvider = (CartServiceProvider)Factory.CreateObject("cartServiceProvider", true);
            this.customerServiceProvider = (CustomerServiceProvider)Factory.CreateObject("customerServiceProvider", true);
            this.contactFactory = (ContactFactory)Factory.CreateObject("contactFactory", true);
        }

        /// <summary>
        /// Gets or sets the cart service provider.
        /// </summary>
        /// <value>The cart service provider.</value>
        protected internal CartServiceProvider CartServiceProvider
        {
            get
            {
                return this.cartServiceProvider;
            }

            set
            {
                // Null is rejected so that Execute can use the provider without a null check.
                Assert.ArgumentNotNull(value, "value");
                this.cartServiceProvider = value;
            }
        }

        /// <summary>
        /// Gets or sets the contact factory.
        /// </summary>
        /// <value>The contact factory.</value>
        protected internal ContactFactory ContactFactory
        {
            get
            {
                return this.contactFactory;
            }

            set
            {
                Assert.ArgumentNotNull(value, "value");
                this.contactFactory = value;
            }
        }

        /// <summary>
        /// Executes the specified rule context.
        /// </summary>
        /// <param name="ruleContext">The context.</param>
        /// <returns>
        /// The execute.
        /// </returns>
        protected override bool Execute(T ruleContext)
        {
            SiteContext shopContext = Context.Site;
            // Context.Site supplies the shop name for both the carts request and each LoadCart
            // request, so a null site stops evaluation here.
            Assert.IsNotNull(shopContext, "Context site cannot be null.");
            var userId = this.GetCurrentUserId();
            var getCartsRequest = new GetCartsRequest(shopContext.Name) { UserIds = new[] { userId } };
            // carts is a lazy query. The LoadCart call for each header runs only when the sequence
            // is enumerated: first inside GetCartMetrics, and again by Count in the log line
            // below.
            var carts = this.CartServiceProvider.GetCarts(getCartsRequest).Carts.Select(cartBase => this.CartServiceProvider.LoadCart(new LoadCartRequest(shopContext.Name, cartBase.ExternalId, userId)).Cart);
            var conditionOperator = this.GetOperator();
            // conditionMet starts false, but every reachable branch of the switch either assigns
            // it or throws.
            var conditionMet = false;
            switch (conditionOperator)
            {
                case ConditionOperator.Equal:
                    // The subclass metric is compared with the boxed predefined value through
                    // IComparable.CompareTo, so both must be the same type. For example, a summed
                    // total of 120 against a configured 100 gives a positive result, which meets
                    // GreaterThan.
                    conditionMet = this.GetCartMetrics(carts).CompareTo(this.GetPredefinedValue()) == 0;
                    break;
                case ConditionOperator.GreaterThan:
                    conditionMet = this.GetCartMetrics(carts).CompareTo(this.GetPredefinedValue()) > 0;
                    break;
                case ConditionOperator.GreaterThanOrEqual:
                    conditionMet = this.GetCartMetrics(carts).CompareTo(this.GetPredefinedValue()) >= 0;
                    break;
                case ConditionOperator.LessThan:
                    conditionMet = this.GetCartMetrics(carts).CompareTo(this.GetPredefinedValue()) < 0;
                    break;
                case ConditionOperator.LessThanOrEqual:
                    conditionMet = this.GetCartMetrics(carts).CompareTo(this.GetPredefinedValue()) <= 0;
                    break;
                case ConditionOperator.NotEqual:
                    conditionMet = this.GetCartMetrics(carts).CompareTo(this.GetPredefinedValue()) != 0;
                    break;
                default:
                    // Any operator outside the six comparisons ends evaluation with an exception
                    // instead of returning false.
                    throw new InvalidOperationException("Operator is not supported.");
            }

            Log.Debug(
                string.Format(
                    CultureInfo.InvariantCulture,
                    "Connect cart condition: userId:{0}, Condition operator: {1}, ConditionMet: {2}, Number of carts found: {3}, Type: {4}",
                    new object[] { userId, conditionOperator, conditionMet, (carts != null) ? carts.Count() : 0, this.GetType() }));
            return conditionMet;
        }

        /// <summary>
        /// Gets the current user id.
        /// </summary>
        /// <returns>Returns the user id.</returns>
        protected virtual string GetCurrentUserId()
        {
            // Starts with the contact id from the contact factory. For an authenticated user the
            // id is replaced by the commerce user's ExternalId, but only when the lookup succeeds
            // and returns a user; otherwise the contact id is kept.
            string currentUserId = this.ContactFactory.GetContact();
            if (Context.User.IsAuthenticated)
            {
                GetUserResult userResult = this.customerServiceProvider.GetUser(new GetUserRequest(currentUserId));
                if (userResult != null && userResult.Success && userResult.CommerceUser != null)
                {
                    currentUserId = userResult.CommerceUser.ExternalId;
                }
            }

            return currentUserId;
        }

        /// <summary>
        /// Gets the specific cart metrics.
        /// </summary>
        /// <param name="carts">The carts.</param>
        /// <returns>The metrics object.</returns>
        protected abstract IComparable GetCartMetrics(IEnumerable<Cart> carts);

        /// <summary>
        /// Gets the predefined value.
        /// </summary>
        /// <returns>The predefined value.</returns>
        protected abstract object GetPredefinedValue();
    }
}
