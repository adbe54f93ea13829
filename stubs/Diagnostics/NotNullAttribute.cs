// Stand-in for the content-management host's code annotation attributes.
namespace Sitecore
{
  using System;

  [AttributeUsage(AttributeTargets.All)]
  public sealed class NotNullAttribute : Attribute
  {
  }

  [AttributeUsage(AttributeTargets.All)]
  public sealed class CanBeNullAttribute : Attribute
  {
  }
}
