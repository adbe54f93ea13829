/*
 * Lists comparison operators for price conditions as an EnumType with values 1 to 6, each name
 * kept as a public constant. Every static member returns a new instance per read. Equality and
 * hashing come from the base class, and implicit int conversions let an operator be stored as a
 * plain number and rebuilt from it.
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
  public class PriceConditionOperator : EnumType<PriceConditionOperator>
  {
    /// <summary>
    /// The static members below take their names from these constants, so renaming one changes the
    /// Name every new instance carries.
    /// </summary>
    public const string LessThanName = "LessThan";

    public const string LessThanEqualName = "LessThanEqual";

    public const string EqualName = "Equal";

    public const string GreaterThanEqualName = "GreaterThanEqual";

    public const string GreaterThanName = "GreaterThan";

    public const string BetweenName = "Between";

    public PriceConditionOperator()
    {
    }

    public PriceConditionOperator(int value, string name) : base(value, name)
    {
    }

    /// <summary>
    /// Numbering starts at 1; no member uses 0, which is what the int conversion returns for null.
    /// </summary>
    public static PriceConditionOperator LessThan => new PriceConditionOperator(1, LessThanName);

    public static PriceConditionOperator LessThanEqual => new PriceConditionOperator(2, LessThanEqualName);

    public static PriceConditionOperator Equal => new PriceConditionOperator(3, EqualName);

    public static PriceConditionOperator GreaterThanEqual => new PriceConditionOperator(4, GreaterThanEqualName);

    public static PriceConditionOperator GreaterThan => new PriceConditionOperator(5, GreaterThanName);

    public static PriceConditionOperator Between => new PriceConditionOperator(6, BetweenName);

    [SuppressMessage("Microsoft.Usage", "CA2225:OperatorOverloadsHaveNamedAlternates")]
    public static implicit operator int (PriceConditionOperator value)
    {
      return value == null ? 0 : value.Value;
    }

    [SuppressMessage("Microsoft.Usage", "CA2225:OperatorOverloadsHaveNamedAlternates")]
    public static implicit operator PriceConditionOperator(int value)
    {
      // Builds an instance with an empty name; e.g. 6 gives Value 6 but not the name Between.
      return new PriceConditionOperator(value, string.Empty);
    }

    public static bool operator ==(PriceConditionOperator first, PriceConditionOperator second)
    {
      // True for the same instance or when both sides are null; otherwise the base Equals decides.
      if (ReferenceEquals(first, second))
      {
        return true;
      }

      return !ReferenceEquals(first, null) && first.Equals(second);
    }

    public static bool operator !=(PriceConditionOperator first, PriceConditionOperator second)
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
