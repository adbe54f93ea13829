// Stand-in for the content-management host's item identifier: a GUID with value equality, also
// written in its short form.
namespace Sitecore.Data
{
  using System;

  /// <summary>
  /// IDs compare by their GUID, so two IDs built apart from one GUID are equal and null equals only
  /// null; the text form is the braced GUID and the short form bare hex, both upper case.
  /// </summary>
  [Serializable]
  public class ID
  {
    public ID(Guid guid)
    {
      this.Guid = guid;
    }

    public ID(string value) : this(Guid.Parse(value))
    {
    }

    public static ID Null
    {
      get { return new ID(Guid.Empty); }
    }

    public Guid Guid { get; private set; }

    public bool IsNull
    {
      get { return this.Guid == Guid.Empty; }
    }

    public static ID NewID
    {
      get { return new ID(Guid.NewGuid()); }
    }

    public static ID Parse(string value)
    {
      return new ID(value);
    }

    public static ID Parse(Guid value)
    {
      return new ID(value);
    }

    public static bool IsID(string value)
    {
      Guid guid;
      return Guid.TryParse(value, out guid);
    }

    public ShortID ToShortID()
    {
      return new ShortID(this.Guid);
    }

    public Guid ToGuid()
    {
      return this.Guid;
    }

    public override string ToString()
    {
      return this.Guid.ToString("B").ToUpperInvariant();
    }

    public override bool Equals(object obj)
    {
      var other = obj as ID;
      return other != null && other.Guid == this.Guid;
    }

    public override int GetHashCode()
    {
      return this.Guid.GetHashCode();
    }

    public static bool operator ==(ID left, ID right)
    {
      return ReferenceEquals(left, null) ? ReferenceEquals(right, null) : left.Equals(right);
    }

    public static bool operator !=(ID left, ID right)
    {
      return !(left == right);
    }
  }

  /// <summary>An item identifier written as 32 hex digits without braces or dashes.</summary>
  public class ShortID
  {
    private readonly Guid guid;

    public ShortID(Guid guid)
    {
      this.guid = guid;
    }

    public override string ToString()
    {
      return this.guid.ToString("N").ToUpperInvariant();
    }
  }
}
