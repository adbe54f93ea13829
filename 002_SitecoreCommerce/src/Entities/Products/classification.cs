/*
 * Describes one classification inside a classification group: name, description, a parent id kept
 * as an external string, and an optional GlobalSpecifications object with specification
 * definitions. RemoveAllProperties reaches that object after the inherited cleanup.
 */
namespace Sitecore.Commerce.Entities.Products
{
  using System;

  /// <summary>
  /// Defines a classification.
  /// </summary>
  [Serializable]
  public class Classification : ProductEntity
  {
    /// <summary>
    /// Gets or sets the external parent identifier.
    /// </summary>
    /// <value>
    /// The external parent identifier.
    /// </value>
    public virtual string ExternalParentId { get; set; }

    /// <summary>
    /// Gets or sets the name.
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
    /// Gets or sets the classification specifications.
    /// </summary>
    /// <value>
    /// The classification specifications.
    /// </value>
    public virtual GlobalSpecifications Specifications { get; set; }

    /// <summary>
    /// The remove all properties.
    /// </summary>
    public override void RemoveAllProperties()
    {
      base.RemoveAllProperties();

      // Specifications has no default and may still be null; it goes to the static single-entity
      // helper, not the collection helper.
      RemoveAllPropertiesFromEntity(this.Specifications);
    }
  }
}
