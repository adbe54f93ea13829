/*
 * Tells quantity price conditions from date ones, as an EnumType with values 1 and 2 and names
 * taken from public constants. The implicit int conversions turn null into 0 and rebuild an
 * instance with an empty name from a number. Equality is the base class's, with a reference check
 * first.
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
  public class PriceConditionType : EnumType<PriceConditionType>
  {
    public const string QuantityName = "Quantity";

    public const string DateName = "Date";

    public PriceConditionType()
    {
    }

    public PriceConditionType(int value, string name) : base(value, name)
    {
    }

    /// <summary>
    /// Each read returns a new instance; no named member here has value 0.
    /// </summary>
    public static PriceConditionType Quantity => new PriceConditionType(1, QuantityName);

    public static PriceConditionType Date => new PriceConditionType(2, DateName);

    [SuppressMessage("Microsoft.Usage", "CA2225:OperatorOverloadsHaveNamedAlternates")]
    public static implicit operator int(PriceConditionType value)
    {
      return value == null ? 0 : value.Value;
    }

    [SuppressMessage("Microsoft.Usage", "CA2225:OperatorOverloadsHaveNamedAlternates")]
    public static implicit operator PriceConditionType(int value)
    {
      return new PriceConditionType(value, string.Empty);
    }

    public static bool operator ==(PriceConditionType first, PriceConditionType second)
    {
      // Same instance or both null gives true; otherwise the base Equals decides.
      if (ReferenceEquals(first, second))
      {
        return true;
      }

      return !ReferenceEquals(first, null) && first.Equals(second);
    }

    public static bool operator !=(PriceConditionType first, PriceConditionType second)
    {
      return !(first == second);
    }

    public override bool Equals(object obj)
    {
      return base.Equals(obj);
    }

    public override int GetHashCode()
    {
      return base.GetHashCode();
    }
  }
}
