using System;

namespace Sitecore.Commerce.Entities.Customers
{
  /// <summary>
  /// The user party types.
  /// </summary>
  [Serializable]
  public static class CustomerPartyTypes
  {
    /// <summary>
    /// The buyer party type.
    /// </summary>
    public const int BuyerParty = 1;

    /// <summary>
    /// The accounting party type.
    /// </summary>
    public const int AccountingParty = 2;
  }
}
