// Stand-ins for the content-management host's item helpers: an editing scope that stamps the
// item's update time when it closes, and the rule that turns a text into a valid item name (the
// characters an item name cannot hold are dropped, and so are trailing dots and spaces).
namespace Sitecore.Data.Items
{
  using System;
  using System.Linq;

  public sealed class EditContext : IDisposable
  {
    private readonly Item item;

    public EditContext(Item item)
    {
      this.item = item;
    }

    public void Dispose()
    {
      this.item[FieldIDs.Updated] = DateUtil.ToIsoDate(DateTime.UtcNow);
    }
  }

  public static class ItemUtil
  {
    private const string InvalidCharacters = "\\/:?\"<>|[]*.";

    public static string ProposeValidItemName(string name)
    {
      var valid = new string((name ?? string.Empty).Where(c => InvalidCharacters.IndexOf(c) < 0 && !char.IsControl(c)).ToArray()).Trim().TrimEnd('.', ' ');
      return valid.Length == 0 ? "Unnamed item" : valid;
    }
  }
}
