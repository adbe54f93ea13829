// Stand-in for the content-management host's list of an item's children, also found by name.
namespace Sitecore.Collections
{
  using System;
  using System.Collections.Generic;
  using System.Linq;
  using Sitecore.Data.Items;

  public class ChildList : List<Item>
  {
    public Item this[string name]
    {
      get { return this.FirstOrDefault(child => string.Equals(child.Name, name, StringComparison.OrdinalIgnoreCase)); }
    }
  }
}
