/*
 * Entity adding a virtual ExternalId string that subclasses may override.
 */
namespace Sitecore.Commerce.CustomModels.Models
{
  using System;
  using Sitecore.XConnect.Schema;

  [Serializable]
  [DoNotIndex]
  public abstract class MappedEntity : Entity
  {
    public virtual string ExternalId { get; set; }
  }
}
