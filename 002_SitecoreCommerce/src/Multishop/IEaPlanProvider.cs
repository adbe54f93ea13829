using Sitecore.Data;

namespace Sitecore.Commerce.Multishop
{
  /// <summary>
  /// The engagement plan provider.
  /// </summary>
  public interface IEaPlanProvider
  {
    /// <summary>
    /// Gets the Engagement plan id for the given shop name.
    /// </summary>
    /// <param name="shopName">Name of the shop.</param>
    /// <returns>Engage plan ids with "Started" and "Finished" states.</returns>
    System.Tuple<ID, ID> GetEaPlanId(string shopName);

    /// <summary>
    /// Gets the engagement plan id for the specified shop using the name of the engagement plan and the name of the particular state to resolve.
    /// </summary>
    /// <param name="shopName">The shop name.</param>
    /// <param name="engagementPlanName">The name of the engagement/campaign plan which contains the state to resolve.</param>
    /// <param name="stateName">The state name to resolve.</param>
    /// <returns>The <see cref="ID"/> of the item associated with the state of the engagement plan.</returns>
    System.Tuple<ID, ID> GetEaPlanId(string shopName, string engagementPlanName, string stateName);

    /// <summary>
    /// Returns the shop name from the engagement automation plan name.
    /// </summary>
    /// <param name="engagementName">Name of the engagement automation item/plan</param>
    /// <returns>The shop name</returns>
    string GetShopNameFromEaPlanName(string engagementName);
  }
}
