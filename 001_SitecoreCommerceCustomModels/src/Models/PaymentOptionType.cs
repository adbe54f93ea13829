/*
 * Lists how a payment is made (card, loyalty card, gift card, federated payment, or none) as an
 * EnumType with values 0 to 4. Static members build a new instance per read. Implicit conversions
 * turn an instance into its int, with null as 0, and an int into an unnamed instance. Equality and
 * hash code come unchanged from the base class, and == checks reference identity first.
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
  public class PaymentOptionType : EnumType<PaymentOptionType>
  {
    public PaymentOptionType()
    {
    }

    public PaymentOptionType(int value, string name) : base(value, name)
    {
    }

    /// <summary>
    /// Shares value 0 with the null case of the int conversion.
    /// </summary>
    public static PaymentOptionType None => new PaymentOptionType(0, "None");

    public static PaymentOptionType PayCard => new PaymentOptionType(1, "PayCard");

    public static PaymentOptionType PayLoyaltyCard => new PaymentOptionType(2, "PayLoyaltyCard");

    public static PaymentOptionType PayGiftCard => new PaymentOptionType(3, "PayGiftCard");

    public static PaymentOptionType PayFederatedPayment => new PaymentOptionType(4, "PayFederatedPayment");

    [SuppressMessage("Microsoft.Usage", "CA2225:OperatorOverloadsHaveNamedAlternates")]
    public static implicit operator int(PaymentOptionType value)
    {
      return value == null ? 0 : value.Value;
    }

    [SuppressMessage("Microsoft.Usage", "CA2225:OperatorOverloadsHaveNamedAlternates")]
    public static implicit operator PaymentOptionType(int value)
    {
      // E.g. 1 yields Value 1 with an empty Name, not PayCard.
      return new PaymentOptionType(value, string.Empty);
    }

    public static bool operator ==(PaymentOptionType first, PaymentOptionType second)
    {
      if (ReferenceEquals(first, second))
      {
        return true;
      }

      return !ReferenceEquals(first, null) && first.Equals(second);
    }

    public static bool operator !=(PaymentOptionType first, PaymentOptionType second)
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
