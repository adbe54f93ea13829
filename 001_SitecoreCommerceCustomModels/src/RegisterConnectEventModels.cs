/*
 * Builds the xConnect model that declares the custom shopping types, contact facets and events for
 * the store's analytics. BuildModel creates a builder named RegisterConnectEventModel at version
 * 0.1 and makes it reference the standard collection model. It then registers the value types and
 * contact facets, defines the page event, goal and outcome event types, and builds the result. The
 * Model property calls BuildModel on every read, so each access builds a new XdbModel rather than
 * returning a cached one. The private constructor leaves Model as the class's only public entry
 * point.
 */
using Sitecore.Commerce.CustomModels.Facets;
using Sitecore.Commerce.CustomModels.Facets.GDPR;
using Sitecore.Commerce.CustomModels.Goals;
using Sitecore.Commerce.CustomModels.Models;
using Sitecore.Commerce.CustomModels.Outcomes;
using Sitecore.Commerce.CustomModels.PageEvents;
using Sitecore.XConnect;
using Sitecore.XConnect.Collection.Model;
using Sitecore.XConnect.Schema;

// ReSharper disable once CheckNamespace
namespace Sitecore.Commerce.CustomModels
{
    /// <summary>
    /// Register all Data Models
    /// </summary>
    [System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Maintainability", "CA1506:AvoidExcessiveClassCoupling", Justification = "Main registration class for all xConnect Poco classes.")]
    public sealed class RegisterConnectEventModels
	{
		/// <summary>
		/// The private constructor prevents instances, so the type is used only through its static
		/// Model property.
		/// </summary>
		private RegisterConnectEventModels()
		{
		}

		/// <summary>
		/// Builds the model.
		/// </summary>
		/// <returns></returns>
		[System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Maintainability", "CA1506:AvoidExcessiveClassCoupling", Justification = "No choice.  All of our pagevents, goals and outcomes must be registered here.")]
        private static XdbModel BuildModel()
        {
			// The model name and XdbModelVersion(0, 1), major 0 and minor 1, together form the
			// identity the built XdbModel carries.
			var builder = new XdbModelBuilder("RegisterConnectEventModel", new XdbModelVersion(0, 1));
			// Referencing the collection model makes its types available to the definitions below,
			// including the Contact entity that every facet here attaches to.
			builder.ReferenceModel(CollectionModel.Model);

			/********* Facets *********/

			// ************** GDPR ***************
			builder.RegisterType<GDPRParty>();
			builder.RegisterType<GDPRString>();
			builder.RegisterType<GDPRCustomerPaymentInfo>();
			builder.RegisterType<GDPRCommerceUser>();

			// Each DefineFacet attaches a facet type to Contact, and the string is that facet's
			// key, so renaming a key separates the facet from data already stored under the old
			// key.
			builder.DefineFacet<Contact, GDPRPartyList>("GDPRConnectPartyListInfo");
			builder.DefineFacet<Contact, GDPRStringList>("GDPRConnectStringListInfo");
			builder.DefineFacet<Contact, GDPRCustomerPaymentInfoList>("GDPRConnectCustomerPaymentInfoList");
			builder.DefineFacet<Contact, GDPRCommerceUserList>("GDPRConnectCommerceUserInfo");
			// ************ END GDPR ***************

			builder.DefineFacet<Contact, CurrentCartFacet>("ConnectCurrentCartFacet");

			/********* Section Models *********/

			builder.RegisterType<Entity>();
			builder.RegisterType<MappedEntity>();
			// Both the generic wrapper EnumType<StockStatus> and StockStatus itself are
			// registered, so each one is a known type in the model.
			builder.RegisterType<EnumType<StockStatus>>();
			builder.RegisterType<StockStatus>();
			builder.RegisterType<Total>();
			builder.RegisterType<Price>();
			builder.RegisterType<Party>();
			builder.RegisterType<ShippingInfo>();
			builder.RegisterType<PaymentInfo>();
			builder.RegisterType<CartParty>();
			builder.RegisterType<CartAdjustment>();
			builder.RegisterType<CartOption>();
			builder.RegisterType<CartProduct>();
			builder.RegisterType<CartBase>();
			builder.RegisterType<WishListLine>();
			builder.RegisterType<WishListEmailed>();
			builder.RegisterType<WishList>();
			builder.RegisterType<CustomerPaymentInfo>();
			builder.RegisterType<CustomerParty>();
			builder.RegisterType<CommerceCustomer>();
			builder.RegisterType<CommerceUser>();
			// The same pairing as for StockStatus: the wrapper type and the enum are both
			// registered.
			builder.RegisterType<EnumType<RewardPointType>>();
			builder.RegisterType<RewardPointType>();
			builder.RegisterType<LoyaltyRewardPoint>();
			builder.RegisterType<LoyaltyCard>();
			builder.RegisterType<CartLine>();
			builder.RegisterType<CartLineContainer>();
			builder.RegisterType<Cart>();
			builder.RegisterType<Order>();

			/********* XDB Event Models *********/

			// Pageevents
			builder.DefineEventType<BaseCustomPageEvent>();
			// Each page event type is defined one by one, and base types such as CartPageEvent,
			// CartLinesPageEvent, WishListLinesPageEvent and UserAccountPageEvent are defined
			// alongside the types that derive from them.
			builder.DefineEventType<CultureChosenPageEvent>();
			builder.DefineEventType<CurrencyChosenPageEvent>();
			// SearchPageEvent derives from the collection model's SearchEvent, which is why the
			// reference to that model above is needed.
			builder.DefineEventType<SearchPageEvent>();
			builder.DefineEventType<FacetAppliedPageEvent>();
			builder.DefineEventType<ProductSortingPageEvent>();
			builder.DefineEventType<VisitedCategoryPageEvent>();
			builder.DefineEventType<VisitedProductDetailsPageEvent>();
			builder.DefineEventType<CartPageEvent>();
			builder.DefineEventType<CartCreatedPageEvent>();
			builder.DefineEventType<CartDeletedPageEvent>();
			builder.DefineEventType<CartLockedPageEvent>();
			builder.DefineEventType<CartResumedPageEvent>();
			builder.DefineEventType<CartUnlockedPageEvent>();
			builder.DefineEventType<CartUpdatedPageEvent>();
			builder.DefineEventType<CartLinesPageEvent>();
			builder.DefineEventType<LinesAddedToCartPageEvent>();
			builder.DefineEventType<LinesRemovedFromCartPageEvent>();
			builder.DefineEventType<LinesUpdatedOnCartPageEvent>();
			builder.DefineEventType<CustomerAccountPageEvent>();
			builder.DefineEventType<CustomerAccountDeletedPageEvent>();
			builder.DefineEventType<CustomerAccountDisabledPageEvent>();
			builder.DefineEventType<CustomerAccountEnabledPageEvent>();
			builder.DefineEventType<CustomerAccountUpdatedPageEvent>();
			builder.DefineEventType<AddToCartStockStatusPageEvent>();
			builder.DefineEventType<BackInStockSubscriptionPageEvent>();
			builder.DefineEventType<BackInStockUnsubscriptionPageEvent>();
			builder.DefineEventType<ProductsAreBackInStockPageEvent>();
			builder.DefineEventType<VisitedProductStockStatusPageEvent>();
			builder.DefineEventType<GiftCardPurchasePageEvent>();
			builder.DefineEventType<LoyaltyCardPurchasePageEvent>();
			builder.DefineEventType<OfflineOrdersSynchronizedPageEvent>();
			builder.DefineEventType<OrderStatusChangedPageEvent>();
			builder.DefineEventType<ReorderRequestedPageEvent>();
			builder.DefineEventType<VisitorOrderCancelPageEvent>();
			builder.DefineEventType<VisitorViewedOrderDetailPageEvent>();
			builder.DefineEventType<VisitorViewedOrderHistoryPageEvent>();
			builder.DefineEventType<OrderedProductStockStatusPageEvent>();
			builder.DefineEventType<UserAccountPageEvent>();
			builder.DefineEventType<UserAccountDeletedPageEvent>();
			builder.DefineEventType<UserAccountDisabledPageEvent>();
			builder.DefineEventType<UserAccountEnabledPageEvent>();
			builder.DefineEventType<UserAccountUpdatedPageEvent>();
			builder.DefineEventType<WishListLinesPageEvent>();
			builder.DefineEventType<LinesAddedToWishListPageEvent>();
			builder.DefineEventType<LinesRemovedFromWishListPageEvent>();
			builder.DefineEventType<LinesUpdatedOnWishListPageEvent>();
			builder.DefineEventType<WishListCreatedPageEvent>();
			builder.DefineEventType<WishListDeletedPageEvent>();
			builder.DefineEventType<WishListEmailedPageEvent>();
			builder.DefineEventType<WishListPrintedPageEvent>();

			// Goals
			builder.DefineEventType<BaseCustomGoal>();
			// Goals go through the same DefineEventType call as page events.
			builder.DefineEventType<UserAccountCreatedGoal>();
			builder.DefineEventType<CustomerAccountCreatedGoal>();
			builder.DefineEventType<LoyaltyProgramJoinedGoal>();
			builder.DefineEventType<VisitorOrderCreatedGoal>();

			// Outcomes
			builder.DefineEventType<BaseCustomOutcome>();
			// Outcomes follow the same pattern; an event type that is not defined in this method
			// is not part of the built model.
			builder.DefineEventType<SubmittedOrderOutcome>();
			builder.DefineEventType<AbandonedCartOutcome>();

			/********* Build Model *********/
			return builder.BuildModel();
		}

        /// <summary>
        /// Gets the model.
        /// </summary>
        public static XdbModel Model => BuildModel();
    }
}
