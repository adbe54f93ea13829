/*
 * Names a kind of product relation and holds its Relation entries; RemoveAllProperties extends the
 * inherited cleanup to that list.
 */
namespace Sitecore.Commerce.Entities.Products
{
  using System;
  using System.Collections.Generic;
  using System.Diagnostics.CodeAnalysis;

  /// <summary>
  /// Defines a relation type.
  /// </summary>
  [Serializable]
  public class RelationType : ProductEntity
  {
    /// <summary>
    /// The relations.
    /// </summary>
    private List<Relation> relations = new List<Relation>();

    /// <summary>
    /// Gets or sets the name.
    /// </summary>
    /// <value>
    /// The name.
    /// </value>
    public virtual string Name { get; set; }

    /// <summary>
    /// Gets or sets the relations.
    /// </summary>
    /// <value>
    /// The relations.
    /// </value>
    [SuppressMessage("Microsoft.Usage", "CA2227:CollectionPropertiesShouldBeReadOnly", Justification = "Setter is required for desired functionality and serialization into xDB.")]
    public virtual List<Relation> Relations 
    {
      get
      {
        return this.relations;
      }

      set
      {
        // Relations starts empty and null is refused, so the getter always returns a list; the
        // assigned list is stored by reference, not copied.
        Sitecore.Diagnostics.Assert.ArgumentNotNull(value, nameof(value));
        this.relations = value;
      }
    }

    /// <summary>
    /// The remove all properties.
    /// </summary>
    public override void RemoveAllProperties()
    {
      base.RemoveAllProperties();

      // The inherited cleanup runs first, then the Relations list goes to the collection helper;
      // the list is never null here.
      this.RemoveCollectionProperties(this.Relations);
    }
  }
}
