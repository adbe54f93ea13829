/*
 * Holds the fixed identifiers the commerce connector shares: Sitecore item IDs for outcomes, page
 * events, templates and template fields, plus string keys for event data, configuration paths,
 * facets, pipeline contexts, services, providers and workflow data. There is no behaviour and no
 * mutable state; the nested static classes only group values so callers can write paths such as
 * Constants.Templates.Currency.Fields.CurrencySymbol. ID values are static readonly fields built
 * from GUID strings, while the string keys are const. A three-valued enum, Base, Custom or Both,
 * sits beside the class.
 */
using System.Diagnostics.CodeAnalysis;
using Sitecore.Data;

namespace Sitecore.Commerce
{
  /// <summary>
  /// The two kinds of member behave differently when edited. A const string is copied into every
  /// assembly that reads it at compile time, so changing its value needs those assemblies rebuilt
  /// or they keep the old text. A static readonly ID is read at run time, so a changed GUID takes
  /// effect wherever this assembly is loaded. In both cases the value, not the member name, is what
  /// reaches any lookup: renaming a member is invisible to stored data, but editing a value is not.
  /// </summary>
  public static class Constants
  {
    /// <summary>
    /// The stored text is "CommerceUser", not the member name, so code matching on this value must
    /// use that string.
    /// </summary>
    public const string ContactSource = "CommerceUser";
    /// <summary>
    /// These two keys are camel-cased, unlike ContactSource, so a case-sensitive comparison must
    /// use exactly this casing.
    /// </summary>
    public const string CommerceContext = "commerceContext";
    public const string InventoryProductBuilder = "inventoryProductBuilder";

    /// <summary>
    /// Each ID here is built once, when this nested class is first initialized, and every read
    /// returns that same instance.
    /// </summary>
    public static class KnownItemIds
    {
      public static readonly ID AbandonedCartOutcome = new ID("{DCDBAB29-F18D-4225-BF58-BF684C64959A}");
      public static readonly ID ProductPurchaseOutcome = new ID("{9016E456-95CB-42E9-AD58-997D6D77AE83}");
      public static readonly ID OtherAutomationChannelId = new ID("{4404CE1F-830B-4B76-BB26-635DD024986B}");
    }

    /// <summary>
    /// Each member has its own GUID and no two share a value, so an incoming page-event ID maps
    /// back to one member at most.
    /// </summary>
    public static class KnownPageEventIds
    {
      public static readonly ID LinesAddedToCart = new ID("{F6FDD7BF-3847-4968-907A-5B2E12D79579}");
      public static readonly ID LinesRemovedFromCart = new ID("{7A6AAD99-E12F-40D9-AE46-8F056B447ED6}");
      public static readonly ID LinesUpdatedFromCart = new ID("{028DE215-649C-48A4-AAC9-1A7435F2E529}");
      public static readonly ID ProductsAreBackInStock = new ID("{AF0BD645-3B30-4148-AB36-4E9EC963AEE7}");
      public static readonly ID VisitedCategoryPage = new ID("{A05789FB-2456-4D3A-8173-D84976D6DA42}");
      public static readonly ID VisitedProductDetailPage = new ID("{0D221789-0510-4209-8EB9-8EBC61DB76C3}");
      public static readonly ID VisitorOrderCreated = new ID("{7D82353B-9A54-495D-A241-20CC13A58B91}");
      public static readonly ID LinesAddedToWishList = new ID("{CFC81CCE-83D3-4A63-9EE3-ACB8ED7E9603}");
      public static readonly ID LinesRemovedFromWishList = new ID("{9F1D0B31-7A47-47AD-ACD4-5473A6DE59FD}");
      public static readonly ID LinesUpdatedFromWishList = new ID("{8A3F1E20-9B21-438C-8825-6119B83AAD8A}");
      public static readonly ID LoyaltyProgramJoined = new ID("{61F82EFD-B06A-495F-AAEC-B932D3E1EEB3}");
      public static readonly ID FacetsApplied = new ID("{F80C7A73-B827-4F61-AC49-843008B9CBAE}");
      public static readonly ID ProductSorting = new ID("{AA452646-4DA7-460A-A722-D981FBF55265}");
      public static readonly ID CultureChosen = new ID("{1F2E9A74-D826-417C-9687-0D229C2DB53C}");
      public static readonly ID Search = new ID("{0C179613-2073-41AB-992E-027D03D523BF}");
      public static readonly ID GiftCardPurchase = new ID("{59BCEE43-B364-4F19-B091-4F29B8C52B45}");
      public static readonly ID LoyaltyCardPurchase = new ID("{1A4C970F-1B91-4EDE-ABC3-AE57579D5601}");
      public static readonly ID UserAccountCreated = new ID("{582776A8-FA49-4882-9924-A36DF50954DF}");

      /// <summary>
      /// The suppression attribute affects static code analysis only; at run time this field
      /// behaves like the unannotated ones above it.
      /// </summary>
      [SuppressMessage("Microsoft.Security", "CA2104:DoNotDeclareReadOnlyMutableReferenceTypes",
        Justification = "ID is imutable.")]
      public static readonly ID ReorderRequested = new ID("{4A712959-EEC9-469B-9851-98764DC9F82A}");
    }

    /// <summary>
    /// Each nested class pairs the template's item ID, in a field itself named ID, with an optional
    /// Fields class of field IDs for items of that template. A field named ID of type ID is legal
    /// C#: in type positions such as new ID(...) the name still resolves to Sitecore.Data.ID.
    /// Fields with the same member name on different templates, such as Description or Title, have
    /// distinct GUIDs, so a field ID is valid only with its own template.
    /// </summary>
    public static class Templates
    {
      /// <summary>
      /// Folder templates like this one expose only an item ID; no field IDs are defined for them.
      /// </summary>
      public static class CommerceControlPanelFolder
      {
        public static readonly ID ID = new ID("{E9DABEAE-FED4-416C-9BCA-AE7C6950E18A}");
      }

      public static class CommerceEngineSettingsFolder
      {
        public static readonly ID ID = new ID("{BFF2D09D-0B61-4B88-B60B-630D0160B4F4}");
      }

      public static class CommerceTermsFolder
      {
        public static readonly ID ID = new ID("{AA15BAD2-8E72-4999-86EF-2B3F0CD1A425}");
      }

      public static class CommerceTerm
      {
        public static readonly ID ID = new ID("{5DD201A0-5B3D-4E82-8CCA-608D5905C3A1}");
        public static class Fields
        {
            public static readonly ID Value = new ID("{290DEFD0-7B9A-4541-A326-87C44BEE5309}");
            public static readonly ID Description = new ID("{4B1331AC-A540-448C-884A-9F6CDC067842}");
        }
      }

      public static class CountriesRegionsFolder
      {
        public static readonly ID ID = new ID("{D7640AFE-63C0-4CDF-876F-C17C5D3FA5C4}");
      }

      public static class CountryRegionConfiguration
      {
        public static readonly ID ID = new ID("{762364A6-3CCB-43D2-9ACB-C889DB0F7FCF}");

        public static class Fields
        {
          public static readonly ID CountriesRegions = new ID("{6D8C6738-20EC-4CA0-B9EE-DC6B64CA224F}");
        }
      }

      /// <summary>
      /// CountryRegion and Subdivision both have a Name field, but the two GUIDs differ, so each
      /// Name ID is valid only with its own template's items.
      /// </summary>
      public static class CountryRegion
      {
        public static readonly ID ID = new ID("{1F8158D8-4139-46BE-94AF-9FF80501F5DE}");

        public static class Fields
        {
          public static readonly ID CountryCode = new ID("{6364FD2C-7B9E-482D-B96B-7C324D49011E}");
          public static readonly ID Name = new ID("{9F6720CC-654F-4FDD-9848-7039DA6A0E7B}");
        }
      }

      /// <summary>
      /// The CA1034 and CA2104 suppressions on these currency classes silence analyzers only; the
      /// classes behave the same as the unannotated ones around them.
      /// </summary>
      [SuppressMessage("Microsoft.Design", "CA1034:NestedTypesShouldNotBeVisible")]
      public static class CurrencySettingsFolder
      {
        [SuppressMessage("Microsoft.Security", "CA2104:DoNotDeclareReadOnlyMutableReferenceTypes")]
        public static readonly ID ID = new ID("{B678ECFB-87A3-4F27-B3FB-2877F332C950}");
      }

      [SuppressMessage("Microsoft.Design", "CA1034:NestedTypesShouldNotBeVisible")]
      public static class CurrenciesDisplayAdjustments
      {
        [SuppressMessage("Microsoft.Security", "CA2104:DoNotDeclareReadOnlyMutableReferenceTypes")]
        public static readonly ID ID = new ID("{128C8948-5304-473E-93D1-914CC5F29B90}");
      }

      [SuppressMessage("Microsoft.Design", "CA1034:NestedTypesShouldNotBeVisible")]
      public static class Currency
      {
        [SuppressMessage("Microsoft.Security", "CA2104:DoNotDeclareReadOnlyMutableReferenceTypes")]
        public static readonly ID ID = new ID("{59E0AE1A-6A2A-4C7B-931A-5DEF873B9DF6}");

        /// <summary>
        /// Currency.Fields and CurrencyDisplay.Fields use the same four member names with different
        /// GUIDs. Reading a CurrencyDisplay item with Currency.Fields.CurrencySymbol asks for a
        /// different field ID than CurrencyDisplay.Fields.CurrencySymbol.
        /// </summary>
        public static class Fields
        {
          public static readonly ID CurrencyDescription = new ID("{510E3FCA-7730-4BE6-9B74-7D1AB7287F47}");
          public static readonly ID CurrencySymbol = new ID("{360EC3F9-FE2C-41BC-A00D-424B24FA9579}");
          public static readonly ID CurrencySymbolPosition = new ID("{E505DAF1-5476-4B05-AF5D-F3425859EB91}");
          public static readonly ID CurrencyNumberFormat = new ID("{2BA6F36E-BA91-41A9-A252-2358456799F1}");
        }
      }

      public static class CurrencyConfiguration
      {
        public static readonly ID ID = new ID("{81AFAA32-F1B0-47DE-A8E6-3E443A06510E}");

        public static class Fields
        {
          public static readonly ID CurrencySet = new ID("{F8ABFA72-0FBA-44A5-9122-CF11ACB0EA61}");
        }
      }

      public static class CurrencyDisplay
      {
        public static readonly ID ID = new ID("{14F76173-7CB4-4774-8ADD-CE721FC9B1CE}");

        /// <summary>
        /// Each GUID here differs from its namesake in Currency.Fields; pick the class that matches
        /// the template of the item being read.
        /// </summary>
        public static class Fields
        {
          public static readonly ID CurrencyDescription = new ID("{3E688EF7-75F1-4FCB-BFD2-6B1F00416FCC}");
          public static readonly ID CurrencySymbol = new ID("{FA180BCA-7F42-4816-8F0E-BDD955BACAB6}");
          public static readonly ID CurrencySymbolPosition = new ID("{C1E67A7D-DA01-4948-8179-C5441D55FEC5}");
          public static readonly ID CurrencyNumberFormat = new ID("{BA9B8563-B162-4AAB-BCB9-F5EA65BC6240}");
        }
      }

      public static class CurrencySetsFolder
      {
        public static readonly ID ID = new ID("{CD71E410-4C40-4CAD-ADE8-4E54A14B116A}");
      }

      /// <summary>
      /// The Description field here has a GUID of its own, distinct from the Description fields of
      /// CommerceTerm, LanguageSet, FulfillmentOption, PaymentOption and Storefront.
      /// </summary>
      public static class CurrencySet
      {
        public static readonly ID ID = new ID("{2E5CB4CD-59D1-4AE0-9967-831BED5B7945}");

        public static class Fields
        {
          public static readonly ID DefaultCurrency = new ID("{9CC02000-C6FB-41B6-B3B2-F1E9B2DFF4D1}");
          public static readonly ID Currencies = new ID("{3FAC8159-F5C1-471D-A26C-4C3C3D494532}");
          public static readonly ID Description = new ID("{8D70DD9B-709E-427D-848D-32BD8AAED724}");
        }
      }

      public static class FulfillmentConfiguration
      {
        public static readonly ID ID = new ID("{A2A80C92-826A-4928-BEED-6E46FFF31919}");

        public static class Fields
        {
          public static readonly ID FulfillmentOptions = new ID("{0452EB98-BC28-4FD8-A3B4-533F26C62705}");
          public static readonly ID AllowItemsToBeDeliveredIndividually = new ID("{769B63DB-453F-44E6-AA90-CBC916E47F7D}");
        }
      }

      public static class FulfillmentMethod
      {
        public static readonly ID ID = new ID("{79C4BB54-DF7D-4825-BFA7-32FF9B051299}");

        public static class Fields
        {
          public static readonly ID Title = new ID("{19110EBD-4668-429D-9237-E8DFE81C09A8}");
        }
      }

      public static class FulfillmentOptionsFolder
      {
        public static readonly ID ID = new ID("{310B1CBC-E05D-4B95-8E2A-D2E9BDA1BF0D}");
      }

      /// <summary>
      /// Name and TypeID have the same member names as in PaymentOptionType but different GUIDs, so
      /// the two option-type templates share no field IDs.
      /// </summary>
      public static class FulfillmentOptionType
      {
        public static readonly ID ID = new ID("{389AC363-2868-4180-8A70-8CE1C57D2223}");

        public static class Fields
        {
          public static readonly ID Name = new ID("{349B8CB1-A03B-41F9-BBA3-0F92DF4F21EA}");
          public static readonly ID TypeID = new ID("{B282BAAD-F8EB-4FD6-A42D-88A6714426DB}");
        }
      }

      public static class FulfillmentOptionTypesFolder
      {
        public static readonly ID ID = new ID("{3F2DCD1F-1966-4192-A279-AC6B7397BDBB}");
      }

      /// <summary>
      /// FulfillmentOption and PaymentOption both define Description and Title, plus a field for
      /// their option type, each with its own GUIDs. Code that handles both kinds of option must
      /// switch field-ID classes along with the template.
      /// </summary>
      public static class FulfillmentOption
      {
        public static readonly ID ID = new ID("{7CC3185B-6DEF-4D8E-BF12-D981DFD2B614}");

        public static class Fields
        {
          public static readonly ID Description = new ID("{3A5CF40A-D1CE-4DB6-AF7C-77923F546743}");
          public static readonly ID Title = new ID("{F311C61A-08DD-411A-B280-42E335EC6118}");
          public static readonly ID FulfillmentOptionType = new ID("{EF1E0A0B-AC9A-4171-9CBC-00DA3D85250A}");
        }
      }

      public static class Subdivision
      {
        public static readonly ID ID = new ID("{CC933745-4840-4BD7-962A-24B27C7ECA6D}");
        public static class Fields
        {
          public static readonly ID Code = new ID("{3860AB02-9645-47BF-9224-3E3D4C3C6BD3}");
          public static readonly ID Name = new ID("{725BC3BC-0DCB-40A7-B6D8-64A254E10B1A}");
        }
      }

      public static class LanguageSetsFolder
      {
        public static readonly ID ID = new ID("{8A9DB89C-887D-4894-8208-E03F830B8861}");
      }

      public static class LanguageConfiguration
      {
        public static readonly ID ID = new ID("{9C514FF0-FBF7-42F1-82F6-156272F70CAA}");

        public static class Fields
        {
          public static readonly ID LanguageSet = new ID("{03265DC1-CCFE-470D-AED1-EA9AAB5B3F55}");
        }
      }

      public static class LanguageSet
      {
        public static readonly ID ID = new ID("{D8ABC594-0FBF-4407-B0E0-7FE4FEAEB2ED}");

        public static class Fields
        {
          public static readonly ID DefaultLanguage = new ID("{3A621478-CC5C-4777-8CB3-A7911AE264E2}");
          public static readonly ID FallbackLanguage = new ID("{FFD6D079-7DBC-4F1E-B46E-75745B71B1E6}");
          public static readonly ID Languages = new ID("{12B7253C-1E8C-43C1-A733-124957D529FB}");
          public static readonly ID Description = new ID("{86088F94-B8EA-45EF-8DAF-AC792B66D9BA}");
        }
      }

      public static class PaymentConfiguration
      {
        public static readonly ID ID = new ID("{2C7E608F-5450-4F6C-A990-B53526E7D35F}");

        public static class Fields
        {
          public static readonly ID PaymentOptions = new ID("{EE2D99C3-35C0-4467-8532-0E2AA960BB87}");
        }
      }

      public static class PaymentMethod
      {
        public static readonly ID ID = new ID("{38CBAE5F-0DE6-40C2-B0C8-8CD8039FBD27}");

        public static class Fields
        {
          public static readonly ID Title = new ID("{7207EC3E-F92A-4193-9BE9-F5C2140E4793}");
        }
      }

      public static class PaymentOptionsFolder
      {
        public static readonly ID ID = new ID("{9589531A-14F5-4313-B0D3-2BC5624D0706}");
      }

      public static class PaymentOption
      {
        public static readonly ID ID = new ID("{B4FB6139-9750-4DAC-AD16-1E4663E22DCE}");

        public static class Fields
        {
          public static readonly ID Description = new ID("{E8E394F9-1771-4A65-B802-DC33969B9589}");
          public static readonly ID Title = new ID("{8BB2CC42-F0D1-4D31-A94F-DA60BD47EC2D}");
          public static readonly ID PaymentOptionType = new ID("{3C9AB946-F6BB-4A99-A5B6-C7FD79E2DE4B}");
        }
      }

      /// <summary>
      /// Same shape as FulfillmentOptionType, Name plus TypeID, with separate GUIDs; swapping one
      /// class for the other reads a different field.
      /// </summary>
      public static class PaymentOptionType
      {
        public static readonly ID ID = new ID("{D096418C-C1B3-4FC4-B45D-76E9707A4AD3}");

        public static class Fields
        {
          public static readonly ID Name = new ID("{985DA69E-3B93-40D3-BF7B-E8B2C45FEF73}");
          public static readonly ID TypeID = new ID("{A4FDFEC1-F911-43CB-B4E1-E24B34C52443}");
        }
      }

      public static class PaymentOptionTypesFolder
      {
        public static readonly ID ID = new ID("{237A09AB-FB5D-47CD-8096-0A8D65CC321B}");
      }

      public static class SharedSettingsFolder
      {
        public static readonly ID ID = new ID("{14FDF1E0-A529-423F-9C8C-0D77FB870BBF}");
      }

      public static class SitecoreCommerceFolder
      {
        public static readonly ID ID = new ID("{B2CABEDF-3E90-403C-B4AB-FA9D865BF94B}");
      }

      public static class StorefrontConfiguration
      {
        public static readonly ID ID = new ID("{BCD02ED8-8A10-4128-87E6-9F1C37C8EE72}");
      }

      public static class StorefrontSettingsFolder
      {
        public static readonly ID ID = new ID("{867DACB1-9A99-4151-BEAA-E39F5048F5A4}");
      }

      public static class Storefront
      {
        public static readonly ID ID = new ID("{59190273-FDCC-4048-9537-7EDBDF94B22D}");

        public static class Fields
        {
          public static readonly ID Description = new ID("{796B8793-0846-4396-A771-2361A4D55BC7}");
          public static readonly ID Title = new ID("{A68724CC-9513-46F5-AA82-D26C0644B21D}");
        }
      }

      public static class StorefrontsFolder
      {
        public static readonly ID ID = new ID("{9EA426E4-4576-4A7E-B08D-1AF21C714A1A}");
      }
    }

    /// <summary>
    /// Users and customers get separate domain strings, so a name qualified with one domain does
    /// not match the other.
    /// </summary>
    public static class DefaultDomains
    {
      public const string DefaultUserDomain = "CommerceUsers";
      public const string DefaultCustomerDomain = "CommerceCustomers";
    }

    public static class KnownAnalyticsKeys
    {
      public const string SitecoreCommerceOutcomeKey = "Sitecore.Commerce.OutcomeData";
    }

    public static class KnownConfigPaths
    {
      public const string OutcomeManager = "outcome/outcomeManager";
    }

    public static class KnownEntityNames
    {
      public const string SystemMessage = "SystemMessage";
    }

    public static class KnownFacetNames
    {
      /// <summary>
      /// The facet is keyed as "OfflineOrders", not by the member name, so anything reading stored
      /// facets must use that text.
      /// </summary>
      public const string SynchronizeOfflineOrdersFacet = "OfflineOrders";
    }

    /// <summary>
    /// Casing is mixed here: the first five values are lower case, while "Name" and the rest are
    /// PascalCase. ExternalId here is "externalid", whereas KnownPageEventDataNames.ExternalId is
    /// "ExternalId", so the two match only under a case-insensitive comparison.
    /// </summary>
    public static class KnownFieldNames
    {
      public const string ProductClassesFieldName = "productclasses";
      public const string ManufacturerFieldName = "manufacturer";
      public const string ProductTypeFieldName = "producttype";
      public const string ExternalId = "externalid";
      public const string NameField = "Name";
      public const string PaymentServiceUrl = "PaymentServiceUrl";
      public const string ServiceAccountId = "ServiceAccountId";
      public const string MerchantId = "MerchantId";
      public const string ProviderId = "ProviderId";
      public const string Environment = "Environment";
      public const string SupportedCurrencies = "SupportedCurrencies";
      public const string SupportedTenderTypes = "SupportedTenderTypes";
    }

    /// <summary>
    /// Several members share one key string. CartName, CustomerName and WishListName are all
    /// "Name", and ProductId and Product are both "Product". If two of these are written into the
    /// same keyed collection, they land on one entry, and the later write replaces the earlier.
    /// </summary>
    public static class KnownPageEventDataNames
    {
      public const string Amount = "Amount";
      public const string Balance = "Balance";
      public const string Order = "Order";
      public const string CancellationStatus = "CancellationStatus";
      public const string Culture = "Culture";
      public const string SortKey = "SortKey";
      public const string SortDirection = "SortDirection";
      public const string Facet = "Facet";
      public const string Applied = "Applied";
      public const string Price = "Price";
      public const string Quantity = "Quantity";
      public const string ShippingDate = "ShippingDate";
      public const string InStockDate = "InStockDate";
      /// <summary>
      /// ProductId's value is "Product", the same as the Product member's value further down, not
      /// "ProductId".
      /// </summary>
      public const string ProductId = "Product";
      public const string ProductName = "ProductName";
      /// <summary>
      /// In several places the key text differs from the member name: CartPreviousStateName is
      /// "StateName", StockCount is "Count" and CartStatus is "Status". When tracing stored data,
      /// search for the string, not the member.
      /// </summary>
      public const string CartPreviousStateName = "StateName";
      public const string StockCount = "Count";
      public const string AvailabilityDate = "AvailabilityDate";
      public const string StockStatus = "StockStatus";
      /// <summary>
      /// Each ...Facet key is its base key with "Facet" appended. VisitorId gives "VisitorIdFacet",
      /// and CustomerName, whose key is "Name", gives "NameFacet", not "CustomerNameFacet".
      /// </summary>
      public const string VisitorId = "VisitorId";
      public const string VisitorIdFacet = "VisitorIdFacet";
      public const string UserId = "UserId";
      public const string UserIdFacet = "UserIdFacet";
      public const string UserName = "UserName";
      public const string UserNameFacet = "UserNameFacet";
      public const string CartStatus = "Status";
      public const string CartName = "Name";
      public const string CartId = "CartId";
      public const string CartLines = "CartLines";
      public const string CartLine = "CartLine";
      public const string CustomerName = "Name";
      public const string CustomerNameFacet = "NameFacet";
      public const string Comment = "Comment";
      public const string Product = "Product";
      public const string Email = "Email";
      public const string EmailFacet = "EmailFacet";
      public const string Location = "Location";
      public const string InterestDate = "InterestDate";
      public const string ProductsBackInStock = "ProductsBackInStock";
      public const string ShopName = "ShopName";
      public const string Products = "Products";
      public const string ExternalId = "ExternalId";
      public const string PreferredLanguage = "PreferredLanguage";
      public const string CurrentDateTime = "CurrentDateTime";
      public const string Total = "Total";
      public const string CustomerId = "CustomerId";
      public const string CustomerIdFacet = "CustomerIdFacet";
      public const string OrderId = "OrderId";
      public const string WishListName = "Name";
      public const string WishLists = "WishLists";
      public const string WishListLines = "WishListLines";
      public const string CardNumber = "CardNumber";
      public const string OrderStatus = "OrderStatus";
      public const string LoyaltyCardAmount = "LoyaltyCardAmount";
      public const string GiftCardAmount = "GiftCardAmount";
      public const string PreOrderable = "PreOrderable";
      public const string CategoryName = "CategoryName";
      public const string CategoryId = "CategoryId";
      public const string ParentCategoryName = "ParentCategoryName";
      public const string ParentCategoryId = "ParentCategoryId";
      public const string SearchTerm = "SearchTerm";
      public const string NumberOfHits = "NumberOfHits";
      public const string Cart = "Cart";
      public const string Custom = "Custom";
      public const string Customer = "Customer";
      public const string User = "User";
      public const string LoyaltyCard = "LoyaltyCard";
      public const string WishList = "WishList";
      public const string Currency = "Currency";
      public const string TrackingNumber = "TrackingNumber";
      /// <summary>
      /// The stored key is "ExternalCommerceSystem"; the member name omits "Commerce".
      /// </summary>
      public const string ExternalSystem = "ExternalCommerceSystem";
      public const string LastOrderSynchronizedDate = "LastOrderSynchronizedDate";
      public const string NumberOfOrdersSynchronized = "NumberOfOrdersSynchronized";
      public const string SynchronizedOrderIdsList = "SynchronizedOrderIdsList";
      public const string IsOfflineOrder = "IsOfflineOrder";
      /// <summary>
      /// The key is "ReorderedLineExternalIds", not the member name.
      /// </summary>
      public const string OrderLinesReordered = "ReorderedLineExternalIds";
      public const string ItemsReorderedCount = "ItemsReorderedCount";
      public const string SourceOrder = "SourceOrder";
      public const string ResultCart = "ResultCart";
    }

    /// <summary>
    /// Here each value equals its member name exactly.
    /// </summary>
    public static class KnownPipelineContexts
    {
      public const string SynchronizeOfflineOrdersContext = "SynchronizeOfflineOrdersContext";
      public const string ReorderContext = "ReorderContext";
    }

    public static class KnownServiceNames
    {
      public const string ItemClassificationService = "itemClassificationService";
    }

    /// <summary>
    /// Each value is its member name in camel case; for example, InventoryServiceProvider is
    /// "inventoryServiceProvider". A case-sensitive lookup must match that casing.
    /// </summary>
    public static class KnownServiceProviderNames
    {
      public const string InventoryAutomationProvider = "inventoryAutomationProvider";
      public const string InventoryServiceProvider = "inventoryServiceProvider";
      public const string EaPlanProvider = "eaPlanProvider";
      public const string OrderServiceProvider = "orderServiceProvider";
      public const string ShopProvider = "shopProvider";
      public const string AuthenticationTokenProvider = "authenticationTokenProvider";
      public const string RequestCurrencyCodeProvider = "requestCurrencyCodeProvider";
    }

    /// <summary>
    /// Every value carries the "commerce." prefix. This keeps these keys apart from similar
    /// event-data keys, such as "commerce.backInStockProducts" versus
    /// KnownPageEventDataNames.ProductsBackInStock.
    /// </summary>
    public static class KnownWorkflowDataNames
    {
      public const string ProductNotifications = "commerce.productNotifications";
      public const string ExpiredNotifications = "commerce.expiredNotifications";
      public const string BackInStockProducts = "commerce.backInStockProducts";
      public const string Carts = "commerce.carts";
      public const string Customers = "commerce.customers";
    }
  }

  /// <summary>
  /// With no explicit values, the members are Base = 0, Custom = 1 and Both = 2, and an unassigned
  /// field of this type defaults to Base. There is no [Flags] attribute, and Both is its own value
  /// rather than Base | Custom: that expression gives 0 | 1 = 1, which is Custom. Code must
  /// therefore test for Both directly.
  /// </summary>
  public enum EntitiesIncludedInXdbTypes
  {
    /// <summary>
    /// Inserting a member ahead of an existing one shifts the numbers of every member after it.
    /// That changes the meaning of any value stored or passed as an integer.
    /// </summary>
    Base,
    Custom,
    Both
  }
}
