// Stand-in for the content-management host's dictionary translation: texts are looked up in the
// entries that the program adds, and a text with no entry is returned as it is; parameters fill
// its placeholders.
namespace Sitecore.Globalization
{
  using System.Collections.Generic;

  public static class Translate
  {
    private static readonly Dictionary<string, string> dictionary = new Dictionary<string, string>();

    public static IDictionary<string, string> Dictionary
    {
      get { return dictionary; }
    }

    public static string Text(string key)
    {
      string text;
      return key != null && dictionary.TryGetValue(key, out text) ? text : key;
    }

    /// <summary>Translates the text and fills its {0}, {1}, ... with the parameters.</summary>
    public static string Text(string key, params object[] parameters)
    {
      return string.Format(System.Globalization.CultureInfo.CurrentCulture, Text(key), parameters);
    }
  }
}
