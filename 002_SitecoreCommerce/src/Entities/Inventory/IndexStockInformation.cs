/*
 * A product's stock as the search index stores it: the locations where it is in stock, out of
 * stock or orderable, and whether it can be pre-ordered.
 */
namespace Sitecore.Commerce.Entities.Inventory
{
    using System;
    using System.Collections.Generic;

    [Serializable]
    public class IndexStockInformation : Entity
    {
        public IEnumerable<string> InStockLocations { get; set; }

        public IEnumerable<string> OutOfStockLocations { get; set; }

        public IEnumerable<string> OrderableLocations { get; set; }

        public bool PreOrderable { get; set; }
    }
}
