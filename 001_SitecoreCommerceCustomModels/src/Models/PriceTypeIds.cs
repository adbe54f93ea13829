/*
 * Lists price kinds (base, list, break and campaign) as an EnumType with values 1 to 4, named from
 * public constants. Implicit conversions let a price type travel as an int: null becomes 0, and a
 * number comes back as an instance with an empty name. Equality and hashing are the base class's;
 * == only adds a reference check first.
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
  public class PriceTypeIds : EnumType<PriceTypeIds>
  {
    public const string BasePriceName = "BasePrice";

    public const string ListPriceName = "ListPrice";

    public const string BreakPriceName = "BreakPrice";

    public const string CampaignPriceName = "CampaignPrice";

    public PriceTypeIds()
    {
    }

    public PriceTypeIds(int value, string name) : base(value, name)
    {
    }

    /// <summary>
    /// Each read constructs a new instance, so do not compare these by reference.
    /// </summary>
    public static PriceTypeIds BasePrice => new PriceTypeIds(1, BasePriceName);

    public static PriceTypeIds ListPrice => new PriceTypeIds(2, ListPriceName);

    public static PriceTypeIds BreakPrice => new PriceTypeIds(3, BreakPriceName);

    public static PriceTypeIds CampaignPrice => new PriceTypeIds(4, CampaignPriceName);

    [SuppressMessage("Microsoft.Usage", "CA2225:OperatorOverloadsHaveNamedAlternates")]
    public static implicit operator int(PriceTypeIds value)
    {
      return value == null ? 0 : value.Value;
    }

    [SuppressMessage("Microsoft.Usage", "CA2225:OperatorOverloadsHaveNamedAlternates")]
    public static implicit operator PriceTypeIds(int value)
    {
      // E.g. 4 gives Value 4 and an empty Name rather than CampaignPrice.
      return new PriceTypeIds(value, string.Empty);
    }

    public static bool operator ==(PriceTypeIds first, PriceTypeIds second)
    {
      if (ReferenceEquals(first, second))
      {
        return true;
      }

      return !ReferenceEquals(first, null) && first.Equals(second);
    }

    public static bool operator !=(PriceTypeIds first, PriceTypeIds second)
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
