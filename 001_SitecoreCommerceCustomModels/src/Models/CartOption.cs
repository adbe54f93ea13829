/*
 * Entity for one option on a cart line: identifier, value and description.
 */
namespace Sitecore.Commerce.CustomModels.Models
{
  using System;
  using Sitecore.XConnect.Schema;

  [Serializable]
  [DoNotIndex]
  public class CartOption : Entity
  {
    public string Description { get; set; }

    public string OptionId { get; set; }

    public string Value { get; set; }
  }
}
