/*
 * Describes a product maker: name, description, web address, a product page path without host, and
 * the product types it makes. RemoveAllProperties extends the inherited cleanup so the product
 * type list is also handed on.
 */
namespace Sitecore.Commerce.Entities.Products
{
  using System;
  using System.Collections.Generic;
  using System.Diagnostics.CodeAnalysis;

  /// <summary>
  /// Defines a manufacturer.
  /// </summary>
  [Serializable]
  public class Manufacturer : ProductEntity
  {
    /// <summary>
    /// The product types.
    /// </summary>
    private List<ProductType> productTypes = new List<ProductType>();

    /// <summary>
    /// Gets or sets the name of the manufacturer.
    /// </summary>
    /// <value>
    /// The name.
    /// </value>
    public virtual string Name { get; set; }

    /// <summary>
    /// Gets or sets the description.
    /// </summary>
    /// <value>
    /// The description.
    /// </value>
    public virtual string Description { get; set; }

    /// <summary>
    /// Gets or sets the web site URL.
    /// </summary>
    /// <value>
    /// The web site URL.
    /// </value>
    public virtual string WebSiteUrl { get; set; }

    /// <summary>
    /// Gets or sets an URL without host to the manufacturers product detail page.
    /// </summary>
    [SuppressMessage("Microsoft.Design", "CA1056:UriPropertiesShouldNotBeStrings", Justification = "By design.")]
    public virtual string ProductUrlMacro { get; set; }

    /// <summary>
    /// Gets or sets the product types.
    /// </summary>
    /// <value>
    /// The product types.
    /// </value>
    [SuppressMessage("Microsoft.Usage", "CA2227:CollectionPropertiesShouldBeReadOnly", Justification = "Setter is required for desired functionality and serialization into xDB.")]
    public virtual List<ProductType> ProductTypes 
    {
      get
      {
        return this.productTypes;
      }

      set
      {
        // ProductTypes starts as an empty list and null is refused here, so the getter always
        // returns a list; the caller's list is stored by reference, so later changes to it show
        // through here.
        Sitecore.Diagnostics.Assert.ArgumentNotNull(value, nameof(value));
        this.productTypes = value;
      }
    }

    /// <summary>
    /// The remove all properties.
    /// </summary>
    public override void RemoveAllProperties()
    {
      base.RemoveAllProperties();

      // Runs after the inherited cleanup of this object, then passes the product type list to the
      // inherited collection helper; the list is never null at this point, though it may be empty.
      this.RemoveCollectionProperties(this.ProductTypes);
    }
  }
}
