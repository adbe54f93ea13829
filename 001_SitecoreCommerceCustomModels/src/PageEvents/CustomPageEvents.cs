/*
 * Defines the xConnect page events a shop records for a visitor. Each one derives from
 * BaseCustomPageEvent, which passes a definition Guid and a timestamp to the xConnect Event base.
 * Concrete types pass their own static ID. Their parameterless constructors stamp DateTime.Now,
 * the machine's local time. Some types, such as CultureChosenPageEvent and
 * LinesUpdatedOnCartPageEvent, offer only the timestamp constructor. CustomerAccountPageEvent,
 * CartLinesPageEvent and UserAccountPageEvent take the Guid as a parameter and hold shared fields.
 * Personal values sit beside Guid keys into the contact's GDPR facets, and the card purchase
 * events refill theirs through RehydrateSensitiveData.
 */
namespace Sitecore.Commerce.CustomModels.PageEvents
{
    using Facets.GDPR;
    using Models;
    using Sitecore.XConnect;
    using Sitecore.XConnect.Schema;
    using System;
    using System.Collections.Generic;
    using System.Diagnostics.CodeAnalysis;
    
    /// <summary>
    /// Represents a Loyalty Card purchase page event.
    /// </summary>
    [Serializable]
    [DoNotIndex]
    public class LoyaltyCardPurchasePageEvent : BaseCustomPageEvent
    {
        /// <summary>
        /// The universally unique identifier for this page event.
        /// </summary>
        public static readonly Guid ID = new Guid("{1A4C970F-1B91-4EDE-ABC3-AE57579D5601}");

        /// <summary>
        /// Initializes a new instance of the <see cref="LoyaltyCardPurchasePageEvent"/> class.
        /// </summary>
        public LoyaltyCardPurchasePageEvent() : base(ID, DateTime.Now) {
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="LoyaltyCardPurchasePageEvent"/> class.
        /// </summary>
        /// <param name="timestamp">The time the event occured.</param>
        public LoyaltyCardPurchasePageEvent(DateTime timestamp) : base(ID, timestamp) {
        }

        /// <summary>
        /// Gets or sets the external identifier.
        /// </summary>
        /// <value>
        /// The id of the customer.
        /// </value>
        public string ExternalId { get; set; }

        /// <summary>
        /// Gets or sets the customer identifier.
        /// </summary>
        /// <value>
        /// The id of the customer.
        /// </value>
        public string CustomerId { get; set; }

        /// <summary>
        /// Gets or sets the customer identifier Facet.
        /// </summary>
        /// <value>
        /// The id of the Facet of the customer id in GDPR collection.
        /// </value>
        public Guid CustomerIdFacet { get; set; }

        /// <summary>
        /// Gets or sets the name of the shop.
        /// </summary>
        /// <value>
        /// The name of the shop.
        /// </value>
        public string ShopName { get; set; }

        /// <summary>
        /// Gets or sets the order identifier.
        /// </summary>
        /// <value>
        /// The id of the order.
        /// </value>
        public string OrderId { get; set; }

        /// <summary>
        /// Gets or sets the total.
        /// </summary>
        /// <value>
        /// The total.
        /// </value>
        public Total Total { get; set; }

        /// <summary>
        /// Gets or sets the loyalty card amount.
        /// </summary>
        /// <value>
        /// The loyalty card amount.
        /// </value>
        public decimal LoyaltyCardAmount { get; set; }

        /// <summary>
        /// Gets or sets the order.
        /// </summary>
        /// <value>
        /// The order.
        /// </value>
        public Order Order { get; set; }

        /// <summary>
        /// Rehydrates the sensitive data
        /// </summary>
        /// <param name="contact">The contact</param>
        public virtual void RehydrateSensitiveData(Contact contact)
        {
            // Refills personal values that were stored only as facet keys. CustomerId comes from
            // the contact's GDPR string list. The attached Order, through its inherited Cart
            // method, gets its own user id, customer id, email and parties back. A null contact
            // ends the call here, so both CustomerId and Order keep their current values. This
            // test also keeps a null contact away from Order.RehydrateSensitiveData, which reads
            // facets from the contact without checking it first.
            if(contact == null)
            {
                // Returning rather than throwing makes the method a no-op for callers without a
                // contact; nothing on the event changes.
                return;
            }

            // CustomerIdFacet is the key under which the customer id lives in the contact's string
            // list facet, not the id itself.
            var id = this.CustomerIdFacet;
            // Guid.Empty is treated as "no key recorded". The lookup is skipped and CustomerId
            // keeps whatever it already holds. Example: an event whose CustomerIdFacet was never
            // set goes straight to the Order step below.
            if(id != Guid.Empty)
            {
                // The facet is fetched by the name GDPRConnectStringListInfo, the same name
                // Cart.RehydrateSensitiveData uses. The event's customer id and its order's ids
                // and email are therefore read from one string list on the same contact.
                var gDPRStringListInfo = contact.GetFacet<GDPRStringList>("GDPRConnectStringListInfo");
                // The value found under the key overwrites CustomerId outright; nothing of the
                // previous value is kept or merged.
                if (gDPRStringListInfo != null)
                {
                    this.CustomerId = gDPRStringListInfo.GetValue(id);
                }
            }

            // Order is optional here. When present it is an Order, which derives from Cart, so the
            // call runs Cart.RehydrateSensitiveData. This step is independent of the
            // CustomerIdFacet block above: it runs even when that key was empty, because the order
            // carries its own facet keys.
            if (this.Order != null)
            {
                // The same contact is passed on. The order's UserId, CustomerId and Email, and
                // each party whose key matches a GDPR party, are refilled from it. Empty keys and
                // absent facets are skipped inside that method.
                this.Order.RehydrateSensitiveData(contact);
            }
        }
    }

    /// <summary>
    /// Represents a Gift Card purchase page event.
    /// </summary>
    [Serializable]
    [DoNotIndex]
    public class GiftCardPurchasePageEvent : BaseCustomPageEvent
    {
        /// <summary>
        /// The universally unique identifier for this page event.
        /// </summary>
        public static readonly Guid ID = new Guid("{59BCEE43-B364-4F19-B091-4F29B8C52B45}");

        /// <summary>
        /// Initializes a new instance of the <see cref="GiftCardPurchasePageEvent"/> class.
        /// </summary>
        public GiftCardPurchasePageEvent() : base(ID, DateTime.Now) {
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="GiftCardPurchasePageEvent"/> class.
        /// </summary>
        /// <param name="timestamp">The time the event occured.</param>
        public GiftCardPurchasePageEvent(DateTime timestamp) : base(ID, timestamp) {
        }

        /// <summary>
        /// Gets or sets the external identifier.
        /// </summary>
        /// <value>
        /// The id of the customer.
        /// </value>
        public string ExternalId { get; set; }

        /// <summary>
        /// Gets or sets the customer identifier.
        /// </summary>
        /// <value>
        /// The id of the customer.
        /// </value>
        public string CustomerId { get; set; }

        /// <summary>
        /// Gets or sets the customer identifier Facet.
        /// </summary>
        /// <value>
        /// The id of the Facet of the customer id in GDPR collection.
        /// </value>
        public Guid CustomerIdFacet { get; set; }

        /// <summary>
        /// Gets or sets the name of the shop.
        /// </summary>
        /// <value>
        /// The name of the shop.
        /// </value>
        public string ShopName { get; set; }

        /// <summary>
        /// Gets or sets the order identifier.
        /// </summary>
        /// <value>
        /// The id of the order.
        /// </value>
        public string OrderId { get; set; }

        /// <summary>
        /// Gets or sets the total.
        /// </summary>
        /// <value>
        /// The total.
        /// </value>
        public Total Total { get; set; }

        /// <summary>
        /// Gets or sets the gift card amount.
        /// </summary>
        /// <value>
        /// The gift card amount.
        /// </value>
        public decimal GiftCardAmount { get; set; }

        /// <summary>
        /// Gets or sets the order.
        /// </summary>
        /// <value>
        /// The order.
        /// </value>
        public Order Order { get; set; }

        /// <summary>
        /// Gets or sets the balance.
        /// </summary>
        /// <value>
        /// The balance.
        /// </value>
        public decimal? Balance { get; set; }

        /// <summary>
        /// Rehydrates the sensitive data
        /// </summary>
        /// <param name="contact">The contact</param>
        public virtual void RehydrateSensitiveData(Contact contact)
        {
            // Refills the same values as the loyalty card event, in the same order: CustomerId
            // from the GDPR string list, then the attached order. GiftCardAmount, Balance, Total,
            // ShopName, ExternalId and OrderId are plain values and are not touched. A null
            // contact returns before anything changes.
            if (contact == null)
            {
                return;
            }

            // The event stores the key to the customer id rather than relying on CustomerId being
            // filled when it is read back.
            var id = this.CustomerIdFacet;
            // An unset key leaves CustomerId as it is. Example: an event holding only an Order
            // still gets its order rehydrated below.
            if (id != Guid.Empty)
            {
                // Same facet name as the loyalty card event and Cart, so all of them resolve keys
                // against one string list per contact.
                var gDPRStringListInfo = contact.GetFacet<GDPRStringList>("GDPRConnectStringListInfo");
                // Overwrites CustomerId with the stored value for this key.
                this.CustomerId = gDPRStringListInfo.GetValue(id);
            }


            // Runs whether or not CustomerIdFacet was set; a gift card purchase without an Order
            // stops after the customer id step.
            if (Order != null)
            {
                // Delegates to the Cart method inherited by Order, which also walks the order's
                // parties and refills those with a known GDPR party.
                Order.RehydrateSensitiveData(contact);
            }
        }
    }

    /// <summary>
    /// Represents a visited product stock status page event.
    /// </summary>
    [Serializable]
    [DoNotIndex]
    public class VisitedProductStockStatusPageEvent : BaseCustomPageEvent
    {
        /// <summary>
        /// The universally unique identifier for this page event.
        /// </summary>
        public static readonly Guid ID = new Guid("{3A9C5119-0F85-4539-B950-39CA6938729B}");

        /// <summary>
        /// Initializes a new instance of the <see cref="VisitedProductStockStatusPageEvent"/> class.
        /// </summary>
        public VisitedProductStockStatusPageEvent() : base(ID, DateTime.Now)
        {   
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="VisitedProductStockStatusPageEvent"/> class.
        /// </summary>
        /// <param name="timestamp">The time the event occured.</param>
        public VisitedProductStockStatusPageEvent(DateTime timestamp) : base(ID, timestamp)
        {   
        }
        
        /// <summary>
        /// Gets or sets the Name of the Shop 
        /// </summary>
        public string ShopName { get; set; }

        /// <summary>
        /// Gets or sets The products inventory.
        /// </summary>
        public InventoryProduct InventoryProduct { get; set; }

        /// <summary>
        /// Gets or sets Name of the Location 
        /// </summary>
        public string Location { get; set; }

        /// <summary>
        /// Gets or sets the Stock Status
        /// </summary>
        public string StockStatus { get; set; }

        /// <summary>
        /// Gets or sets the Product's Availability Date 
        /// </summary>
        public DateTime? AvailabilityDate { get; set; }

        /// <summary>
        /// Gets or sets the Available Stock Count 
        /// </summary>
        public double StockCount { get; set; }
    }

    /// <summary>
    /// Represents an AF page event that is triggered when an TriggerPushOutOfStockBackToStockNotification or pipeline is ran
    /// </summary>
    [Serializable]
    [DoNotIndex]
    public class ProductsAreBackInStockPageEvent : BaseCustomPageEvent
    {
        /// <summary>
        /// The universally unique identifier for this page event.
        /// </summary>
        public static readonly Guid ID = new Guid("{AF0BD645-3B30-4148-AB36-4E9EC963AEE7}");

        /// <summary>
        /// Initializes a new instance of the <see cref="ProductsAreBackInStockPageEvent"/> class.
        /// </summary>
        public ProductsAreBackInStockPageEvent() : base(ID, DateTime.Now)
        {
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="ProductsAreBackInStockPageEvent"/> class.
        /// </summary>
        /// <param name="timestamp">The time the event occurred.</param>
        public ProductsAreBackInStockPageEvent(DateTime timestamp) : base(ID, timestamp)
        {
        }

        /// <summary>
        /// Gets or sets the the request JSON
        /// </summary>
        public string RequestJson { get; set; }
    }

    /// <summary>
    /// Represents a visitor has unsubscribed from out of stock notification
    /// </summary>
    [Serializable]
    [SuppressMessage("Microsoft.Naming", "CA1704:IdentifiersShouldBeSpelledCorrectly", MessageId = "Unsubscription", Justification = "Matching the spelling of thepage event in Sitecore")]
    [DoNotIndex]
    public class BackInStockUnsubscriptionPageEvent : BaseCustomPageEvent
    {
        /// <summary>
        /// The universally unique identifier for this page event.
        /// </summary>
        public static readonly Guid ID = new Guid("{C4CEBEE1-DEED-4F43-B7FA-4C7258577678}");

        /// <summary>
        /// Initializes a new instance of the <see cref="BackInStockUnsubscriptionPageEvent"/> class.
        /// </summary>
        public BackInStockUnsubscriptionPageEvent() : base(ID, DateTime.Now)
        {
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="BackInStockUnsubscriptionPageEvent"/> class.
        /// </summary>
        /// <param name="timestamp">The time the event occurred.</param>
        public BackInStockUnsubscriptionPageEvent(DateTime timestamp) : base(ID, timestamp)
        {
        }

        /// <summary>
        /// Gets or sets The products inventory.
        /// </summary>
        public InventoryProduct InventoryProduct { get; set; }

        /// <summary>
        /// Gets or sets The vendor id.
        /// </summary>
        public string Location { get; set; }

        /// <summary>
        /// Gets or sets the name of the shop.
        /// </summary>
        /// <value>
        /// The name of the shop.
        /// </value>
        public string ShopName { get; set; }

        /// <summary>
        /// Gets or sets The visitor email address.
        /// </summary>
        public string VisitorId { get; set; }

        /// <summary>
        /// Gets or sets the Facet of the Contact Email in GDPR Collection.
        /// </summary>
        /// <value>
        /// The Facet of the Contact Email in GDPR Collection.
        /// </value>
        public Guid VisitorIdFacet { get; set; }
    }
    
    /// <summary>
    /// Represents a visitor has subscribed for out of stock notification
    /// </summary>
    [Serializable]
    [DoNotIndex]
    public class BackInStockSubscriptionPageEvent : BaseCustomPageEvent
    {
        /// <summary>
        /// The universally unique identifier for this page event.
        /// </summary>
        public static readonly Guid ID = new Guid("{EFBCECBC-A572-4F33-99F9-4F81492A84D1}");

        /// <summary>
        /// Initializes a new instance of the <see cref="BackInStockSubscriptionPageEvent"/> class.
        /// </summary>
        public BackInStockSubscriptionPageEvent() : base(ID, DateTime.Now)
        {
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="BackInStockSubscriptionPageEvent"/> class.
        /// </summary>
        /// <param name="timestamp">The time the event occurred.</param>
        public BackInStockSubscriptionPageEvent(DateTime timestamp) : base(ID, timestamp)
        {
        }

        /// <summary>
        /// Gets or sets The products inventory.
        /// </summary>
        public InventoryProduct InventoryProduct { get; set; }

        /// <summary>
        /// Gets or sets the email.
        /// </summary>
        /// <value>
        /// The email.
        /// </value>
        public string Email { get; set; }

        /// <summary>
        /// Gets or sets the Facet of the Contact Email in GDPR Collection
        /// </summary>
        /// <value>
        /// The Facet of the Contact Email in GDPR Collection
        /// </value>
        public Guid EmailFacet { get; set; }

        /// <summary>
        /// Gets or sets the vendor id.
        /// </summary>
        /// <value>
        /// The vendor id.
        /// </value>
        public string Location { get; set; }

        /// <summary>
        /// Gets or sets the the date the interest was created  
        /// </summary>
        /// <value>
        /// date the interest was created
        /// </value>
        public DateTime InterestDate { get; set; }

        /// <summary>
        /// Gets or sets the name of the shop.
        /// </summary>
        /// <value>
        /// The name of the shop.
        /// </value>
        public string ShopName { get; set; }
    }

    /// <summary>
    /// Represents a basic custom page event.
    /// </summary>
    [Serializable]
    [DoNotIndex]
    public class BaseCustomPageEvent : Event
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="BaseCustomPageEvent"/> class.
        /// </summary>
        /// <param name="definitionId">The unique identifier for this page event.</param>
        /// <param name="timestamp">The time the event occured.</param>
        public BaseCustomPageEvent(Guid definitionId, DateTime timestamp) : base(definitionId, timestamp)
        {
        }
    }

    /// <summary>
    /// Represents the updated customers page event.
    /// </summary>
    [Serializable]
    [DoNotIndex]
    public class CustomerAccountUpdatedPageEvent : CustomerAccountPageEvent
    {
        /// <summary>
        /// The universally unique identifier for this page event.
        /// </summary>
        public static readonly Guid ID = new Guid("{08E95E2F-4824-4161-8985-8F3ACC6597BD}");

        /// <summary>
        /// Initializes a new instance of the <see cref="CustomerAccountUpdatedPageEvent"/> class.
        /// </summary>
        public CustomerAccountUpdatedPageEvent() : base(ID, DateTime.Now)
        {
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="CustomerAccountUpdatedPageEvent"/> class.
        /// </summary>
        /// <param name="timestamp">The time the event occurred.</param>
        public CustomerAccountUpdatedPageEvent(DateTime timestamp) : base(ID, timestamp)
        {
        }
    }

    /// <summary>
    /// Represents the enabled customers page event.
    /// </summary>
    [Serializable]
    [DoNotIndex]
    public class CustomerAccountEnabledPageEvent : CustomerAccountPageEvent
    {
        /// <summary>
        /// The universally unique identifier for this page event.
        /// </summary>
        public static readonly Guid ID = new Guid("{C68C1607-C373-41D3-BFD8-3F421BD95D03}");

        /// <summary>
        /// Initializes a new instance of the <see cref="CustomerAccountEnabledPageEvent"/> class.
        /// </summary>
        public CustomerAccountEnabledPageEvent() : base(ID, DateTime.Now)
        {
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="CustomerAccountEnabledPageEvent"/> class.
        /// </summary>
        /// <param name="timestamp">The time the event occurred.</param>
        public CustomerAccountEnabledPageEvent(DateTime timestamp) : base(ID, timestamp)
        {
        }
    }

    /// <summary>
    /// Represents the disable customers page event.
    /// </summary>
    [Serializable]
    [DoNotIndex]
    public class CustomerAccountDisabledPageEvent : CustomerAccountPageEvent
    {
        /// <summary>
        /// The universally unique identifier for this page event.
        /// </summary>
        public static readonly Guid ID = new Guid("{6663D26D-813C-49FE-993D-0E3EF9945274}");

        /// <summary>
        /// Initializes a new instance of the <see cref="CustomerAccountDisabledPageEvent"/> class.
        /// </summary>
        public CustomerAccountDisabledPageEvent() : base(ID, DateTime.Now)
        {
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="CustomerAccountDisabledPageEvent"/> class.
        /// </summary>
        /// <param name="timestamp">The time the event occurred.</param>
        public CustomerAccountDisabledPageEvent(DateTime timestamp) : base(ID, timestamp)
        {
        }
    }

    /// <summary>
    /// Represents a customer account page event.
    /// </summary>
    [Serializable]
    [DoNotIndex]
    public class CustomerAccountPageEvent : BaseCustomPageEvent
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="CustomerAccountPageEvent"/> class.
        /// </summary>
        /// <param name="definitionId">The unique identifier for this page event.</param>
        /// <param name="timestamp">The time the event occurred.</param>
        public CustomerAccountPageEvent(Guid definitionId, DateTime timestamp) : base(definitionId, timestamp)
        {
        }
        
        /// <summary>
        /// Gets or sets the name of the user.
        /// </summary>
        /// <value>
        /// The name of the user.
        /// </value>
        public string CustomerName { get; set; }

        /// <summary>
        /// Gets or sets the name of the shop.
        /// </summary>
        /// <value>
        /// The name of the shop.
        /// </value>
        public string ShopName { get; set; }

        /// <summary>
        /// Gets or sets the customer.
        /// </summary>
        /// <value>
        /// The customer.
        /// </value>
        public CommerceCustomer Customer { get; set; }
    }

    /// <summary>
    /// Represents a cart lines page event.
    /// </summary>
    [Serializable]
    [DoNotIndex]
    public class CartLinesPageEvent : BaseCustomPageEvent
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="CartLinesPageEvent"/> class.
        /// </summary>
        /// <param name="definitionId">The unique identifier for this page event.</param>
        /// <param name="timestamp">The time the event occurred.</param>
        public CartLinesPageEvent(Guid definitionId, DateTime timestamp) : base(definitionId, timestamp)
        {
        }

        /// <summary>
        /// Gets or sets the cart lines.
        /// </summary>
        /// <value>
        /// The cart lines.
        /// </value>
        [SuppressMessage("Microsoft.Usage", "CA2227:CollectionPropertiesShouldBeReadOnly")]
        public List<CartLineContainer> CartLines { get; set; }

        /// <summary>
        /// Gets or sets the name of the shop.
        /// </summary>
        /// <value>
        /// The name of the shop.
        /// </value>
        public string ShopName { get; set; }

        /// <summary>
        /// Gets or sets the cart.
        /// </summary>
        /// <value>
        /// The cart.
        /// </value>
        public Cart Cart { get; set; }

        /// <summary>
        /// Gets or sets the custom cart analytic json. Json should match "CustomCart" CartLineContainer sample.
        /// If value is provided "CartLines" will be ignored by Analytics.
        /// </summary>
        /// <value>
        /// The custom cart json.
        /// </value>
        public string CustomCartJson { get; set; }
    }

    /// <summary>
    /// Represents a Culture Chosen page event.
    /// </summary>
    [DoNotIndex]
    public class CultureChosenPageEvent : BaseCustomPageEvent
    {
        /// <summary>
        /// The universally unique identifier for this page event.
        /// </summary> 
        public static readonly Guid ID = new Guid("{1F2E9A74-D826-417C-9687-0D229C2DB53C}");

        /// <summary>
        /// Initializes a new instance of the <see cref="CultureChosenPageEvent" /> class.
        /// </summary>
        /// <param name="timestamp">The time the event occurred.</param>
        public CultureChosenPageEvent(DateTime timestamp) : base(ID, timestamp)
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
        /// Gets or sets the culture name.
        /// </summary>
        /// <value>
        /// The culture name.
        /// </value>
        public string Culture { get; set; }
    }

    /// <summary>
    /// Represents a Currency Chosen page event.
    /// </summary>
    [DoNotIndex]
    public class CurrencyChosenPageEvent : BaseCustomPageEvent
    {
        /// <summary>
        /// The universally unique identifier for this page event.
        /// </summary>
        public static readonly Guid ID = new Guid("{A63ACDEE-14E7-40B4-BA9C-074DDEF45DF6}");

        /// <summary>
        /// Initializes a new instance of the <see cref="CurrencyChosenPageEvent" /> class.
        /// </summary>
        /// <param name="timestamp">The time the event occurred.</param>
        public CurrencyChosenPageEvent(DateTime timestamp) : base(ID, timestamp)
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
        /// Gets or sets the currency code.
        /// </summary>
        /// <value>
        /// The currency code.
        /// </value>
        public string CurrencyCode { get; set; }
    }

    /// <summary>
    /// Represents the deleted customers page event.
    /// </summary>
    [Serializable]
    [DoNotIndex]
    public class CustomerAccountDeletedPageEvent : CustomerAccountPageEvent
    {
        /// <summary>
        /// The universally unique identifier for this page event.
        /// </summary>
        public static readonly Guid ID = new Guid("{CD61E8FC-3439-4DD7-A8D8-9826FC9E355D}");

        /// <summary>
        /// Initializes a new instance of the <see cref="CustomerAccountDeletedPageEvent"/> class.
        /// </summary>
        public CustomerAccountDeletedPageEvent() : base(ID, DateTime.Now)
        {
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="CustomerAccountDeletedPageEvent"/> class.
        /// </summary>
        /// <param name="timestamp">The time the event occurred.</param>
        public CustomerAccountDeletedPageEvent(DateTime timestamp) : base(ID, timestamp)
        {
        }
    }

    /// <summary>
    /// Represents a visitor Add Product To Cart interactions
    /// </summary>
    [Serializable]
    [DoNotIndex]
    public class AddToCartStockStatusPageEvent : BaseCustomPageEvent
    {
        /// <summary>
        /// The universally unique identifier for this page event.
        /// </summary>
        public static readonly Guid ID = new Guid("{E8914018-0A46-41FF-A48A-DDF56B672E4D}");

        /// <summary>
        /// Initializes a new instance of the <see cref="AddToCartStockStatusPageEvent"/> class.
        /// </summary>
        public AddToCartStockStatusPageEvent() : base(ID, DateTime.Now)
        {
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="AddToCartStockStatusPageEvent"/> class.
        /// </summary>
        /// <param name="timestamp">The time the event occurred.</param>
        public AddToCartStockStatusPageEvent(DateTime timestamp) : base(ID, timestamp)
        {
        }
        /// <summary>
        /// Gets or sets the external identifier.
        /// </summary>
        /// <value>
        /// The id of the customer.
        /// </value>
        public string ExternalId { get; set; }

        /// <summary>
        /// Gets or sets the identifier.
        /// </summary>
        /// <value>
        /// The id of the user.
        /// </value>
        public string UserId { get; set; }

        /// <summary>
        /// Gets or sets the Facet of the user id in User Profile Collection.
        /// </summary>
        /// <value>
        /// The Facet of the user id in User Profile Collection.
        /// </value>
        public Guid UserIdFacet { get; set; }


        /// <summary>
        /// Gets or sets the name of the shop.
        /// </summary>
        /// <value>
        /// The name of the shop.
        /// </value>
        public string ShopName { get; set; }
        

        /// <summary>
        /// Gets or sets the products which were added to cart
        /// </summary>
        [SuppressMessage("Microsoft.Usage", "CA2227:CollectionPropertiesShouldBeReadOnly")]
        public List<CartLine> CartLines { get; set; }

        /// <summary>
        /// Gets or sets the cart
        /// </summary>
        public Cart Cart { get; set; }
    }

    /// <summary>
    /// Represents the customer visited product details page event.
    /// </summary>
    [Serializable]
    [DoNotIndex]
    public class VisitedProductDetailsPageEvent : BaseCustomPageEvent
    {
        /// <summary>
        /// The universally unique identifier for this page event.
        /// </summary>
        public static readonly Guid ID = new Guid("{0D221789-0510-4209-8EB9-8EBC61DB76C3}");

        /// <summary>
        /// Initializes a new instance of the <see cref="VisitedProductDetailsPageEvent"/> class.
        /// </summary>
        public VisitedProductDetailsPageEvent() : base(ID, DateTime.Now)
        {
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="VisitedProductDetailsPageEvent"/> class.
        /// </summary>
        /// <param name="timestamp">The time the event occurred.</param>
        public VisitedProductDetailsPageEvent(DateTime timestamp) : base(ID, timestamp)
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
        /// Gets or sets the product identifier.
        /// </summary>
        /// <value>
        /// The product identifier.
        /// </value>
        public string ProductId { get; set; }

        /// <summary>
        /// Gets or sets the name of the product.
        /// </summary>
        /// <value>
        /// The name of the product.
        /// </value>
        public string ProductName { get; set; }

        /// <summary>
        /// Gets or sets the parent category identifier.
        /// </summary>
        /// <value>
        /// The parent category identifier.
        /// </value>
        public string ParentCategoryId { get; set; }

        /// <summary>
        /// Gets or sets the name of the parent category.
        /// </summary>
        /// <value>
        /// The name of the parent category.
        /// </value>
        public string ParentCategoryName { get; set; }

        /// <summary>
        /// Gets or sets the Product Price amount.
        /// </summary>
        public decimal? Amount { get; set; }

        /// <summary>
        /// Gets or sets the Product Price currency Code
        /// </summary>
        public string CurrencyCode { get; set; }
    }

    /// <summary>
    /// Represents the visited a category page event.
    /// </summary>
    [Serializable]
    [DoNotIndex]
    public class VisitedCategoryPageEvent : BaseCustomPageEvent
    {
        /// <summary>
        /// The universally unique identifier for this page event.
        /// </summary>
        public static readonly Guid ID = new Guid("{A05789FB-2456-4D3A-8173-D84976D6DA42}");

        /// <summary>
        /// Initializes a new instance of the <see cref="VisitedCategoryPageEvent"/> class.
        /// </summary>
        public VisitedCategoryPageEvent() : base(ID, DateTime.Now)
        {
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="VisitedCategoryPageEvent"/> class.
        /// </summary>
        /// <param name="timestamp">The time the event occurred.</param>
        public VisitedCategoryPageEvent(DateTime timestamp) : base(ID, timestamp)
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
        /// Gets or sets the category identifier.
        /// </summary>
        /// <value>
        /// The category identifier.
        /// </value>
        public string CategoryId { get; set; }

        /// <summary>
        /// Gets or sets the name of the category.
        /// </summary>
        /// <value>
        /// The name of the category.
        /// </value>
        public string CategoryName { get; set; }
    }

    /// <summary>
    /// Represents product sorting page event.
    /// </summary>
    [Serializable]
    [DoNotIndex]
    public class ProductSortingPageEvent : BaseCustomPageEvent
    {
        /// <summary>
        /// The universally unique identifier for this page event.
        /// </summary>
        public static readonly Guid ID = new Guid("{AA452646-4DA7-460A-A722-D981FBF55265}");

        /// <summary>
        /// Initializes a new instance of the <see cref="ProductSortingPageEvent"/> class.
        /// </summary>
        public ProductSortingPageEvent() : base(ID, DateTime.Now)
        {
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="ProductSortingPageEvent"/> class.
        /// </summary>
        /// <param name="timestamp">The time the event occurred.</param>
        public ProductSortingPageEvent(DateTime timestamp) : base(ID, timestamp)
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
        /// Gets or sets the sort key.
        /// </summary>
        /// <value>
        /// The sort key.
        /// </value>
        public string SortKey { get; set; }

        /// <summary>
        /// Gets or sets the sort direction.
        /// </summary>
        /// <value>
        /// The sort direction.
        /// </value>
        public int SortDirection { get; set; }
    }
    
    /// <summary>
    /// Represents facet applied page event.
    /// </summary>
    [Serializable]
    [DoNotIndex]
    public class FacetAppliedPageEvent : BaseCustomPageEvent
    {
        /// <summary>
        /// The universally unique identifier for this page event.
        /// </summary>
        public static readonly Guid ID = new Guid("{F80C7A73-B827-4F61-AC49-843008B9CBAE}");
        
        /// <summary>
        /// Initializes a new instance of the <see cref="FacetAppliedPageEvent"/> class.
        /// </summary>
        public FacetAppliedPageEvent() : base(ID, DateTime.Now)
        {
        }
        
        /// <summary>
        /// Initializes a new instance of the <see cref="FacetAppliedPageEvent"/> class.
        /// </summary>
        /// <param name="timestamp">The time the event occurred.</param>
        public FacetAppliedPageEvent(DateTime timestamp) : base(ID, timestamp)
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
        /// Gets or sets facet.
        /// </summary>
        /// <value>
        /// The Facet.
        /// </value>
        public string Facet { get; set; }

        /// <summary>
        /// Gets or sets if the Facet was applied.
        /// </summary>
        /// <value>
        /// True if applied, false if removed.
        /// </value>
        public bool IsApplied { get; set; }
    }

    /// <summary>
    /// Represents a cart lines updated page event.
    /// </summary>
    [DoNotIndex]
    public class LinesUpdatedOnCartPageEvent : CartLinesPageEvent
    {
        /// <summary>
        /// The universally unique identifier for this page event.
        /// </summary> 
        public static readonly Guid ID = new Guid("{028DE215-649C-48A4-AAC9-1A7435F2E529}");

        /// <summary>
        /// Initializes a new instance of the <see cref="LinesUpdatedOnCartPageEvent"/> class.
        /// </summary>
        public LinesUpdatedOnCartPageEvent(DateTime timestamp) : base(ID, timestamp)
        {
        }
    }

    /// <summary>
    /// Represents a cart lines removed page event.
    /// </summary>
    [DoNotIndex]
    public class LinesRemovedFromCartPageEvent : CartLinesPageEvent
    {
        /// <summary>
        /// The universally unique identifier for this page event.
        /// </summary> 
        public static readonly Guid ID = new Guid("{7A6AAD99-E12F-40D9-AE46-8F056B447ED6}");

        /// <summary>
        /// Initializes a new instance of the <see cref="LinesRemovedFromCartPageEvent"/> class.
        /// </summary>
        public LinesRemovedFromCartPageEvent(DateTime timestamp) : base(ID, timestamp)
        {
        }
    }

    /// <summary>
    /// Represents a cart lines added page event.
    /// </summary>
    [Serializable]
    [DoNotIndex]
    public class LinesAddedToCartPageEvent : CartLinesPageEvent
    {
        /// <summary>
        /// The universally unique identifier for this page event.
        /// </summary>
        public static readonly Guid ID = new Guid("{F6FDD7BF-3847-4968-907A-5B2E12D79579}");
        /// <summary>
        /// Initializes a new instance of the <see cref="LinesAddedToCartPageEvent"/> class.
        /// </summary>
        public LinesAddedToCartPageEvent() : base(ID, DateTime.Now)
        {
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="LinesAddedToCartPageEvent"/> class.
        /// </summary>
        /// <param name="timestamp">The time the event occurred.</param>
        public LinesAddedToCartPageEvent(DateTime timestamp) : base(ID, timestamp)
        {
        }
    }
        
    /// <summary>
    /// Represents a user account page event.
    /// </summary>
    [DoNotIndex]
    public class UserAccountPageEvent : BaseCustomPageEvent
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="UserAccountPageEvent"/> class.
        /// </summary>
        /// <param name="definitionId">The unique identifier for this page event.</param>
        /// <param name="timestamp">The time the event occurred.</param>
        public UserAccountPageEvent(Guid definitionId, DateTime timestamp) : base(definitionId, timestamp)
        {
        }

        /// <summary>
        /// Gets or sets the name of the user.
        /// </summary>
        /// <value>
        /// The name of the user.
        /// </value>
        public string UserName { get; set; }

        /// <summary>
        /// Gets or sets the Facet of the user name in User Profile Collection.
        /// </summary>
        /// <value>
        /// The Facet of the user name in User Profile Collection.
        /// </value>
        public Guid UserNameFacet { get; set; }

        /// <summary>
        /// Gets or sets the name of the shop.
        /// </summary>
        /// <value>
        /// The name of the shop.
        /// </value>
        public string ShopName { get; set; }

        /// <summary>
        /// Gets or sets the commerce user.
        /// </summary>
        /// <value>
        /// The commerce user.
        /// </value>
        public CommerceUser CommerceUser { get; set; }
    }

    /// <summary>
    /// Represents the updated user account page event.
    /// </summary>
    [DoNotIndex]
    public class UserAccountUpdatedPageEvent : UserAccountPageEvent
    {
        /// <summary>
        /// The universally unique identifier for this page event.
        /// </summary>
        public static readonly Guid ID = new Guid("{F4037BEB-D95C-40FA-B8BF-12D19A733DF9}");

        /// <summary>
        /// Initializes a new instance of the <see cref="UserAccountUpdatedPageEvent"/> class.
        /// </summary>
        public UserAccountUpdatedPageEvent(DateTime timestamp) : base(ID, timestamp)
        {
        }
    }
}
