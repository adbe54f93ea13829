/*
 * One sensitive string kept in the contact's GDPR string list, found again by its Id.
 */
namespace Sitecore.Commerce.CustomModels.Facets.GDPR
{
  using System;
  using Sitecore.XConnect.Schema;

  [Serializable]
  [DoNotIndex]
  public class GDPRString
  {
    public Guid Id { get; set; }

    public string Value { get; set; }
  }
}
