/*
 * Models the shipping option kinds as an EnumType with an int value and a name: None 0,
 * ShipToAddress 1, PickupFromStore 2, ElectronicDelivery 3 and DeliverItemsIndividually 4. Each
 * named property builds a fresh instance on every read, so two reads are never the same object and
 * comparison has to go through the == operator or Equals, both of which end in the base class.
 * Implicit conversions to and from int let the type stand in for a plain number.
 */
namespace Sitecore.Commerce.Entities.Shipping
{
  using System;
  using System.Diagnostics;
  using System.Diagnostics.CodeAnalysis;

  /// <summary>
  /// Defines the shipping option type
  /// </summary>
  [Serializable]
  [DebuggerDisplay("Name = {Name}, Value = {Value}")]
  public class ShippingOptionType : EnumType<ShippingOptionType>
  {
    /// <summary>
    /// Initializes a new instance of the <see cref="ShippingOptionType"/> class.
    /// </summary>
    public ShippingOptionType()
    {
    }

    /// <summary>
    /// Initializes a new instance of the <see cref="ShippingOptionType"/> class.
    /// </summary>
    /// <param name="value">The value.</param>
    /// <param name="name">The name.</param>
    public ShippingOptionType(int value, string name) : base(value, name)
    {
    } 

    /// <summary>
    /// Gets None.
    /// </summary>
    /// <value>
    /// None.
    /// </value>
    public static ShippingOptionType None
    {
      get
      {
        // A new object on each read, so a reference comparison of two reads is false and callers
        // must use == or Equals.
        return new ShippingOptionType(0, "None");
      }
    }

    /// <summary>
    /// Gets ShipToAddress.
    /// </summary>
    /// <value>
    /// ShipToAddress.
    /// </value>
    public static ShippingOptionType ShipToAddress
    {
      get
      {
        return new ShippingOptionType(1, "ShipToAddress");
      }
    }

    /// <summary>
    /// Gets PickUp.
    /// </summary>
    /// <value>
    /// PickUp.
    /// </value>
    public static ShippingOptionType PickupFromStore
    {
      get
      {
        return new ShippingOptionType(2, "PickupFromStore");
      }
    }

    /// <summary>
    /// Gets ElectronicDelivery.
    /// </summary>
    /// <value>
    /// ElectronicDelivery.
    /// </value>
    public static ShippingOptionType ElectronicDelivery
    {
      get
      {
        return new ShippingOptionType(3, "ElectronicDelivery");
      }
    }

    /// <summary>
    /// Gets DeliverItemsIndividually.
    /// </summary>
    /// <value>
    /// DeliverItemsIndividually.
    /// </value>
    public static ShippingOptionType DeliverItemsIndividually
    {
      get
      {
        return new ShippingOptionType(4, "DeliverItemsIndividually");
      }
    }

    /// <summary>
    /// Performs an implicit conversion from <see cref="ShippingOptionType"/> to <see cref="System.Int32"/>.
    /// </summary>
    /// <param name="value">The value.</param>
    /// <returns>
    /// The result of the conversion.
    /// </returns>
    [SuppressMessage("Microsoft.Usage", "CA2225:OperatorOverloadsHaveNamedAlternates")]
    public static implicit operator int(ShippingOptionType value)
    {
      // A null option converts to 0, the same number as None, so after conversion null and None
      // cannot be told apart.
      if (value == null)
      {
        return 0;
      }

      return value.Value;
    }

    /// <summary>
    /// Performs an implicit conversion from <see cref="System.Int32"/> to <see cref="ShippingOptionType"/>.
    /// </summary>
    /// <param name="value">The value.</param>
    /// <returns>
    /// The result of the conversion.
    /// </returns>
    [SuppressMessage("Microsoft.Usage", "CA2225:OperatorOverloadsHaveNamedAlternates")]
    public static implicit operator ShippingOptionType(int value)
    {
      // Any int is accepted without a range check and the name is left empty: 2 gives Value 2 with
      // Name "" rather than "PickupFromStore", and 9 yields an instance with no named counterpart.
      return new ShippingOptionType(value, string.Empty);
    }

    /// <summary>
    /// The equals operator
    /// </summary>
    /// <param name="first">The first.</param>
    /// <param name="second">The second.</param>
    /// <returns>
    /// The result of the operator.
    /// </returns>
    public static bool operator ==(ShippingOptionType first, ShippingOptionType second)
    {
      // Covers the same object and the both-null case; the casts to object keep this line from
      // calling the operator again.
      if ((object)first == (object)second)
      {
        return true;
      }

      // A null left side with a non-null right side is unequal; a non-null left side with a null
      // right side is left to Equals.
      if ((object)first == null)
      {
        return false;
      }

      // Delegates to the Equals override below, which passes straight to the base class.
      return first.Equals(second);
    }

    /// <summary>
    /// Not equals operator
    /// </summary>
    /// <param name="first">The first.</param>
    /// <param name="second">The second.</param>
    /// <returns>
    /// The result of the operator.
    /// </returns>
    public static bool operator !=(ShippingOptionType first, ShippingOptionType second)
    {
      // Defined through == so the two operators cannot disagree.
      return !(first == second);
    }

    /// <summary>
    /// Gets the hash code.
    /// </summary>
    /// <returns>
    /// The hash code.
    /// </returns>
    public override int GetHashCode()
    {
      // Sits alongside the == overload and only defers to the base class, so hashing and equality
      // are both decided there.
      return base.GetHashCode();
    }
    
    /// <summary>
    /// Determines whether [is equal to] [the specified object].
    /// </summary>
    /// <param name="obj"> The object.</param>
    /// <returns>
    ///   <c>true</c> if [is equal to] [the specified object]; otherwise, <c>false</c>.
    /// </returns>
    public override bool Equals(object obj)
    {
      // No type check is added here; whatever the base accepts as equal, == accepts too.
      return base.Equals(obj);
    }
  }
}
