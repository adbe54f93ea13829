/*
 * The sensitive values of a shop user kept in the contact's GDPR list, found again by its Id.
 */
namespace Sitecore.Commerce.CustomModels.Facets.GDPR
{
  using System;
  using Sitecore.XConnect.Schema;

  [Serializable]
  [DoNotIndex]
  public class GDPRCommerceUser
  {
    public Guid Id { get; set; }

    public string UserName { get; set; }

    public string Email { get; set; }

    public string FirstName { get; set; }

    public string LastName { get; set; }
  }
}
