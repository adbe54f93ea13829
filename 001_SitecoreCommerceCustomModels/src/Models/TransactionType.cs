/*
 * Defines a fixed set of payment transaction kinds as an EnumType holding an int and a name. It
 * has implicit conversions to and from int, and its equality defers to the base class. Each static
 * member builds a new instance on every read, so compare them with == or Equals, never by
 * reference.
 */
namespace Sitecore.Commerce.CustomModels.Models
{
  using System.Diagnostics.CodeAnalysis;
  using Sitecore.XConnect.Schema;

  [DoNotIndex]
  public class TransactionType : EnumType<TransactionType>
  {
    public TransactionType()
    {
    }

    public TransactionType(int value, string name) : base(value, name)
    {
    }

    /// <summary>
    /// Value 0 is also what the int conversion returns for a null reference.
    /// </summary>
    public static TransactionType None => new TransactionType(0, "None");

    public static TransactionType Authorize => new TransactionType(1, "Authorize");

    public static TransactionType Reauthorize => new TransactionType(2, "Reauthorize");

    public static TransactionType Capture => new TransactionType(3, "Capture");

    public static TransactionType ImmediateCapture => new TransactionType(4, "ImmediateCapture");

    public static TransactionType Void => new TransactionType(5, "Void");

    public static TransactionType Reversal => new TransactionType(6, "Reversal");

    public static TransactionType Refund => new TransactionType(7, "Refund");

    [SuppressMessage("Microsoft.Usage", "CA2225:OperatorOverloadsHaveNamedAlternates")]
    public static implicit operator int(TransactionType value)
    {
      return value == null ? 0 : value.Value;
    }

    [SuppressMessage("Microsoft.Usage", "CA2225:OperatorOverloadsHaveNamedAlternates")]
    public static implicit operator TransactionType(int value)
    {
      // The name is left empty, so the result carries only the number; e.g. converting 3 gives
      // Value 3 with no name.
      return new TransactionType(value, string.Empty);
    }

    public static bool operator ==(TransactionType first, TransactionType second)
    {
      // True for the same instance, or when both sides are null; otherwise false when only the
      // first operand is null, else the first operand's Equals decides.
      if (ReferenceEquals(first, second))
      {
        return true;
      }

      return !ReferenceEquals(first, null) && first.Equals(second);
    }

    public static bool operator !=(TransactionType first, TransactionType second)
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
