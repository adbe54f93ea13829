// Stand-in for the content-management host's content item: a named node of an in-memory
// database with its template, field values (by name or by field ID), display name and children.
// A new item gets its creation time in the standard Created field.
namespace Sitecore.Data.Items
{
  using System;
  using System.Collections.Generic;
  using System.Linq;
  using Sitecore.Collections;

  /// <summary>
  /// Each item adds itself to its parent's child list when built, gets its path by walking up its
  /// parents, and keeps field values in one case-insensitive table by name; a field never set reads
  /// as an empty string.
  /// </summary>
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
      this.Appearance = new ItemAppearance();
      this[FieldIDs.Created] = DateUtil.ToIsoDate(DateTime.UtcNow);
    }

    public ID ID { get; private set; }

    public string Name { get; set; }

    public ID TemplateID { get; set; }

    /// <summary>Gets the template item; its base templates are listed in its BaseTemplate field.</summary>
    public TemplateItem Template
    {
      get { return new TemplateItem(this.Database.GetItem(this.TemplateID)); }
    }

    public Database Database { get; private set; }

    public Item Parent { get; private set; }

    public ChildList Children
    {
      get { return this.children; }
    }

    public ItemPath Paths { get; private set; }

    public ItemAppearance Appearance { get; private set; }

    public string DisplayName
    {
      get { return string.IsNullOrEmpty(this.Appearance.DisplayName) ? this.Name : this.Appearance.DisplayName; }
    }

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

    /// <summary>
    /// A value set by field ID is kept under the ID's braced text, so reading the field by its name
    /// never finds it, unlike the host, where a field's name and ID reach the same value.
    /// </summary>
    public string this[ID fieldId]
    {
      get { return this[fieldId.ToString()]; }
      set { this[fieldId.ToString()] = value; }
    }

    public ChildList GetChildren()
    {
      return this.children;
    }

    public void MoveTo(Item destination)
    {
      if (this.Parent != null)
      {
        this.Parent.children.Remove(this);
      }

      this.Parent = destination;
      destination.children.Add(this);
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

  public class ItemAppearance
  {
    public string DisplayName { get; set; }
  }

  public class TemplateItem
  {
    private readonly Item item;

    public TemplateItem(Item item)
    {
      this.item = item;
    }

    public IEnumerable<TemplateItem> BaseTemplates
    {
      get
      {
        if (this.item == null)
        {
          return Enumerable.Empty<TemplateItem>();
        }

        return this.item[FieldIDs.BaseTemplate]
          .Split(new[] { '|' }, StringSplitOptions.RemoveEmptyEntries)
          .Select(id => new TemplateItem(this.item.Database.GetItem(ID.Parse(id))))
          .Where(template => template.item != null);
      }
    }

    public ID ID
    {
      get { return this.item.ID; }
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
