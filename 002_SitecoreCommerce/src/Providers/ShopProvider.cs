/*
 * Builds Shop entities through an entity factory that is created once and shared by all
 * ShopProvider instances, naming each shop after the argument or after the context site.
 */
namespace Sitecore.Commerce.Providers
{
    using System;
    using Sitecore.Commerce.Entities;
    using Sitecore.Configuration;

    /// <summary>
    /// The shop utility provider.
    /// </summary>
    public class ShopProvider : IShopProvider
    {
        /// <summary>
        /// Guards the one-time creation of the static factory below.
        /// </summary>
        private static object _entityFactoryLock = new object();
        private static IEntityFactory _entityFactory;

        /// <summary>
        /// Gets the shop, transmitting the shopName parameter back to the caller.
        /// </summary>
        /// <param name="shopName">The name of the shop.</param>
        /// <returns>A shop entity.</returns>
        public Shop GetShop(string shopName = null)
        {
            Shop shop = GetEntityFactory().Create<Shop>("Shop");

            // A null, empty or whitespace name falls back to the context site's name, or to an
            // empty string when there is no site.
            if (string.IsNullOrWhiteSpace(shopName))
            {
                shop.Name = Sitecore.Context.Site != null ? Sitecore.Context.Site.Name : String.Empty;
            }
            else
            {
                shop.Name = shopName;
            }

            return shop;
        }

        /// <summary>
        /// Gets the Entity factory.
        /// </summary>
        /// <returns>
        /// The entity factory.
        /// </returns>
        protected virtual IEntityFactory GetEntityFactory()
        {
            // Double-checked locking: the outer check skips the lock once the factory exists, and
            // the inner check stops a thread that waited on the lock from creating the factory a
            // second time.
            if (_entityFactory == null)
            {
                lock (_entityFactoryLock)
                {
                    if (_entityFactory == null)
                    {
                        _entityFactory = (IEntityFactory)Factory.CreateObject("entityFactory", true);
                    }
                }
            }

            return _entityFactory;
        }
    }
}
