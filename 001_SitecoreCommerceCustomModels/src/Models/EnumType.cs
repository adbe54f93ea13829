/*
 * Base for the enumeration-like models, the analytics copy of Entities.EnumType: an integer Value
 * with a display Name. Equality and hashing use Value alone, and ToString returns the number.
 */
namespace Sitecore.Commerce.CustomModels.Models
{
  using System;
  using System.Globalization;
  using Sitecore.XConnect.Schema;

  [Serializable]
  [DoNotIndex]
  public abstract class EnumType<T> : Entity where T : EnumType<T>
  {
    protected EnumType() : this(0, string.Empty)
    {
    }

    protected EnumType(int value, string name)
    {
      this.Value = value;
      this.Name = name ?? string.Empty;
    }

    public int Value { get; set; }

    public string Name { get; set; }

    public override bool Equals(object obj)
    {
      var enumType = obj as T;
      if (enumType != null)
      {
        return enumType.Value == this.Value;
      }

      return obj is int && (int)obj == this.Value;
    }

    public override int GetHashCode()
    {
      return this.Value.GetHashCode();
    }

    public override string ToString()
    {
      return this.Value.ToString(CultureInfo.InvariantCulture);
    }
  }
}
