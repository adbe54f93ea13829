// Stand-ins for the namespaces of the content-management host's search LINQ provider. The
// stand-in's queries run as LINQ to objects over the index's documents; a query may be given
// execution contexts, which the stand-in does not need.
namespace Sitecore.ContentSearch.Linq
{
  public static class SearchLinq
  {
  }
}

namespace Sitecore.ContentSearch.Linq.Common
{
  public interface IExecutionContext
  {
  }
}
