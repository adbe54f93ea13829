/*
 * Defines one named specification together with its allowed options, each a
 * GlobalSpecificationOption; GlobalSpecifications and ProductVariantSpecifications both keep lists
 * of these.
 */
namespace Sitecore.Commerce.Entities.Products
{
  using System;
  using System.Collections.Generic;
  using System.Diagnostics.CodeAnalysis;

  /// <summary>
  /// Defines a global specification.
  /// </summary>
  [Serializable]
  public class GlobalSpecification : ProductEntity
  {
    /// <summary>
    /// The options.
    /// </summary>
    private List<GlobalSpecificationOption> options = new List<GlobalSpecificationOption>();

    /// <summary>
    /// Gets or sets the name of the global specification.
    /// </summary>
    /// <value>
    /// The name.
    /// </value>
    public virtual string Name { get; set; }

    /// <summary>
    /// Gets or sets the options.
    /// </summary>
    /// <value>
    /// The options.
    /// </value>
    [SuppressMessage("Microsoft.Usage", "CA2227:CollectionPropertiesShouldBeReadOnly", Justification = "Setter is required for desired functionality.")]
    public virtual List<GlobalSpecificationOption> Options 
    {
      get
      {
        return this.options;
      }

      set
      {
        // Options starts empty and null is refused, so readers may iterate without a check; the
        // given list is kept by reference, so later edits by the caller show here.
        Sitecore.Diagnostics.Assert.ArgumentNotNull(value, nameof(value));
        this.options = value;
      }
    }
  }
}
