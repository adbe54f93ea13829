/*
 * Formats a text with its arguments in the invariant culture.
 */
namespace Sitecore.Commerce
{
    using System.Globalization;

    public static class StringExtensions
    {
        public static string FormatWithInvariantCulture(this string format, params object[] args)
        {
            return string.Format(CultureInfo.InvariantCulture, format, args);
        }
    }
}
