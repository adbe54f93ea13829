/*
 * Provides a content-editor command that synchronizes the products returned by a content-editor
 * search with the external system. GetProcessParameters runs the search from the command's "url"
 * parameter against the commerce products master index, under the selected root item. It keeps
 * results whose template is the product template and collects each item's ExternalID field, then
 * pairs those IDs with the culture name from the base command. StartProcess turns that pair into a
 * product-list request synchronized in both directions.
 */
namespace Sitecore.Commerce.Commands.Products
{
  using System.Linq;
  using global::Sitecore.ContentSearch;
  using global::Sitecore.ContentSearch.SearchTypes;
  using global::Sitecore.Data.Items;
  using global::Sitecore.Globalization;
  using global::Sitecore.Shell.Applications.Dialogs.ProgressBoxes;
  using global::Sitecore.Shell.Framework.Commands;
  using Sitecore.ContentSearch.Linq;
  using Sitecore.Commerce.Categories;
  using Sitecore.Commerce.Services.Products;
  using Sitecore.ContentSearch.Security;
  using Direction = global::Sitecore.Commerce.Products.Direction;

  /// <summary>
  /// Defines the SynchronizeProductList command.
  /// </summary>
  [System.Serializable]
  public class SynchronizeProductList : ProductSynchronizationCommand
  {
    public SynchronizeProductList()
    {
      CommandName = Translate.Text("Synchronize list of products");
      CommandMessage = Translate.Text("Synchronizing list of selected products from external system");
    }

    /// <summary>
    /// Gets the process parameters.
    /// </summary>
    /// <param name="context">The command context.</param>
    /// <returns>
    /// Process parameters.
    /// </returns>
    protected override object[] GetProcessParameters(CommandContext context)
    {
      // The first selected item becomes the root that the search query is limited to.
      Item rootItem = context.Items[0];
      // Double quotes are removed before the search query is extracted from the url parameter.
      var urlString = context.Parameters["url"].Replace("\"", string.Empty);

      const string MasterIndexName = "commerce_products_master_index";
      // The search context is disposed when this block ends, so the query has to be evaluated
      // inside it; ToArray below does that.
      using (IProviderSearchContext searchContext = ContentSearchManager.GetIndex(MasterIndexName).CreateSearchContext(SearchSecurityOptions.Default))
      {
        var searchStringModels = Sitecore.ContentSearch.Utilities.SearchStringModel.ExtractSearchQuery(urlString);
        // Search results hold the template ID as a string, so the product template is compared in
        // its short-ID string form, ignoring case.
        var templateShortId = Templates.ProductTemplateId.ToShortID().ToString();
        // The sequence is lazy. Each matching result is loaded as an item with GetItem, and its
        // ExternalID field value is used as the product ID.
        var selectedProductIdsSelection = (from searchItem in GetSearchResultItems(searchContext, searchStringModels, rootItem).Where(searchItem => searchItem.TemplateId.Equals(templateShortId, System.StringComparison.InvariantCultureIgnoreCase)) select searchItem.GetItem()).AsEnumerable().Select(item => item.Fields["ExternalID"].Value);
        var selectedProductIds = selectedProductIdsSelection.ToArray();

        var parameters = base.GetProcessParameters(context);
        // The first element of the base parameters is read as the culture name.
        var cultureName = (string)parameters[0];

        // The order of the pair is fixed: IDs first, then culture. StartProcess reads them in that
        // order.
        return new object[] { selectedProductIds, cultureName };
      }
    }

    /// <summary>
    /// Starts the synchronization process.
    /// </summary>
    /// <param name="parameters">The parameters.</param>
    protected override void StartProcess(object[] parameters)
    {
      // The string array arrives as object because arrays are covariant in C#, so the cast to
      // object[] succeeds. Cast<string> then restores the element type for the request.
      var request = new SynchronizeProductListRequest(((object[])parameters[0]).Cast<string>()) { Language = (string)parameters[1], Direction = Direction.Both };
      this.ProductSynchronizationProvider.SynchronizeProductList(request);
    }

    /// <summary>
    /// Gets a query object for selections in this relationship.
    /// </summary>
    /// <returns>
    /// The query object.
    /// </returns>
    protected virtual IQueryable<SitecoreUISearchResultItem> GetSearchResultItems(IProviderSearchContext searchContext, System.Collections.Generic.IEnumerable<Sitecore.ContentSearch.Utilities.SearchStringModel> searchStringModels, Item root)
    {
      // The typed null picks the CreateQuery overload that takes execution contexts and passes
      // none.
      return Sitecore.ContentSearch.Utilities.LinqHelper.CreateQuery<SitecoreUISearchResultItem>(
        searchContext,
        searchStringModels,
        root,
        (System.Collections.Generic.IEnumerable<Sitecore.ContentSearch.Linq.Common.IExecutionContext>)null);
    }
  }
}
