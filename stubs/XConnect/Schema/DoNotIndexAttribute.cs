// Stand-in for the content-management host's xConnect schema: marks a type or member that the
// search index leaves out.
namespace Sitecore.XConnect.Schema
{
  using System;

  [AttributeUsage(AttributeTargets.Class | AttributeTargets.Struct | AttributeTargets.Property, Inherited = false)]
  public sealed class DoNotIndexAttribute : Attribute
  {
  }
}
