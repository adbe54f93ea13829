// Stand-in for the content-management host's item manager: creates an item of a template with a
// given ID under a parent item of the in-memory database.
namespace Sitecore.Data.Managers
{
  using Sitecore.Data.Items;
  using Sitecore.SecurityModel;

  public static class ItemManager
  {
    public static Item CreateItem(string itemName, Item destination, ID templateId, ID newId, SecurityCheck securityCheck)
    {
      return destination.Database.AddItem(itemName, destination, newId, templateId);
    }
  }
}
