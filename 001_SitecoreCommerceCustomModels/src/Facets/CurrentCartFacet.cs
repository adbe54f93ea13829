/*
 * Contact facet for the visitor's current cart, registered under ConnectCurrentCartFacet.
 */
namespace Sitecore.Commerce.CustomModels.Facets
{
  using System;
  using Sitecore.XConnect;
  using Sitecore.XConnect.Schema;

  [Serializable]
  [DoNotIndex]
  public class CurrentCartFacet : Facet
  {
  }
}
