// Stand-in for the content-management host's choice whether an item operation checks security.
namespace Sitecore.SecurityModel
{
  public enum SecurityCheck
  {
    Enable,
    Disable
  }
}
