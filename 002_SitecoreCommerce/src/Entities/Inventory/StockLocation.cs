/*
 * A location that holds stock, as the external commerce system reports it.
 */
namespace Sitecore.Commerce.Entities.Inventory
{
    using System;

    [Serializable]
    public class StockLocation : Entity
    {
    }
}
