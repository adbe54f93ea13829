// Stand-in for the content-management host's name-value list field: the field's value holds
// URL-encoded name=value pairs joined by '&', read and written as a collection.
namespace Sitecore.Data.Fields
{
  using System.Collections.Specialized;
  using System.Linq;
  using System.Web;

  public class NameValueListField
  {
    private readonly Field field;

    public NameValueListField(Field field)
    {
      this.field = field;
    }

    public NameValueCollection NameValues
    {
      get { return HttpUtility.ParseQueryString(this.field.Value ?? string.Empty); }
      set { this.field.Value = string.Join("&", value.AllKeys.SelectMany(key => value.GetValues(key).Select(v => HttpUtility.UrlEncode(key) + "=" + HttpUtility.UrlEncode(v)))); }
    }

    public static implicit operator NameValueListField(Field field)
    {
      return field == null ? null : new NameValueListField(field);
    }
  }
}
