// Stand-in for the content-management host's field collection of an item: each field by name.
namespace Sitecore.Collections
{
  using Sitecore.Data.Fields;
  using Sitecore.Data.Items;

  public class FieldCollection
  {
    private readonly Item item;

    public FieldCollection(Item item)
    {
      this.item = item;
    }

    public Field this[string fieldName]
    {
      get { return new Field(this.item, fieldName); }
    }
  }
}
