/*
 * Resolves storefront settings per site. Current builds the context object from the
 * /sitecore/connectStorefrontContext configuration node on every access. StorefrontConfiguration
 * looks up the settings item named after the current site in the context database. Both members
 * assert rather than return null.
 */
namespace Sitecore.Commerce.Multishop
{
  using System.Globalization;
  using Configuration;
  using Sitecore.Data.Items;
  using Sitecore.Diagnostics;

  /// <summary>
  /// Defines a Sitecore Commerce Connect Storefront context.
  /// </summary>
  public class ConnectStorefrontContext : IConnectStorefrontContext
  {
    /// <summary>
    /// Gets the connect storefront context from the Sitecore config.
    /// </summary>
    public static IConnectStorefrontContext Current
    {
      get
      {
        // A new instance is created on every read. The as-cast gives null for a type that does not
        // implement the interface, and the assertion then fails with this message.
        var result = Factory.CreateObject("/sitecore/connectStorefrontContext", true) as IConnectStorefrontContext;
        Assert.IsNotNull(result, "Connect storefront context must inherit from IConnectStorefrontContext.");
        return result;
      }
    }

    /// <summary>
    /// Gets the <see cref="Item"/> associated with the storefront.
    /// </summary>
    /// <value>
    /// A Sitecore item set into the <see cref="StorefrontConfiguration"/>.
    /// </value>
    public virtual Item StorefrontConfiguration
    {
      get
      {
        // Create the path, associated with the current site name, to the subitem containing the
        // storefront settings in the Commerce Control Panel.
        var rootPath = string.Format(CultureInfo.InvariantCulture, "/sitecore/Commerce/Commerce Control Panel/Storefront Settings/Storefronts/{0}", Sitecore.Context.Site.Name);

        // Get the subitem containing the settings.
        var item = Sitecore.Context.Database.GetItem(rootPath);
        // For a site named "shop", the path ends in "Storefronts/shop"; a missing item fails the
        // assertion with the full path in the message.
        Assert.IsNotNull(item, string.Format(CultureInfo.InvariantCulture, "The Storefront Configuration must be defined.  Path={0}", rootPath));

        return item;
      }
    }
  }
}
