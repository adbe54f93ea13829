/*
 * Shared base for the page event converters that adds text and dictionary helpers.
 * CleanupMongoMigrationJson strips the CSUUID, ISODate and NumberLong wrappers from JSON text,
 * leaving the wrapped values. PopulatePageEventFromBsonCustomValues copies an analytics data
 * object's serialized values into a page event's custom values.
 */
namespace Sitecore.Commerce.CustomModels
{
  using System.Collections.Generic;
  using System.Diagnostics.CodeAnalysis;
  using Sitecore.Analytics.Model;
  using Sitecore.Analytics.XConnect.DataAccess.Pipelines.ConvertToXConnectEventPipeline;
  using Sitecore.Commerce.AnalyticsData;
  using Sitecore.XConnect;

  public abstract class ConverterBase : ConvertPageEventDataToEventBase
  {
    protected ConverterBase()
    {
    }

    protected internal string CleanupMongoMigrationJson(string jsonToClean)
    {
      // Each wrapper kind is removed in turn, with every occurrence of it.
      jsonToClean = RemoveMongoCommand(jsonToClean, "CSUUID(");
      jsonToClean = RemoveMongoCommand(jsonToClean, "ISODate(");
      jsonToClean = RemoveMongoCommand(jsonToClean, "NumberLong(");
      return jsonToClean;
    }

      protected internal string RemoveMongoCommand(string jsonToClean, string commandToRemove)
      {
        int index;
        // The prefix is matched ignoring case, and the loop runs until no prefix is left.
        while ((index = jsonToClean.IndexOf(commandToRemove, System.StringComparison.OrdinalIgnoreCase)) >= 0)
        {
          int end = jsonToClean.IndexOf(")", index, System.StringComparison.OrdinalIgnoreCase);
          if (end >= 0)
          {
            // Remove Command
            jsonToClean = jsonToClean.Remove(index, commandToRemove.Length);
            // The end position was found before the prefix was cut, so it is shifted left by the
            // prefix length. In {"n":NumberLong(42)} the prefix starts at 5 and the ")" sits at
            // 18; after 11 characters are removed, the ")" is at 7, giving {"n":42}.
            jsonToClean = jsonToClean.Remove(end - commandToRemove.Length, 1);
          }
          else
          {
            // A prefix with no ")" after it ends the loop and stays in the text.
            break;
          }
        }

        return jsonToClean;
      }

      [SuppressMessage("Microsoft.Naming", "CA1704:IdentifiersShouldBeSpelledCorrectly", MessageId = "Bson")]
      [SuppressMessage("Microsoft.Design", "CA1011:ConsiderPassingBaseTypesAsParameters")]
      internal protected void PopulatePageEventFromBsonCustomValues(BaseAnalyticsData analyticsData, PageEventData pageEventData)
      {
        var dictionary = new Dictionary<string, object>();
        // The data object writes its values into a fresh dictionary.
        analyticsData.Serialize(dictionary);

        // copy BSON Values
        foreach (var item in dictionary)
        {
          // Assigning by key overwrites any custom value already stored under the same name.
          pageEventData.CustomValues[item.Key] = item.Value;
        }
      }
  }
}
