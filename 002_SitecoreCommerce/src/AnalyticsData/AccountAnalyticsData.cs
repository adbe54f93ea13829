/*
 * Serves as a base class for account-related analytics events and adds an optional free-text
 * comment taken from the pipeline request. Serialize looks for a public "Comment" property on the
 * request by reflection and writes its string form only when it is non-empty. Deserialize restores
 * the comment only when the key exists, so events without a comment come back with Comment left
 * null.
 */
namespace Sitecore.Commerce.AnalyticsData
{
  using System;
  using System.Collections.Generic;
  using System.Linq;
  using System.Reflection;
  using Commerce.Pipelines;
  using Commerce.Services;

  /// <summary>
  /// To be used for all Analytics AnalyticsData for which order account data will be capture.
  /// </summary>
  public abstract class AccountAnalyticsData : BaseAnalyticsData
  {
    public string Comment { get; set; }

    public override void Serialize(IDictionary<string, object> customValues)
    {
      // The value comes from the live request, not from the Comment property, so a value assigned
      // to Comment on this object is not what gets written.
      var comment = this.GetPageEventComment(this.ServicePipelineArgs);
      if (!string.IsNullOrEmpty(comment))
      {
        customValues.Add("Comment", comment);
      }
    }

    public override void Deserialize(IDictionary<string, object> customValues)
    {
      if (customValues.ContainsKey("Comment"))
      {
        this.Comment = customValues["Comment"] as string;
      }

      base.Deserialize(customValues);
    }

    protected virtual string GetPageEventComment(ServicePipelineArgs args)
    {
      if (args != null)
      {
        var request = args.Request;
        var requestType = request.GetType();

        // Object model for request Obj->Request->Property->Value
        if (requestType.GetProperties().Any(pi => pi.Name == "Comment"))
        {
          var commentObject = requestType.GetProperty("Comment").GetValue(request);

          if (commentObject == null)
          {
            return string.Empty;
          }

          // Values that are not strings are converted with ToString; for example, an int property
          // holding 5 is stored as "5".
          return commentObject.ToString();
        }
      }

      return string.Empty;
    }
  }
}
