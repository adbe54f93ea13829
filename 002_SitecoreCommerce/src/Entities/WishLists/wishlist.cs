/*
 * Holds a customer's wish list for a shop with its lines, plus user and customer ids in two forms:
 * raw strings and Guid references returned by a GDPR utility. MoveSensitiveDataToContactFacet
 * trades each non-blank raw id for such a Guid and blanks the string, while RemoveSensitiveData
 * blanks both strings and keeps the Guids.
 */
namespace Sitecore.Commerce.Entities.WishLists
{
  using System;
  using System.Collections.Generic;
  using System.Diagnostics.CodeAnalysis;
  using Sitecore.Commerce.Utils;

  /// <summary>
  /// Defines a wish list
  /// </summary>
  [Serializable]
  public class WishList : MappedEntity
  {
    /// <summary>
    /// Starts empty and the Lines setter refuses null, so Lines never returns null.
    /// </summary>
    private List<WishListLine> _lines = new List<WishListLine>();


    /// <summary>
    /// Gets or sets the shop name.
    /// </summary>
    /// <value>
    /// The shop name.
    /// </value>
    public string ShopName { get; set; }

    /// <summary>
    /// Gets or sets the wish list name.
    /// </summary>
    /// <value>
    /// The name.
    /// </value>
    public string Name { get; set; }

    /// <summary>
    /// Gets or sets the customer id.
    /// </summary>
    /// <value>
    /// The customer id.
    /// </value>
    public string CustomerId { get; set; }

    /// <summary>
    /// Gets or sets the customer id facet identifier.
    /// </summary>
    /// <value>
    /// The customer id facet identifier.
    /// </value>
    public Guid CustomerIdFacet { get; set; }

    /// <summary>
    /// Gets or sets the user id.
    /// </summary>
    /// <value>
    /// The user id.
    /// </value>
    public string UserId { get; set; }

    /// <summary>
    /// Gets or sets the user id facet identifier.
    /// </summary>
    /// <value>
    /// The user id facet identifier.
    /// </value>
    public Guid UserIdFacet { get; set; }

    /// <summary>
    /// Gets or sets a value indicating whether this instance is favorite.
    /// </summary>
    /// <value>
    /// <c>true</c> if this instance is favorite; otherwise, <c>false</c>.
    /// </value>
    public bool IsFavorite { get; set; }

    /// <summary>
    /// Gets or sets the lines.
    /// </summary>
    /// <value>
    /// The lines.
    /// </value>
    [SuppressMessage("Microsoft.Usage", "CA2227:CollectionPropertiesShouldBeReadOnly")]
    public List<WishListLine> Lines
    {
      get
      {
        return this._lines;
      }
      set
      {
        Diagnostics.Assert.ArgumentNotNull(value, nameof(value));
        this._lines = value;
      }
    }

    /// <summary>
    /// Removes all properties.
    /// </summary>
    public override void RemoveAllProperties()
    {
      base.RemoveAllProperties();
      // The inherited cleanup runs before the line list goes to the collection helper.
      this.RemoveCollectionProperties(this.Lines);
    }

    /// <summary>
    /// Moves the sensitive data to the contact facet.
    /// </summary>
    /// <param name="gdprUtility">The GDPR utility.</param>
    public virtual void MoveSensitiveDataToContactFacet(GDPRUtility gdprUtility)
    {
      // Null, empty and whitespace-only ids are skipped, so an id of "  " stays as it is and
      // UserIdFacet keeps whatever value it held before.
      if (!string.IsNullOrWhiteSpace(UserId))
      {
        UserIdFacet = gdprUtility.AddGDPRString(UserId);
        // Blanked only after AddGDPRString returns, so if that call throws the raw id is still in
        // place; a repeat call then finds the blank string and adds nothing again. Example: UserId
        // "u1" leaves UserIdFacet holding the returned Guid and UserId as "".
        UserId = string.Empty;
      }
      // Handled the same way as the user id and independently of it, so either id may be moved
      // while the other is left as it was.
      if (!string.IsNullOrWhiteSpace(CustomerId))
      {
        CustomerIdFacet = gdprUtility.AddGDPRString(CustomerId);
        CustomerId = string.Empty;
      }
    }

    /// <summary>
    /// Removes the sensitive data.
    /// </summary>
    public virtual void RemoveSensitiveData()
    {
      // Only the raw strings are cleared; UserIdFacet and CustomerIdFacet keep their Guids, and
      // null ids become empty strings.
      UserId = string.Empty;
      CustomerId = string.Empty;
    }
  }
}
