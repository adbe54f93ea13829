/*
 * Finds and makes the delayed-sync product repository: the item beside the product repository
 * where products synchronized without moving them to the bucket wait until the bucket step moves
 * them into the product repository.
 */
namespace Sitecore.Commerce.Data.Products
{
  using Sitecore.Data;
  using Sitecore.Data.Items;
  using Sitecore.Data.Managers;
  using Sitecore.SecurityModel;

  public static class DelayedSyncProductRepositoryHelper
  {
    public const string DelayedSyncRepositoryName = "Delayed Sync Product Repository";

    public static Item GetDelayedSyncRepositoryItem(Item parent)
    {
      return parent.Children[DelayedSyncRepositoryName];
    }

    public static Item GetOrCreateDelayedSyncRepositoryItem(Item parent, ID templateId)
    {
      return GetDelayedSyncRepositoryItem(parent)
        ?? ItemManager.CreateItem(DelayedSyncRepositoryName, parent, templateId, ID.NewID, SecurityCheck.Disable);
    }
  }
}
