/*
 * Lists delivery kinds (ship to address, pickup from store, electronic delivery, deliver items
 * individually, or none) as an EnumType with values 0 to 4. Each static member builds a new
 * instance per read. Implicit conversions turn an instance into its int, with null giving 0, and
 * an int into an instance with an empty name. Equality and hashing come from the base class.
 */
namespace Sitecore.Commerce.CustomModels.Models
{
  using System;
  using System.Diagnostics;
  using System.Diagnostics.CodeAnalysis;
  using Sitecore.XConnect.Schema;

  [Serializable]
  [DebuggerDisplay("Name = {Name}, Value = {Value}")]
  [DoNotIndex]
  public class ShippingOptionType : EnumType<ShippingOptionType>
  {
    public ShippingOptionType()
    {
    }

    public ShippingOptionType(int value, string name) : base(value, name)
    {
    }

    public static ShippingOptionType None => new ShippingOptionType(0, "None");

    public static ShippingOptionType ShipToAddress => new ShippingOptionType(1, "ShipToAddress");

    public static ShippingOptionType PickupFromStore => new ShippingOptionType(2, "PickupFromStore");

    public static ShippingOptionType ElectronicDelivery => new ShippingOptionType(3, "ElectronicDelivery");

    public static ShippingOptionType DeliverItemsIndividually => new ShippingOptionType(4, "DeliverItemsIndividually");

    [SuppressMessage("Microsoft.Usage", "CA2225:OperatorOverloadsHaveNamedAlternates")]
    public static implicit operator int(ShippingOptionType value)
    {
      return value == null ? 0 : value.Value;
    }

    [SuppressMessage("Microsoft.Usage", "CA2225:OperatorOverloadsHaveNamedAlternates")]
    public static implicit operator ShippingOptionType(int value)
    {
      // E.g. 2 yields Value 2 with no name rather than PickupFromStore.
      return new ShippingOptionType(value, string.Empty);
    }

    public static bool operator ==(ShippingOptionType first, ShippingOptionType second)
    {
      // Same instance or both null returns true at once; a null first returns false; otherwise the
      // base Equals decides.
      if (object.ReferenceEquals(first, second))
      {
        return true;
      }

      return !object.ReferenceEquals(first, null) && first.Equals(second);
    }

    public static bool operator !=(ShippingOptionType first, ShippingOptionType second)
    {
      return !(first == second);
    }

    public override int GetHashCode()
    {
      return base.GetHashCode();
    }

    public override bool Equals(object obj)
    {
      return base.Equals(obj);
    }
  }
}
