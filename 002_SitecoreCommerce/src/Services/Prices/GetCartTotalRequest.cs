/*
 * Request for a cart total carrying the cart, user, location, shop name and a point in time, none
 * of which is checked.
 */
using System;
using Sitecore.Commerce.Entities.Carts;

namespace Sitecore.Commerce.Services.Prices
{
    public class GetCartTotalRequest : PriceRequest
    {
        public Cart Cart { get; set; }
        public string UserId { get; set; }
        public string Location { get; set; }

        [Obsolete("Use the base request Shop.Name method instead.")]
        public string ShopName
        {
            get => this.GetShopName();
            set => this.SetShopName(value);
        }

        /// <summary>
        /// DateTime is a value type, so it holds default(DateTime) unless a caller sets it.
        /// </summary>
        public DateTime DateTime { get; set; }
    }
}
