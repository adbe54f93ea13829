/*
 * Decides where an entity that both sides hold is updated: inbound synchronization updates the
 * item database, outbound the external commerce system, and both ways the side whose copy is
 * older; copies updated at the same time are left alone.
 */
namespace Sitecore.Commerce.Products
{
  using Sitecore.Commerce.Entities.Products;

  public class LatestUpdateSynchronizationStrategy : ISynchronizationStrategy
  {
    public UpdateIn Resolve(Direction direction, ProductEntity externalSystemEntity, ProductEntity sitecoreEntity)
    {
      switch (direction)
      {
        case Direction.Inbound:
          return UpdateIn.Sitecore;
        case Direction.Outbound:
          return UpdateIn.ExternalCommerceSystem;
        default:
          if (externalSystemEntity.Updated > sitecoreEntity.Updated)
          {
            return UpdateIn.Sitecore;
          }

          return externalSystemEntity.Updated < sitecoreEntity.Updated ? UpdateIn.ExternalCommerceSystem : UpdateIn.None;
      }
    }
  }
}
