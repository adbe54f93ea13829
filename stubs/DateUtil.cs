// Stand-ins for the content-management host's date helper (dates kept in items as ISO text,
// yyyyMMddTHHmmssZ, in UTC) and the IDs of the standard fields that hold an item's creation and
// last update time.
namespace Sitecore
{
  using System;
  using System.Globalization;
  using Sitecore.Data;

  public static class DateUtil
  {
    private const string IsoFormat = "yyyyMMdd'T'HHmmss'Z'";

    public static string ToIsoDate(DateTime date)
    {
      return date.ToUniversalTime().ToString(IsoFormat, CultureInfo.InvariantCulture);
    }

    public static DateTime IsoDateToDateTime(string isoDate)
    {
      DateTime date;
      return DateTime.TryParseExact(isoDate, IsoFormat, CultureInfo.InvariantCulture, DateTimeStyles.AdjustToUniversal | DateTimeStyles.AssumeUniversal, out date)
        ? DateTime.SpecifyKind(date, DateTimeKind.Utc)
        : DateTime.MinValue;
    }
  }

  public static class FieldIDs
  {
    public static readonly ID Created = new ID("{ADB7810A-86E0-4469-B198-68CBAE81C262}");

    public static readonly ID Updated = new ID("{0448C3C4-6D06-4D57-A118-CBC7ECCBC8E7}");

    public static readonly ID BaseTemplate = new ID("{8464DC8B-AE4A-4AE9-8C2F-020EB51FC08C}");
  }
}
