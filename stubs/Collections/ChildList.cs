// Stand-in for the content-management host's list of an item's children.
namespace Sitecore.Collections
{
  using System.Collections.Generic;
  using Sitecore.Data.Items;

  public class ChildList : List<Item>
  {
  }
}
