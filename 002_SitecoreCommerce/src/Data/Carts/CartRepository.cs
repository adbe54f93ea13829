/*
 * Keeps carts in the engagement state of the running host, in memory for the process, as the
 * cart processors named "...EaState" expect. Each cart is stored as a copy under its external id,
 * so a caller's later changes count only once saved through Update. GetAll and GetByUserName list
 * the carts of a shop, GetByCartId finds one in a shop or gives null.
 */
namespace Sitecore.Commerce.Data.Carts
{
    using System;
    using System.Collections.Generic;
    using System.Linq;
    using Newtonsoft.Json;
    using Sitecore.Commerce.Entities.Carts;
    using Sitecore.Diagnostics;

    public class CartRepository : ICartRepository
    {
        private readonly Dictionary<string, string> carts = new Dictionary<string, string>(StringComparer.OrdinalIgnoreCase);

        public void Create(Cart entity)
        {
            Assert.ArgumentNotNull(entity, "entity");
            Assert.ArgumentNotNullOrEmpty(entity.ExternalId, "entity.ExternalId");
            lock (this.carts)
            {
                Assert.IsFalse(this.carts.ContainsKey(entity.ExternalId), "Cart {0} already exists.", entity.ExternalId);
                this.carts[entity.ExternalId] = JsonConvert.SerializeObject(entity);
            }
        }

        public void Update(Cart entity)
        {
            Assert.ArgumentNotNull(entity, "entity");
            lock (this.carts)
            {
                Assert.IsTrue(entity.ExternalId != null && this.carts.ContainsKey(entity.ExternalId), "Cart {0} does not exist.", entity.ExternalId);
                this.carts[entity.ExternalId] = JsonConvert.SerializeObject(entity);
            }
        }

        public void Delete(Cart entity)
        {
            Assert.ArgumentNotNull(entity, "entity");
            lock (this.carts)
            {
                this.carts.Remove(entity.ExternalId ?? string.Empty);
            }
        }

        public IEnumerable<CartBase> GetAll(string shopName)
        {
            return this.Load().Where(c => c.ShopName == shopName).ToList();
        }

        public IEnumerable<CartBase> GetByUserName(string userName, string shopName)
        {
            return this.Load().Where(c => c.ShopName == shopName && c.UserId == userName).ToList();
        }

        public Cart GetByCartId(string cartId, string shopName)
        {
            return this.Load().FirstOrDefault(c => c.ShopName == shopName && string.Equals(c.ExternalId, cartId, StringComparison.OrdinalIgnoreCase));
        }

        private List<Cart> Load()
        {
            lock (this.carts)
            {
                return this.carts.Values.Select(JsonConvert.DeserializeObject<Cart>).ToList();
            }
        }
    }
}
