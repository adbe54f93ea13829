/*
 * Maps each built-in pipeline to a dotted name of the form commerce.<area>.<action>, such as
 * commerce.carts.addCartLines or commerce.orders.reorder. The areas are catalogs, globalization,
 * carts, prices, synchronizeProducts, customers, inventory, orders, shipping, payments, wishLists,
 * giftCards, loyaltyPrograms and productRatings. Every member is a const string, so its value is
 * compiled into each caller, and a changed value only reaches rebuilt assemblies. Constant names
 * do not always match values word for word: TriggerVisitedProductStockStatus holds
 * commerce.inventory.visitedProductStockStatus, and VisitorOrderCancel holds
 * commerce.orders.visitorCancelOrder.
 */
namespace Sitecore.Commerce.Pipelines
{
  /// <summary>
  /// Contains the pipeline names for the built-in pipelines.
  /// </summary>
  public static class PipelineName
  {
    /// <summary>
    /// The pipeline name "ProductSorting".
    /// </summary>
    public const string ProductSorting = "commerce.catalogs.productSorting";

    /// <summary>
    /// The pipeline name "FacetApplied".
    /// </summary>
    public const string FacetApplied = "commerce.catalogs.facetApplied";

    /// <summary>
    /// The pipeline name "VisitedCategoryPage".
    /// </summary>
    public const string VisitedCategoryPage = "commerce.catalogs.visitedCategoryPage";

    /// <summary>
    /// The pipeline name "VisitedProductDetailsPage".
    /// </summary>
    public const string VisitedProductDetailsPage = "commerce.catalogs.visitedProductDetailsPage";

    /// <summary>
    /// The pipeline name "SearchInitiated".
    /// </summary>
    public const string SearchInitiated = "commerce.catalogs.searchInitiated";

    /// <summary>
    /// The pipeline name "CultureChosen".
    /// </summary>
    public const string CultureChosen = "commerce.globalization.cultureChosen";

    /// <summary>
    /// Represents a pipeline name for adding cart lines to the cart.
    /// </summary>
    public const string AddCartLines = "commerce.carts.addCartLines";

    /// <summary>
    /// The add parties to cart pipeline.
    /// </summary>
    public const string AddPartiesToCart = "commerce.carts.addParties";

    /// <summary>
    /// The add payment info pipeline.
    /// </summary>
    public const string AddPaymentInfo = "commerce.carts.addPaymentInfo";

    /// <summary>
    /// The add shipping info pipeline.
    /// </summary>
    public const string AddShippingInfo = "commerce.carts.addShippingInfo";

    /// <summary>
    /// Remove payment information pipeline.
    /// </summary>
    public const string RemovePaymentInfo = "commerce.carts.removePaymentInfo";

    /// <summary>
    /// Remove shipping information pipeline.
    /// </summary>
    public const string RemoveShippingInfo = "commerce.carts.removeShippingInfo";

    /// <summary>
    /// The create or resume cart pipeline.
    /// </summary>
    public const string CreateOrResumeCart = "commerce.carts.createOrResumeCart";

    /// <summary>
    /// The create cart pipeline.
    /// </summary>
    public const string CreateCart = "commerce.carts.createCart";

    /// <summary>
    /// The remove parties from cart pipeline.
    /// </summary>
    public const string RemovePartiesFromCart = "commerce.carts.removeParties";

    /// <summary>
    /// The resume cart pipeline.
    /// </summary>
    public const string ResumeCart = "commerce.carts.resumeCart";

    /// <summary>
    /// The delete cart pipeline.
    /// </summary>
    public const string DeleteCart = "commerce.carts.deleteCart";

    /// <summary>
    /// The get carts pipeline.
    /// </summary>
    public const string GetCarts = "commerce.carts.getCarts";

    /// <summary>
    /// The load cart pipeline.
    /// </summary>
    public const string LoadCart = "commerce.carts.loadCart";

    /// <summary>
    /// The lock cart pipeline.
    /// </summary>
    public const string LockCart = "commerce.carts.lockCart";

    /// <summary>
    /// The merge cart pipeline.
    /// </summary>
    public const string MergeCart = "commerce.carts.mergeCart";

    /// <summary>
    /// The remove cart lines pipeline.
    /// </summary>
    public const string RemoveCartLines = "commerce.carts.removeCartLines";

    /// <summary>
    /// The save cart pipeline.
    /// </summary>
    public const string SaveCart = "commerce.carts.saveCart";

    /// <summary>
    /// The unlock cart pipeline.
    /// </summary>
    public const string UnlockCart = "commerce.carts.unlockCart";

    /// <summary>
    /// The update cart pipeline.
    /// </summary>
    public const string UpdateCart = "commerce.carts.updateCart";

    /// <summary>
    /// The update cart lines pipeline.
    /// </summary>
    public const string UpdateCartLines = "commerce.carts.updateCartLines";

    /// <summary>
    /// The update parties in cart pipeline.
    /// </summary>
    public const string UpdatePartiesInCart = "commerce.carts.updateParties";
    /// <summary>
    /// The cart total pipeline.
    /// </summary>
    public const string GetCartTotal = "commerce.prices.getCartTotal";

    /// <summary>
    /// The list price pipeline.
    /// </summary>
    public const string GetProductPrices = "commerce.prices.getProductPrices";

    /// <summary>
    /// Gets the bulk prices for a product.
    /// </summary>
    public const string GetProductBulkPrices = "commerce.prices.getProductBulkPrices";

    /// <summary>
    /// The supported currencies pipeline.
    /// </summary>
    public const string GetSupportedCurrencies = "commerce.prices.getSupportedCurrencies";

    /// <summary>
    /// The currency selected.
    /// </summary>
    public const string CurrencyChosen = "commerce.prices.currencyChosen";

    /// <summary>
    /// Retrieves promotion IDs the customer qualifies for.
    /// </summary>
    public const string GetEligiblePromotionIds = "commerce.prices.getEligiblePromotionIds";

    /// <summary>
    /// Retrieves promotion description for given product.
    /// </summary>
    public const string GetProductPromotionDescription = "commerce.prices.getProductPromotionDescription";

    /// <summary>
    /// Represents a synchronize artifacts pipeline.
    /// </summary>
    public const string SynchronizeArtifacts = "commerce.synchronizeProducts.synchronizeArtifacts";

    /// <summary>
    /// Represents a synchronize product list pipeline. This pipeline manages synchronizing of a list of products.
    /// </summary>
    public const string SynchronizeProductList = "commerce.synchronizeProducts.synchronizeProductList";

    /// <summary>
    /// Represents a synchronize product pipeline. This pipeline manages synchronizing of a single product.
    /// </summary>
    public const string SynchronizeProduct = "commerce.synchronizeProducts.synchronizeProduct";

    /// <summary>
    /// Represents a synchronize all products pipeline. This pipeline synchronizes all products between "Sitecore" and
    /// external commerce system
    /// </summary>
    public const string SynchronizeProducts = "commerce.synchronizeProducts.synchronizeProducts";

    /// <summary>
    /// Represents a pipeline that retrieves the list of the products from external commerce system.
    /// </summary>
    public const string GetExternalCommerceSystemProductList = "commerce.synchronizeProducts.getExternalCommerceSystemProductList";

    /// <summary>
    /// Represents a pipeline that retrieves the list of the products from Sitecore.
    /// </summary>
    public const string GetSitecoreProductList = "commerce.synchronizeProducts.getSitecoreProductList";

    /// <summary>
    /// Represents a synchronize manufacturers pipeline.
    /// </summary>
    public const string SynchronizeManufacturers = "commerce.synchronizeProducts.synchronizeManufacturers";

    /// <summary>
    /// Represents a synchronize classifications pipeline.
    /// </summary>
    public const string SynchronizeClassifications = "commerce.synchronizeProducts.synchronizeClassifications";

    /// <summary>
    /// Represents a synchronize devisions pipeline.
    /// </summary>
    public const string SynchronizeDivisions = "commerce.synchronizeProducts.synchronizeDivisions";

    /// <summary>
    /// Represents a synchronize resources pipeline.
    /// </summary>
    public const string SynchronizeResources = "commerce.synchronizeProducts.synchronizeResources";

    /// <summary>
    /// Represents a synchronize product manufacturers pipeline.
    /// </summary>
    public const string SynchronizeProductManufacturers = "commerce.synchronizeProducts.synchronizeProductManufacturers";

    /// <summary>
    /// Represents a synchronize product classifications pipeline.
    /// </summary>
    public const string SynchronizeProductClassifications = "commerce.synchronizeProducts.synchronizeProductClassifications";

    /// <summary>
    /// Represents a synchronize product divisions pipeline.
    /// </summary>
    public const string SynchronizeProductDivisions = "commerce.synchronizeProducts.synchronizeProductDivisions";

    /// <summary>
    /// Represents a synchronize product relations pipeline.
    /// </summary>
    public const string SynchronizeProductRelations = "commerce.synchronizeProducts.synchronizeProductRelations";

    /// <summary>
    /// Represents a synchronize types pipeline.
    /// </summary>
    public const string SynchronizeTypes = "commerce.synchronizeProducts.synchronizeTypes";

    /// <summary>
    /// Represents a synchronize products types pipeline.
    /// </summary>
    public const string SynchronizeProductTypes = "commerce.synchronizeProducts.synchronizeProductTypes";

    /// <summary>
    /// Represents a synchronize products resources pipeline.
    /// </summary>
    public const string SynchronizeProductResources = "commerce.synchronizeProducts.synchronizeProductResources";

    /// <summary>
    /// Represents a synchronize specifications pipeline.
    /// </summary>
    public const string SynchronizeSpecifications = "commerce.synchronizeProducts.synchronizeSpecifications";

    /// <summary>
    /// Represents a synchronize global specifications pipeline.
    /// </summary>
    public const string SynchronizeGlobalSpecifications = "commerce.synchronizeProducts.synchronizeGlobalSpecifications";

    /// <summary>
    /// Represents a synchronize classifications specifications pipeline.
    /// </summary>
    public const string SynchronizeClassificationSpecifications = "commerce.synchronizeProducts.synchronizeClassificationSpecifications";

    /// <summary>
    /// Represents a synchronize types specifications pipeline.
    /// </summary>
    public const string SynchronizeTypeSpecifications = "commerce.synchronizeProducts.synchronizeTypeSpecifications";

    /// <summary>
    /// Represents a synchronize types default values pipeline.
    /// </summary>
    public const string SynchronizeTypeDefaultValues = "commerce.synchronizeProducts.synchronizeTypeDefaultValues";

    /// <summary>
    /// Represents a synchronize products specifications pipeline.
    /// </summary>
    public const string SynchronizeProductSpecifications = "commerce.synchronizeProducts.synchronizeProductSpecifications";

    /// <summary>
    /// Represents a synchronize products global specifications pipeline.
    /// </summary>
    public const string SynchronizeProductGlobalSpecifications = "commerce.synchronizeProducts.synchronizeProductGlobalSpecifications";

    /// <summary>
    /// Represents a synchronize products classifications specifications pipeline.
    /// </summary>
    public const string SynchronizeProductClassificationsSpecifications = "commerce.synchronizeProducts.synchronizeProductClassificationsSpecifications";

    /// <summary>
    /// Represents a synchronize products types specifications pipeline.
    /// </summary>
    public const string SynchronizeProductTypeSpecifications = "commerce.synchronizeProducts.synchronizeProductTypeSpecifications";

    /// <summary>
    /// Represents a synchronize products entity pipeline.
    /// </summary>
    public const string SynchronizeProductEntity = "commerce.synchronizeProducts.synchronizeProductEntity";

    /// <summary>
    /// Represents a create user pipeline.
    /// </summary>
    public const string CreateUser = "commerce.customers.createUser";

    /// <summary>
    /// Names the user update pipeline as commerce.customers.updateUser. From CreateUser through
    /// UpdatePassword every value shares the commerce.customers prefix, so user and customer
    /// pipelines sit in one area and differ only in the last segment.
    /// </summary>
    public const string UpdateUser = "commerce.customers.updateUser";

    /// <summary>
    /// The value commerce.customers.deleteUser differs from the value of DeleteCustomer only in its
    /// last word. Both are plain strings, so using one constant in place of the other compiles
    /// without complaint and names the other pipeline.
    /// </summary>
    public const string DeleteUser = "commerce.customers.deleteUser";

    /// <summary>
    /// Disabling has its own pipeline, commerce.customers.disableUser, separate from deleteUser.
    /// EnableUser below is its counterpart, and the two values differ only in the dis and en
    /// prefixes of the last segment.
    /// </summary>
    public const string DisableUser = "commerce.customers.disableUser";

    /// <summary>
    /// Counterpart of DisableUser. The value keeps the last segment in lower camel case,
    /// enableUser, while the constant name uses Pascal case; every value in this class uses the
    /// same casing.
    /// </summary>
    public const string EnableUser = "commerce.customers.enableUser";

    /// <summary>
    /// The singular form, for one user. GetUsers just below differs by a single trailing s, so both
    /// are easy to confuse when choosing a constant.
    /// </summary>
    public const string GetUser = "commerce.customers.getUser";

    /// <summary>
    /// Plural counterpart of GetUser, with the value commerce.customers.getUsers. The same singular
    /// and plural pair appears for customers as GetCustomer and GetCustomers.
    /// </summary>
    public const string GetUsers = "commerce.customers.getUsers";

    /// <summary>
    /// Creates a customer rather than a user: commerce.customers.createCustomer. Texts holds create
    /// failure messages for customers, such as CustomerCouldNotBeCreatedItAlreadyExists, but this
    /// class does not refer to them.
    /// </summary>
    public const string CreateCustomer = "commerce.customers.createCustomer";

    /// <summary>
    /// The value is commerce.customers.updateCustomer. Texts has update failure messages with the
    /// same wording, CustomerCouldNotBeUpdatedNameIsNotProvided and
    /// CustomerCouldNotBeUpdatedItDoesNotExist.
    /// </summary>
    public const string UpdateCustomer = "commerce.customers.updateCustomer";

    /// <summary>
    /// Disables a customer with commerce.customers.disableCustomer, matching DisableUser on the
    /// customer side. Both values sit in the customers area and differ only in the noun of the last
    /// segment.
    /// </summary>
    public const string DisableCustomer = "commerce.customers.disableCustomer";

    /// <summary>
    /// Counterpart of DisableCustomer, with the value commerce.customers.enableCustomer. As with
    /// the user pair, enable and disable are two pipelines rather than one pipeline with a flag.
    /// </summary>
    public const string EnableCustomer = "commerce.customers.enableCustomer";

    /// <summary>
    /// Deletes a customer: commerce.customers.deleteCustomer. It comes after enable and disable
    /// here, while DeleteUser comes before them. The order of members has no effect, since each
    /// constant stands alone.
    /// </summary>
    public const string DeleteCustomer = "commerce.customers.deleteCustomer";

    /// <summary>
    /// Looks up a single customer with commerce.customers.getCustomer. ICustomerRepository has a
    /// Get(string name) method with the same verb, but this constant is only a name and calls
    /// nothing.
    /// </summary>
    public const string GetCustomer = "commerce.customers.getCustomer";

    /// <summary>
    /// The plural form, commerce.customers.getCustomers, is one trailing s away from GetCustomer,
    /// like the GetUser and GetUsers pair above. When editing a caller, check which of the two it
    /// needs, because the wrong one still compiles.
    /// </summary>
    public const string GetCustomers = "commerce.customers.getCustomers";

    /// <summary>
    /// The value is commerce.customers.addCustomers. With RemoveCustomers, AddUsers and RemoveUsers
    /// it forms a family of plural-noun pipelines, separate from the singular create and delete
    /// ones.
    /// </summary>
    public const string AddCustomers = "commerce.customers.addCustomers";

    /// <summary>
    /// The value is commerce.customers.removeCustomers. The verb here is remove, while the singular
    /// entries use delete, so DeleteCustomer and RemoveCustomers are different pipeline names.
    /// </summary>
    public const string RemoveCustomers = "commerce.customers.removeCustomers";

    /// <summary>
    /// The value commerce.customers.addUsers is the user-side twin of AddCustomers. It is a
    /// different pipeline from CreateUser: the values differ in both verb and number, addUsers
    /// against createUser, so neither can stand in for the other.
    /// </summary>
    public const string AddUsers = "commerce.customers.addUsers";    
    
    /// <summary>
    /// The value commerce.customers.removeUsers is distinct from DeleteUser, just as
    /// RemoveCustomers is distinct from DeleteCustomer. In this class, no pipeline name shares the
    /// remove and delete verbs.
    /// </summary>
    public const string RemoveUsers = "commerce.customers.removeUsers";

    /// <summary>
    /// Adds customer parties with commerce.customers.addCustomerParties. The CustomerParties
    /// entries are separate from the plain Parties entries further down (AddPartiesToCustomer,
    /// GetParties, RemoveParties and UpdateParties), matching the two separate method groups in
    /// ICustomerRepository.
    /// </summary>
    public const string AddCustomerParties = "commerce.customers.addCustomerParties";

    /// <summary>
    /// The value is commerce.customers.removeCustomerParties, the removal counterpart of
    /// AddCustomerParties. The three CustomerParties pipelines cover add, remove and update but no
    /// get.
    /// </summary>
    public const string RemoveCustomerParties = "commerce.customers.removeCustomerParties";

    /// <summary>
    /// The value commerce.customers.updateCustomerParties completes the add, remove and update set
    /// for customer parties. Like every member here it is a const, so a changed value reaches other
    /// assemblies only after they are rebuilt.
    /// </summary>
    public const string UpdateCustomerParties = "commerce.customers.updateCustomerParties";

    /// <summary>
    /// Adds customer payment info with commerce.customers.addCustomerPaymentInfo. Unlike the cart
    /// entry AddPaymentInfo, whose value is commerce.carts.addPaymentInfo, this one sits in the
    /// customers area and keeps Customer in its last segment.
    /// </summary>
    public const string AddCustomerPaymentInfo = "commerce.customers.addCustomerPaymentInfo";

    /// <summary>
    /// The value is commerce.customers.removeCustomerPaymentInfo. Compare RemovePaymentInfo, whose
    /// value commerce.carts.removePaymentInfo is in the carts area. Both use the remove wording, so
    /// only the area segment and the word Customer keep them apart.
    /// </summary>
    public const string RemoveCustomerPaymentInfo = "commerce.customers.removeCustomerPaymentInfo";

    /// <summary>
    /// The value is commerce.customers.updateCustomerPaymentInfo. The carts area in this class has
    /// only add and remove pipelines for payment info, so an update pipeline name for payment
    /// information exists only on the customer side.
    /// </summary>
    public const string UpdateCustomerPaymentInfo = "commerce.customers.updateCustomerPaymentInfo";

    /// <summary>
    /// The constant name ends in ToCustomer, but the value is simply commerce.customers.addParties.
    /// Its last segment matches AddPartiesToCart, commerce.carts.addParties, so only the area
    /// segment tells the two apart.
    /// </summary>
    public const string AddPartiesToCustomer = "commerce.customers.addParties";

    /// <summary>
    /// The value is commerce.customers.getParties. The carts area has no getParties entry, so this
    /// pipeline has no cart-side twin in this class.
    /// </summary>
    public const string GetParties = "commerce.customers.getParties";

    /// <summary>
    /// The constant name carries no area, yet the value is commerce.customers.removeParties. The
    /// cart version is RemovePartiesFromCart, with the value commerce.carts.removeParties.
    /// </summary>
    public const string RemoveParties = "commerce.customers.removeParties";

    /// <summary>
    /// Follows the same pattern as RemoveParties: the value is commerce.customers.updateParties,
    /// while UpdatePartiesInCart holds commerce.carts.updateParties. A text search for
    /// updateParties matches both values, so include the area segment when looking for one of them.
    /// </summary>
    public const string UpdateParties = "commerce.customers.updateParties";

    /// <summary>
    /// Password change sits in the customers area as commerce.customers.updatePassword. It shares
    /// its name with IUserRepository.UpdatePassword, which takes the user name, the old password
    /// and the new password and returns a bool.
    /// </summary>
    public const string UpdatePassword = "commerce.customers.updatePassword";

    /// <summary>
    /// Represents a get stock information pipeline.
    /// </summary>
    public const string GetStockInformation = "commerce.inventory.getStockInformation";

    /// <summary>
    /// Represents a get stock locations pipeline.
    /// </summary>
    public const string GetStockLocations = "commerce.inventory.getStockLocations";

    /// <summary>
    /// Represents a get product stock locations pipeline.
    /// </summary>
    public const string GetProductStockLocations = "commerce.inventory.getProductStockLocations";

    /// <summary>
    /// Represents a stock status indexing pipeline.
    /// </summary>
    public const string StockStatusForIndexing = "commerce.inventory.stockStatusForIndexing";

    /// <summary>
    /// Represents a get pre-order information pipeline.
    /// </summary>
    public const string GetPreOrderableInformation = "commerce.inventory.getPreOrderableInformation";

    /// <summary>
    /// Represents a get back order information pipeline.
    /// </summary>
    public const string GetBackOrderableInformation = "commerce.inventory.getBackOrderableInformation";

    /// <summary>
    /// Represents a track visited product stock status pipeline.
    /// </summary>
    public const string TriggerVisitedProductStockStatus = "commerce.inventory.visitedProductStockStatus";

    /// <summary>
    /// Represents a products are back in stock pipeline.
    /// </summary>
    public const string ProductsAreBackInStock = "commerce.inventory.productsAreBackInStock";

    /// <summary>
    /// Represents a get backinstock information pipeline.
    /// </summary>
    public const string GetBackInStockInformation = "commerce.inventory.getBackInStockInformation";

    /// <summary>
    /// Represents a visitor signup for stock notification pipeline.
    /// </summary>
    public const string VisitorSignUpForStockNotification = "commerce.inventory.visitorSignUpForStockNotification";

    /// <summary>
    /// Represents a remove visitor from stock notification pipeline.
    /// </summary>
    public const string RemoveVisitorFromStockNotification = "commerce.inventory.removeVisitorFromStockNotification";

    /// <summary>Represents a processing visitor order pipeline block.</summary>
    public const string SubmitVisitorOrder = "commerce.orders.submitVisitorOrder";

    /// <summary>
    /// Represents an get countries pipeline.
    /// </summary>
    public const string GetAvailableCountries = "commerce.orders.getAvailableCountries";

    /// <summary>
    /// Represents an get regions pipeline.
    /// </summary>
    public const string GetAvailableRegions = "commerce.orders.getAvailableRegions";

    /// <summary>
    /// Represents a get visitor order pipeline.
    /// </summary>
    public const string GetVisitorOrder = "commerce.orders.getVisitorOrder";

    /// <summary>
    /// Represents a get visitor orders pipeline.
    /// </summary>
    public const string GetVisitorOrders = "commerce.orders.getVisitorOrders";

    /// <summary>
    /// Represents a visitor cancel order pipeline.
    /// </summary>
    public const string VisitorOrderCancel = "commerce.orders.visitorCancelOrder";

    /// <summary>
    /// Represents a order status changed pipeline.
    /// </summary>
    public const string OrderStatusChanged = "commerce.orders.orderStatusChanged";

    /// <summary>
    /// Represents a synchronize offline orders pipeline.
    /// </summary>
    public const string SynchronizeOfflineOrders = "commerce.orders.synchronizeOfflineOrders";

    /// <summary>
    /// Represents a reorder pipeline.
    /// </summary>
    public const string Reorder = "commerce.orders.reorder";

    /// <summary>
    /// Represents a get shipping options pipeline.
    /// </summary>
    public const string GetShippingOptions = "commerce.shipping.getShippingOptions";

    /// <summary>
    /// Represents a get shipping method pipeline.
    /// </summary>
    public const string GetShippingMethod = "commerce.shipping.getShippingMethod";

    /// <summary>
    /// Represents a get shipping methods pipeline.
    /// </summary>
    public const string GetShippingMethods = "commerce.shipping.getShippingMethods";

    /// <summary>
    /// Represents a shipments price pipeline.
    /// </summary>
    public const string GetPricesForShipments = "commerce.shipping.getPricesForShipments";

    /// <summary>
    /// Represents a get payment options pipeline.
    /// </summary>
    public const string GetPaymentOptions = "commerce.payments.getPaymentOptions";

    /// <summary>
    /// Represents a get payment methods pipeline.
    /// </summary>
    public const string GetPaymentMethods = "commerce.payments.getPaymentMethods";

    /// <summary>
    /// Represents a payments price pipeline.
    /// </summary>
    public const string GetPricesForPayments = "commerce.payments.getPricesForPayments";

    /// <summary>
    /// Represents a get payment service url pipeline.
    /// </summary>
    public const string GetPaymentServiceUrl = "commerce.payments.getPaymentServiceUrl";

    /// <summary>
    /// Represents a get payment service action result pipeline.
    /// </summary>
    public const string GetPaymentServiceActionResult = "commerce.payments.getPaymentServiceActionResult";

    /// <summary>
    /// Represents a add lines to wish list pipeline.
    /// </summary>
    public const string AddLinesToWishList = "commerce.wishLists.addLinesToWishList";

    /// <summary>
    /// Represents a create wish list pipeline.
    /// </summary>
    public const string CreateWishList = "commerce.wishLists.createWishList";

    /// <summary>
    /// Represents a delete wish list pipeline.
    /// </summary>
    public const string DeleteWishList = "commerce.wishLists.deleteWishList";

    /// <summary>
    /// Represents a email wish lists pipeline.
    /// </summary>
    public const string EmailWishLists = "commerce.wishLists.emailWishLists";

    /// <summary>
    /// Represents a get wish list pipeline.
    /// </summary>
    public const string GetWishList = "commerce.wishLists.getWishList";

    /// <summary>
    /// Represents a get wish lists pipeline.
    /// </summary>
    public const string GetWishLists = "commerce.wishLists.getWishLists";

    /// <summary>
    /// Represents a print wish list pipeline.
    /// </summary>
    public const string PrintWishList = "commerce.wishLists.printWishList";

    /// <summary>
    /// Represents a remove wish list lines pipeline.
    /// </summary>
    public const string RemoveWishListLines = "commerce.wishLists.removeWishListLines";

    /// <summary>
    /// Represents a update wish list pipeline.
    /// </summary>
    public const string UpdateWishList = "commerce.wishLists.updateWishList";

    /// <summary>
    /// Represents a update wish list lines pipeline.
    /// </summary>
    public const string UpdateWishListLines = "commerce.wishLists.updateWishListLines";

    /// <summary>
    /// Represents a get gift card pipeline.
    /// </summary>
    public const string GetGiftCard = "commerce.giftCards.getGiftCard";

    /// <summary>
    /// Represents a get loyalty programs pipeline.
    /// </summary>
    public const string GetLoyaltyPrograms = "commerce.loyaltyPrograms.getLoyaltyPrograms";

    /// <summary>
    /// Represents a get loyalty program pipeline.
    /// </summary>
    public const string GetLoyaltyProgram = "commerce.loyaltyPrograms.getLoyaltyProgram";

    /// <summary>
    /// Represents a get loyalty program status pipeline.
    /// </summary>
    public const string GetLoyaltyProgramStatus = "commerce.loyaltyPrograms.getLoyaltyProgramStatus";

    /// <summary>
    /// Represents a join loyalty program pipeline.
    /// </summary>
    public const string JoinLoyaltyProgram = "commerce.loyaltyPrograms.joinLoyaltyProgram";

    /// <summary>
    /// Represents a get loyalty cards pipeline.
    /// </summary>
    public const string GetLoyaltyCards = "commerce.loyaltyPrograms.getLoyaltyCards";

    /// <summary>
    /// Represents a get loyalty card status pipeline.
    /// </summary>
    public const string GetLoyaltyCardStatus = "commerce.loyaltyPrograms.getLoyaltyCardStatus";

    /// <summary>
    /// Represents a get loyalty card transactions pipeline.
    /// </summary>
    public const string GetLoyaltyCardTransactions = "commerce.loyaltyPrograms.getLoyaltyCardTransactions";

    /// <summary>
    /// Represents a update loyalty card id pipeline.
    /// </summary>
    public const string UpdateLoyaltyCardId = "commerce.loyaltyPrograms.updateLoyaltyCardId";

    /// <summary>
    /// Represents a get product ratings pipeline.
    /// </summary>
    public const string GetProductRatings = "commerce.productRatings.getProductRatings";
  }
}
