// Stand-in for the content-management host's xConnect facet: a named block of data kept on a
// contact.
namespace Sitecore.XConnect
{
  using System;

  [Serializable]
  public abstract class Facet
  {
  }
}
