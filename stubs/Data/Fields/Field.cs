// Stand-in for the content-management host's item field: a named value of an item, read and
// written through the item.
namespace Sitecore.Data.Fields
{
  using Sitecore.Data.Items;

  public class Field
  {
    private readonly Item item;

    public Field(Item item, string name)
    {
      this.item = item;
      this.Name = name;
    }

    public string Name { get; private set; }

    public string Value
    {
      get { return this.item[this.Name]; }
      set { this.item[this.Name] = value; }
    }
  }
}
