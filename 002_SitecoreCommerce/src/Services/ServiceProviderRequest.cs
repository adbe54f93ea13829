/*
 * Base for every service request, carrying the culture, shop, authentication token, currency and
 * two property bags. Shop is either set directly or resolved by name through the configured shop
 * provider in SetShopName, and GetShopName reads it back. ServiceProvider.RunPipeline fills in any
 * shop, token or currency still unset, so a request may leave them empty.
 */
namespace Sitecore.Commerce.Services
{
  using Sitecore.Commerce.Entities;
  using Sitecore.Commerce.Providers;
  using Sitecore.Diagnostics;

  /// <summary>
  /// The service provider request.
  /// </summary>
  public class ServiceProviderRequest
  {
    /// <summary>
    /// Created lazily by the Properties getter.
    /// </summary>
    private PropertyCollection _properties;

    private ServiceProviderRequestContext _requestContext;

    /// <summary>
    /// Initializes a new instance of the <see cref="ServiceProviderRequest" /> class.
    /// </summary>
    public ServiceProviderRequest()
    {
      // Defaults to the name of the current Sitecore context language at construction time.
      this.SelectedUICulture = Context.Language.Name;
    }

    /// <summary>
    /// Initializes a new instance of the <see cref="ServiceProviderRequest" /> class.
    /// </summary>
    /// <param name="selectedUICulture">The selected UI culture.
    /// </param>
    public ServiceProviderRequest(string selectedUICulture)
    {
      // Null or empty culture names are rejected here, unlike the default constructor, which takes
      // whatever the context language gives.
      Assert.ArgumentNotNullOrEmpty(selectedUICulture, "selectedUICulture");

      this.SelectedUICulture = selectedUICulture;
    }

    /// <summary>
    /// Gets the properties collection.
    /// </summary>
    public PropertyCollection Properties
    {
      get
      {
        // Created on first read, so callers never see null unless null was assigned; the next read
        // after that builds a fresh empty collection.
        return this._properties ?? (this._properties = new PropertyCollection());
      }

      set
      {
        this._properties = value;
      }
    }
    
    /// <summary>
    /// Gets or sets the selected UI culture.
    /// </summary>
    public string SelectedUICulture { get; set; }

    /// <summary>
    /// Gets or sets the shop name for the request.
    /// </summary>
    /// <value>
    /// The name of the shop.
    /// </value>
    public Shop Shop { get; set; }

    /// <summary>
    /// Gets or sets the authentication token.
    /// </summary>
    public AuthenticationToken AuthenticationToken { get; set; }

    /// <summary>
    /// Gets or sets the currency code for the request.
    /// </summary>
    public string CurrencyCode { get; set; }

    /// <summary>
    /// Gets or sets the request context.
    /// </summary>
    public ServiceProviderRequestContext RequestContext
    {
      get
      {
        // Same lazy pattern as Properties: a null backing field is replaced with a new context on
        // read.
        return this._requestContext ?? (this._requestContext = new ServiceProviderRequestContext());
      }

      set
      {
        this._requestContext = value;
      }
    }

    /// <summary>
    /// Sets the name of the shop.
    /// </summary>
    /// <param name="shopName">Name of the shop.</param>
    public void SetShopName(string shopName)
    {
      // Resolves the name through the configured shop provider; the true argument makes a missing
      // configuration entry throw instead of returning null.
      var shopProvider = Sitecore.Configuration.Factory.CreateObject("shopProvider", true) as IShopProvider;
      this.Shop = shopProvider.GetShop(shopName);
    }

    /// <summary>
    /// Gets the name of the shop.
    /// </summary>
    public string GetShopName()
    {
      // Returns null while no shop is set, rather than throwing.
      return this.Shop == null ? null : this.Shop.Name;
    }
  }
}
