/*
 * Signs a visitor up to receive an email when one product is back in stock at a shop. The
 * constructor demands the shop, the visitor Id, the email and the product, and leaves Location and
 * InterestDate empty for the caller to fill in.
 * InventoryServiceProvider.VisitorSignUpForStockNotification hands the request to its pipeline.
 * RemoveVisitorFromStockNotificationRequest carries the matching visitor Id and product for taking
 * a visitor off the list.
 */
namespace Sitecore.Commerce.Services.Inventory
{
    using Sitecore.Commerce.Entities;
    #region

    using Sitecore.Commerce.Entities.Inventory;
    using Sitecore.Diagnostics;
    using System;

    #endregion

    /// <summary>Defines the visitor sign up for stock notification service request object.</summary>
    public class VisitorSignUpForStockNotificationRequest : ServiceProviderRequest
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="VisitorSignUpForStockNotificationRequest" /> class.
        /// </summary>
        /// <param name="shopName">Name of the shop.</param>
        /// <param name="visitorId">The visitor identifier String.</param>
        /// <param name="email">The email of the user to be notified when the product becomes available in stock.</param>
        /// <param name="product">A product.</param>
        public VisitorSignUpForStockNotificationRequest(string shopName, string visitorId, string email, InventoryProduct product)
        {
            // All four arguments are checked for null only; empty strings pass, and nothing here
            // checks the email's format.
            Assert.IsNotNull(shopName, nameof(shopName));
            Assert.IsNotNull(visitorId, nameof(visitorId));
            Assert.IsNotNull(email, nameof(email));
            Assert.IsNotNull(product, nameof(product));

            this.ShopName = shopName;
            this.VisitorId = visitorId;
            this.Email = email;
            this.Product = product;
            // InterestDate is a nullable DateTime and starts without a value, as does Location.
            this.Location = null;
            this.InterestDate = null;
        }

        /// <summary>Gets or sets the name of a physical or a virtual store.</summary>
        /// <value>The name of the shop.</value>
        [Obsolete("Use the base request Shop.Name method instead.")]
        public string ShopName
        {
            // Reads and writes go through the GetShopName and SetShopName accessors of the base
            // request.
            get => GetShopName();
            set => SetShopName(value);
        }

        /// <summary>Gets or sets the visitor identifier.</summary>
        /// <value>The visitor identifier.</value>
        public string VisitorId { get; set; }

        /// <summary>Gets or sets the email.</summary>
        /// <value>The email.</value>
        public string Email { get; set; }

        /// <summary>Gets or sets the products to be added to the stock notices list.</summary>
        /// <value>The products.</value>
        public InventoryProduct Product { get; set; }

        /// <summary>Gets or sets the location.</summary>
        /// <value>The location.</value>
        public string Location { get; set; }

        /// <summary>Gets or sets the interest date.</summary>
        /// <value>The interest date.</value>
        public DateTime? InterestDate { get; set; }
    }
}
