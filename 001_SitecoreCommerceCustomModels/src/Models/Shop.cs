/*
 * Entity holding only a shop's name.
 */
namespace Sitecore.Commerce.CustomModels.Models
{
  using System;
  using Sitecore.XConnect.Schema;

  [Serializable]
  [DoNotIndex]
  public class Shop : Entity
  {
    public string Name { get; set; }
  }
}
