/*
 * Holds the connector's message texts as compile-time constants. They include log and exception
 * messages, descriptions of shopper actions such as page visits, sorting, facet use and currency
 * choice, and progress captions for product synchronization. Every text whose name contains a
 * digit, and a few others, is a composite format string: string.Format fills its {0} and {1}
 * slots. The rest are used as they stand. Because every member is const, its value is copied into
 * each referencing assembly at compile time, so an edited text only appears in assemblies that are
 * rebuilt.
 */
namespace Sitecore.Commerce
{
  /// <summary>
  /// The regions only group the texts by feature area and have no effect on the compiled constants.
  /// </summary>
  public static class Texts
  {
    #region CommerceTaskBase Account Positive Actions

    /// <summary>
    /// {0} takes the currency, so string.Format(CurrencyChosen0Selected, "EUR") gives "The currency
    /// (EUR) was selected."
    /// </summary>
    public const string CurrencyChosen0Selected = "The currency ({0}) was selected.";

    #endregion

    #region CommerceTaskBase Catalog Positive Actions

    /// <summary>
    /// Plain words with no placeholders that fit the {1} slot of ProductsSortedBy0Direction1:
    /// "Price" with Desc gives "Sorted by Price descending".
    /// </summary>
    public const string Asc = "ascending";
    public const string Desc = "descending";
    /// <summary>
    /// The \" escapes put literal double quotes around both names, so "Mug" and "Kitchen" give:
    /// Product detail page visited for product "Mug" under category "Kitchen".
    /// </summary>
    public const string ProductPageVisitedProductName0CategoryName1 = "Product detail page visited for product \"{0}\" under category \"{1}\"";
    /// <summary>
    /// {0} is the category name, shown in quotes, and {1} its ID, shown in parentheses after it.
    /// </summary>
    public const string CategoryPageVisitedForCategoryName0CategoryId1 = "Category page visited for category \"{0}\" ({1})";
    /// <summary>
    /// {0} is the search term and {1} the result count, so "boots" and 12 give "boots (12
    /// results)".
    /// </summary>
    public const string SearchTerm0NumberOfHist1 = "{0} ({1} results)";
    public const string ProductsSortedBy0Direction1 = "Sorted by {0} {1}";
    /// <summary>
    /// {0} names the facet and {1} the applied value, joined with no punctuation: "Color" and "Red"
    /// give "Facet Color applied Red".
    /// </summary>
    public const string ProductsFacet0Applied1 = "Facet {0} applied {1}";

    #endregion

    #region Cart

    /// <summary>
    /// The {0} is wrapped in single quotes, so passing "ShopName" gives: Property 'ShopName' must
    /// be set.
    /// </summary>
    public const string Property0MustBeSet = "Property '{0}' must be set.";
    public const string CartIsNotFound = "Cart is not found.";
    /// <summary>
    /// This text and the next are opposites: one reports a cart blocked by a lock, the other a cart
    /// that lacked one. Choose by the lock state that stopped processing.
    /// </summary>
    public const string CartCouldNotBeProcessedItIsLocked = "Cart could not be processed. It is locked.";
    public const string CartCouldNotBeProcessedItIsUnlocked = "Cart could not be processed. It is unlocked.";
    /// <summary>
    /// These three cart failure texts carry no placeholders, so they can be logged or thrown as
    /// they are.
    /// </summary>
    public const string FailedToCreateACart = "Failed to create a cart.";
    public const string FailedToSaveCart = "Failed to save cart.";
    public const string FailedToProcessCart = "Failed to process cart.";

    #endregion

    #region EngagementAutomation

    /// <summary>
    /// This text has no placeholder, and the text itself sends the reader to the log for the cause.
    /// </summary>
    public const string TheCommerceConnectPageEventsCannotBeDeployedSeeLogForDetails = "The CommerceConnect page events cannot be deployed. See log for details.";
    /// <summary>
    /// In this text and the next two, {0} is a plan or state name, inserted without quotes.
    /// </summary>
    public const string EaPlanWithName0CannotBeFound = "Engagement automation plan with name {0} cannot be found.";
    public const string EaPlanStateWithName0CannotBeFound = "Engagement automation plan state with name {0} cannot be found.";
    public const string CannotFindShopCorrespondingToEaPlanWithName0 = "Cannot find shop corresponding to engagement automation plan with name {0}.";

    #endregion

    #region CommerceTaskBase Validation

    public const string ShopNameIsNotSpecified = "Shop name is not specified.";
    public const string CartIsNotSpecified = "Cart is not specified.";
    public const string ContextSiteCannotBeNull = "Context site cannot be null.";
    public const string OperatorIsNotSupported = "Operator is not supported.";
    /// <summary>
    /// This text takes no arguments. As the message states, data is read as key=value pairs
    /// separated by semicolons, and a literal ';' or '=' is doubled, so a key a;b is written a;;b.
    /// </summary>
    public const string DataIsStoredInWrongFormatCorrentFormatIs = "Data is stored in wrong format. The correct format is 'key1=value1; key2=value2; ... keyN=valueN'. ';' and '=' are escaped by duplication.";

    #endregion

    #region XDB

    public const string ArgumentIsNotAnId = "Argument is not an id.";

    /// <summary>
    /// {0} follows the word "with" directly, so the argument must read naturally there, for example
    /// an ID value. These texts end without a period.
    /// </summary>
    public const string CannotFindManufacturerRepositoryItemWith0 = "Cannot find manufacturer repository item with {0}";
    public const string CannotFindDivisionRepositoryItemWith0 = "Cannot find division repository item with {0}";
    public const string CannotFindProductTypeRepositoryItemWith0 = "Cannot find product type repository item with {0}";
    public const string CannotFindResourceRepositoryItemWith0 = "Cannot find resource repository item with {0}";
    public const string CannotFindTemplateItemWithId0 = "Cannot find template item with {0}";
    public const string FailedToCreateItemForTheEntityBeingSynchronized = "Failed to create item for the entity being synchronized.";
    public const string CollectionOfContextItemsShouldHaveTheOnlyElement = "Collection of context items should have the only element.";
    public const string LicenseError = "Required license is missing.";
    /// <summary>
    /// The two placeholders take two license names, and the message accepts either one. The next
    /// text uses the same two slots for a different module.
    /// </summary>
    public const string LicenseErrorDetails = "You require one of the following licenses to use the Sitecore Commerce Connect module. '{0}' or '{1}'";
    public const string LicenseErrorDetailsExperienceProfile = "You require one of the following licenses to use the Sitecore Commerce Experience Profile module. '{0}' or '{1}'";

    #endregion

    #region Validation

    /// <summary>
    /// {0} is the party reference that could not be found; the next text makes the same report for
    /// shipping information.
    /// </summary>
    public const string PaymentInformationPartyDoesNotExist0 = "The given payment information party reference does not exist: {0}";
    public const string ShippingInformationPartyDoesNotExist0 = "The given shipping information party reference does not exist: {0}";

    #endregion

    public const string ProductMustNotBeNull = "Product must not be null.";
    public const string FailedToSynchronizeProduct0 = "Failed to synchronize product: {0}";
    /// <summary>
    /// Although its name has no digit, this text has a {0} after the colon, so it needs one format
    /// argument, like ProductSynchronized0.
    /// </summary>
    public const string SynchronizeProductDeleted = "Synchronize product. Product deleted: {0}";
    public const string ProductSynchronized0 = "Product synchronized: {0}";
    public const string ProductClassificationPrefixMustBeSpecified = "ProductClassificationPrefix must be specified";
    public const string ProductClassificationGroupPrefixMustBeSpecified = "ProductClassificationGroupPrefix must be specified";
    public const string UserNameMustBeProvided = "User name must be provided.";
    /// <summary>
    /// {0} is the user name in both this text and the next one.
    /// </summary>
    public const string UserWithName0AlreadyExists = "User with name {0} already exists";
    public const string UserWithName0DoesNotExist = "User with name {0} does not exist";
    /// <summary>
    /// None of the texts from here to SynchronizingClassificationsSpecifications takes a
    /// placeholder. The short Synchronize captions have longer Synchronizing ... FromExternalSystem
    /// texts beside them.
    /// </summary>
    public const string SynchronizeAllProducts = "Synchronize all products";
    public const string SynchronizingAllProductsFromExternalSystem = "Synchronizing all products from external system";
    public const string SynchronizeArtifacts = "Synchronize artifacts";
    public const string SynchronizingArtifactsFromExternalSystem = "Synchronizing artifacts from external system";
    public const string SynchronizeProduct = "Synchronize product";
    public const string SynchronizeProductList = "Synchronize list of products";
    public const string SynchronizingCurrentProductFromExternalSystem = "Synchronizing current product from external system";
    public const string SynchronizingListOfSelectedProductsFromExternalSystem = "Synchronizing list of selected products from external system";
    /// <summary>
    /// There is one progress text per synchronization step, from classifications through
    /// classification specifications, and each is used as is.
    /// </summary>
    public const string SynchronizingProduct = "Synchronizing product";
    public const string SynchronizingClassifications = "Synchronizing classifications";
    public const string SynchronizingDivisions = "Synchronizing divisions";
    public const string SynchronizingGlobalSpecifications = "Synchronizing global specifications";
    public const string SynchronizingManufacturers = "Synchronizing manufacturers";
    public const string SynchronizingTypes = "Synchronizing types";
    public const string SynchronizingResources = "Synchronizing resources";
    public const string SynchronizingTypeSpecifications = "Synchronizing type specifications";
    public const string SynchronizingTypeDefaultValues = "Synchronizing type default values";
    public const string SynchronizingClassificationsSpecifications = "Synchronizing classifications specifications";

    public const string UnableToRebuildSearchIndexIndexNameIsMissing = "Unable to rebuild search index. Index name is missing.";
    /// <summary>
    /// Unlike the texts around it, this one has a {0} for the index name, in single quotes.
    /// </summary>
    public const string UnableToRetrieveSearchIndex = "Unable to retrieve search index '{0}'.";
    public const string UnableToRetrieveProductEntitiesProductIndexIsNotSet = "Unable to retrieve product entities. Product index is not set.";
    /// <summary>
    /// None of the texts from here to CustomerCouldNotBeUpdatedItDoesNotExist takes a placeholder.
    /// The CouldNotBe texts pair a missing name with a missing or already existing customer for
    /// create, delete, disable, enable and update, and create adds invalid external ID and shop
    /// cases.
    /// </summary>
    public const string CustomerMustNotExist = "Customer must not exist.";
    public const string CustomerMustExist = "Customer must exist.";
    public const string ShopsMustNotBeEmpty = "Shops must not be empty.";
    public const string AllShopsMustNotBeNullOrEmpty = "All shops must not be null or empty.";
    public const string CustomerCouldNotBeCreatedNameIsNotProvided = "Customer could not be created. Name is not provided.";
    public const string CustomerCouldNotBeCreatedItAlreadyExists = "Customer could not be created. It already exists.";
    public const string CustomerCouldNotBeCreatedExternalIdIsNotValid = "Customer could not be created. ExternalId is not valid.";
    public const string CustomerCouldNotBeCreatedShopsAreNotValid = "Customer could not be created. Shops are not valid.";
    public const string CustomerCouldNotBeDeletedNameIsNotProvided = "Customer could not be deleted. Name is not provided.";
    public const string CustomerCouldNotBeDeletedItDoesNotExist = "Customer could not be deleted. It does not exist.";
    public const string CustomerCouldNotBeDisabledNameIsNotProvided = "Customer could not be disabled. Name is not provided.";
    public const string CustomerCouldNotBeDisabledItDoesNotExist = "Customer could not be disabled. It does not exist.";
    public const string CustomerCouldNotBeEnabledNameIsNotProvided = "Customer could not be enabled. Name is not provided.";
    public const string CustomerCouldNotBeEnabledItDoesNotExist = "Customer could not be enabled. It does not exist.";
    public const string CustomerCouldNotBeUpdatedNameIsNotProvided = "Customer could not be updated. Name is not provided.";
    public const string CustomerCouldNotBeUpdatedItDoesNotExist = "Customer could not be updated. It does not exist.";

    /// <summary>
    /// The text says the user was created but no external ID was given, so it fits a point after
    /// creation has completed. The next text makes the same report for customers.
    /// </summary>
    public const string UserExternalIdMustBeProvided = "User created but external Id was not provided.";

    public const string CustomerExternalIdIsNotProvided = "Customer created but external Id was not provided.";

    #region Customer EA

    /// <summary>
    /// The first two contact texts take no argument; CouldNotRetrieveContact has a {0} for the user
    /// ID.
    /// </summary>
    public const string CouldNotCreateContact = "Could not create a Contact in xDB for the Commerce User";
    public const string CouldNotUpdateContact = "Could not retrieve Contact from xDB to update for Commerce User";
    public const string CouldNotRetrieveContact = "Could not retrieve Contact from xDB for user id {0}";

    #endregion Customer EA

    #region SynchronizeOfflineOrders

    /// <summary>
    /// A single text with no placeholder covers preview, edit and explorer modes together.
    /// </summary>
    public const string CancelIfPreviewEditorOrExplorerMode = "The synchronize offline orders pipeline cannot be used while in preview, edit or explorer mode";

    #endregion SynchronizeOfflineOrders

    #region Reorder

    /// <summary>
    /// The reorder texts below separate failures by stage: the order or cart missing from the
    /// context, requested items not found, then the party and shipping steps.
    /// </summary>
    public const string OrderNotFoundInReorderContext = "The reorder operation could not be performed because the specified order does not exist in the pipeline context.";

    public const string CartNotFoundInReorderContext =
      "The reorder operation could not be performed because the target cart does not exist in the pipeline context.";

    public const string RequestedReorderItemsNotFound = "None of the requested items to reorder could be located in the specified order.";

    /// <summary>
    /// {0} is the order ID and {1} the order line ID, both in single quotes. The text says only
    /// that one line is skipped.
    /// </summary>
    public const string RequestedReorderLineNotFound =
      "The specified order with ID '{0}' does not contain an order line with ID '{1}'.  This item will not be reordered.";

    /// <summary>
    /// This text and the next both name the OrderLineIdToCartLineIdMap context property and take no
    /// argument.
    /// </summary>
    public const string CannotAddShippingInfoMissingLineIds =
      "Shipping information could not be added to the customer cart as part of the reorder request because the external commerce system did not a value for the OrderLineIdToCartLineIdMap reorder context property.";

    public const string CannotAddShippingInfoMissingPartyMap =
      "Shipping information could not be added to the customer cart as part of the reorder request because the commerce system did not populate a value for the OrderLineIdToCartLineIdMap reorder context property.";

    public const string FailedToAddReorderedItemPartiesToCart =
      "No reordered item parties could be added to the customer cart.  Shipping information will not be added to the reordered items in the customer's cart.";

    /// <summary>
    /// {0} is the party ID and {1} the cart ID, both in single quotes.
    /// </summary>
    public const string FailedToAddPartyFromReorderRequest = "Failed to add the party with ID '{0}' to the customer cart with ID '{1}'.";

    /// <summary>
    /// {0} is a single slot, so a list of cart line IDs must first be joined into one string, for
    /// example with string.Join(", ", ids).
    /// </summary>
    public const string FailedToAddShippingInfoForCartReorderItems =
      "Failed to add shipping information for the cart line items with the following IDs because the associated party was not added to the cart:  {0}";

    /// <summary>
    /// The text sends the reader to the system messages in the response for details and has no
    /// placeholder.
    /// </summary>
    public const string FailedToAddShippingInfoToCartForReorder =
      "The shipping information for the reordered items could not be added to the customer cart.  See the system messages in the response for more information.";

    #endregion
  }
}
