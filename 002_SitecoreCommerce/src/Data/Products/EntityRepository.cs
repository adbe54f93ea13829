/*
 * Base of the repositories that keep product entities as items of the item database: the database
 * (setting ProductSynchronization.Database, "master" by default), the generator that turns an
 * external key and a prefix into an item ID, and that prefix, which the configuration sets.
 */
namespace Sitecore.Commerce.Data.Products
{
  using Sitecore.Configuration;
  using Sitecore.Data;

  public abstract class EntityRepository<TEntity>
  {
    protected EntityRepository()
    {
      this.Database = Database.GetDatabase(Settings.GetSetting("ProductSynchronization.Database", "master"));
    }

    public Database Database { get; set; }

    public IIdGenerator IdGenerator { get; set; }

    public string Prefix { get; set; }
  }
}
