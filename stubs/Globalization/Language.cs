// Stand-in for the content-management host's content language, and the scope that switches the
// context language until it is disposed.
namespace Sitecore.Globalization
{
  using System.Globalization;

  /// <summary>
  /// A language is only its name; an empty name gives the invariant culture, and a name no culture
  /// has makes CultureInfo throw.
  /// </summary>
  public class Language
  {
    private Language(string name)
    {
      this.Name = name;
    }

    public static Language Current
    {
      get { return Context.Language; }
      set { Context.Language = value; }
    }

    public string Name { get; private set; }

    public CultureInfo CultureInfo
    {
      get { return string.IsNullOrEmpty(this.Name) ? CultureInfo.InvariantCulture : CultureInfo.GetCultureInfo(this.Name); }
    }

    public static Language Parse(string name)
    {
      return new Language(name ?? string.Empty);
    }

    public override string ToString()
    {
      return this.Name;
    }
  }

  public sealed class LanguageSwitcher : System.IDisposable
  {
    private readonly Language previous;

    public LanguageSwitcher(Language language)
    {
      this.previous = Context.Language;
      Context.Language = language;
    }

    public void Dispose()
    {
      Context.Language = this.previous;
    }
  }
}
