/*
 * A promotion that the external commerce system describes for a product.
 */
namespace Sitecore.Commerce.Entities.Prices
{
    using System;

    [Serializable]
    public class Promotion : Entity
    {
    }
}
