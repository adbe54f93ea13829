/*
 * Carries the filters for looking up a shop's carts: user IDs, customer IDs, names, statuses, an
 * optional lock state and an optional expression-tree predicate over CartBase. The constructor
 * requires a shop name and seeds every string filter with an empty sequence, so pipeline steps can
 * enumerate them without null checks. IsLocked and Query stay null until a caller sets them. The
 * obsolete ShopName property keeps no field of its own and goes through the base request's
 * shop-name methods.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Linq.Expressions;
using Sitecore.Commerce.Entities.Carts;
using Sitecore.Diagnostics;

namespace Sitecore.Commerce.Services.Carts
{
    /// <summary>
    /// Defines a request to get a customer's carts.
    /// </summary>
    public class GetCartsRequest : CartRequest
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="GetCartsRequest"/> class.
        /// </summary>
        /// <param name="shopName">Name of the shop.</param>
        public GetCartsRequest(string shopName)
        {
            // A null or empty shop name is rejected before anything is stored.
            Assert.ArgumentNotNullOrEmpty(shopName, "shopName");

            // This goes through the obsolete property, whose setter forwards to the base request's
            // SetShopName.
            this.ShopName = shopName;
            // The four filters start as empty sequences rather than null. Their public setters
            // still allow a caller to assign null later.
            this.UserIds = Enumerable.Empty<string>();
            this.CustomerIds = Enumerable.Empty<string>();
            this.Names = Enumerable.Empty<string>();
            // IsLocked and Query are not set here, so they keep their defaults of null.
            this.Statuses = Enumerable.Empty<string>();
        }

        /// <summary>
        /// Gets or sets the name of the shop.
        /// </summary>
        /// <value>
        /// The name of the shop.
        /// </value>
        /// <remarks>
        /// In a future version the caller will be responsible for resolving the shop based on the current storefront.
        /// </remarks>
        [Obsolete("Use the base request Shop.Name method instead.")]
        public string ShopName
        {
            // There is no backing field; the getter simply returns the base request's GetShopName.
            get => GetShopName();
            // The setter is protected, so outside the class hierarchy the shop is set only through
            // the constructor, which validates it first.
            protected set => SetShopName(value);
        }

        /// <summary>
        /// Gets or sets the user ids.
        /// </summary>
        /// <value>
        /// The user ids.
        /// </value>
        /// <remarks>
        /// A customer may have carts with different user ids.
        /// For example, a customer with a cart from the eSales website and a POS system.
        /// </remarks>
        public IEnumerable<string> UserIds { get; set; }

        /// <summary>
        /// Gets or sets the customer ids.
        /// </summary>
        /// <value>
        /// The customer ids.
        /// </value>
        /// <remarks>
        /// If this request is being made anonymously (no customer ID), pass the browser's ASP.NET session ID.
        /// </remarks>
        public IEnumerable<string> CustomerIds { get; set; }

        /// <summary>
        /// Gets or sets the names.
        /// </summary>
        /// <value>
        /// The names.
        /// </value>
        public IEnumerable<string> Names { get; set; }

        /// <summary>
        /// Gets or sets the statuses.
        /// </summary>
        /// <value>
        /// The statuses.
        /// </value>
        public IEnumerable<string> Statuses { get; set; }

        /// <summary>
        /// Gets or sets a value indicating whether the cart is locked.
        /// </summary>
        /// <value>
        ///   <c>true</c> if this cart is locked; otherwise, <c>false</c>.
        /// </value>
        public bool? IsLocked { get; set; }

        /// <summary>
        /// Gets or sets an expression tree that represents a custom query for carts.
        /// </summary>
        /// <value>
        /// The query.
        /// </value>
        /// <remarks>
        /// A custom query allows for overriding the default string based search in Sitecore, construct a search predicate instead.
        /// Each entry in the IEnumerable members is a condition ORed together.
        /// The outer most entry is connected with an AND.
        /// For example, UserId == 'UserId' OR Name == 'Name' AND Status == 'Status' is translated to (UserId == 'UserId' OR Name == 'Name') AND Status == 'Status'.
        /// </remarks>
        public Expression<Func<CartBase, bool>> Query { get; set; }
    }
}
