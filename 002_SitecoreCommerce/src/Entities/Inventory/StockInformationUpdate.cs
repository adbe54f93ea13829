/*
 * A product that is back in stock, as a back-in-stock lookup reports it.
 */
namespace Sitecore.Commerce.Entities.Inventory
{
    using System;

    [Serializable]
    public class StockInformationUpdate : Entity
    {
    }
}
