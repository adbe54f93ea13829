/*
 * The product that an inventory request or stock record is about, known by its id.
 */
namespace Sitecore.Commerce.Entities.Inventory
{
    using System;

    [Serializable]
    public class InventoryProduct : Entity
    {
        public string ProductId { get; set; }
    }
}
