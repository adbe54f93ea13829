// Stand-in for the content-management host's site context: the site that serves the request.
namespace Sitecore.Sites
{
  public class SiteContext
  {
    public SiteContext(string name)
    {
      this.Name = name;
    }

    public string Name { get; private set; }
  }
}
