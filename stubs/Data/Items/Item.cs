// Stand-in for the content-management host's content item: a named node of an in-memory
// database with its field values and children.
namespace Sitecore.Data.Items
{
  using System;
  using System.Collections.Generic;
  using Sitecore.Collections;

  public class Item
  {
    private readonly Dictionary<string, string> fields = new Dictionary<string, string>(StringComparer.OrdinalIgnoreCase);
    private readonly ChildList children = new ChildList();

    internal Item(ID id, string name, ID templateId, Database database, Item parent)
    {
      this.ID = id;
      this.Name = name;
      this.TemplateID = templateId;
      this.Database = database;
      this.Parent = parent;
      if (parent != null)
      {
        parent.children.Add(this);
      }

      this.Paths = new ItemPath(this);
    }

    public ID ID { get; private set; }

    public string Name { get; set; }

    public ID TemplateID { get; set; }

    public Database Database { get; private set; }

    public Item Parent { get; private set; }

    public ChildList Children
    {
      get { return this.children; }
    }

    public ItemPath Paths { get; private set; }

    public FieldCollection Fields
    {
      get { return new FieldCollection(this); }
    }

    public string this[string fieldName]
    {
      get
      {
        string value;
        return this.fields.TryGetValue(fieldName, out value) ? value : string.Empty;
      }

      set
      {
        this.fields[fieldName] = value;
      }
    }

    public void Delete()
    {
      if (this.Parent != null)
      {
        this.Parent.children.Remove(this);
      }

      this.Database.RemoveItem(this);
    }
  }

  public class ItemPath
  {
    private readonly Item item;

    public ItemPath(Item item)
    {
      this.item = item;
    }

    public string FullPath
    {
      get { return (this.item.Parent == null ? string.Empty : this.item.Parent.Paths.FullPath) + "/" + this.item.Name; }
    }
  }
}
