/*
 * Records a user-account event. Initialize takes the CommerceUser from the request, or else from
 * the result. For a known user, Serialize writes the joined shop names and moves sensitive values
 * into contact facets through GDPRUtility; for an anonymous user it clears them instead. Either
 * way it then stores the reduced user and calls the base class. Deserialize reads the plain values
 * back but no facet id.
 */
using Sitecore.Commerce.Services.Customers;
using System;
using Sitecore.Commerce.Entities.Customers;
using System.Collections.Generic;
using Sitecore.Commerce.Pipelines;

namespace Sitecore.Commerce.AnalyticsData
{
  public class UserAnalyticsData : AccountAnalyticsData
  {
    public string UserName { get; set; }

    public Guid UserNameFacet { get; set; }

    public string ShopName { get; set; }

    public CommerceUser CommerceUser { get; set; }

    public override void Initialize(ServicePipelineArgs args)
    {
      base.Initialize(args);
      this.CommerceUser = this.GetCommerceUserFromArgs();
    }

    public override void Serialize(IDictionary<string, object> customValues)
    {
      // Shops are joined with a bar before the user is reduced by ToBaseType, so shops A and B
      // give "A|B".
      customValues.Add("ShopName", (object) string.Join("|", this.CommerceUser.Shops));
      this.CommerceUser = CommerceUser.ToBaseType<CommerceUser>();

      if (!this.IsAnonymousUser)
      {
        using (Utils.GDPRUtility gdprUtility = new Utils.GDPRUtility("CommerceUser", this.CommerceUser.UserName))
        {
          this.CommerceUser.MoveSensitiveDataToContactFacet(gdprUtility);
          // Only the UserName property is swapped for a facet id, and UserNameFacet is written
          // only when that property is not blank.
          if (!string.IsNullOrWhiteSpace(UserName))
          {
            this.UserNameFacet = gdprUtility.AddGDPRString(this.UserName);
            this.UserName = string.Empty;
            customValues.Add("UserNameFacet", (object) this.UserNameFacet);
          }
          gdprUtility.Submit();
        }
      }

      else
      {
        this.CommerceUser.ClearSensitiveValues();
        this.UserName = string.Empty;
      }
      
      customValues.Add("UserName", (object) this.CommerceUser.UserName);
      this.AddEntityToEventDictionary(this.CommerceUser, customValues, "User");

      base.Serialize(customValues);
    }

    public override void Deserialize(IDictionary<string, object> customValues)
    {
      this.UserName = this.GetMandatoryCustomValueAsObject<string>("UserName", customValues);
      this.ShopName = this.GetMandatoryCustomValueAsObject<string>("ShopName", customValues);
      this.CommerceUser = this.GetOptionalCustomValueAsObject<CommerceUser>("User", customValues);
      base.Deserialize(customValues);
    }

    public virtual CommerceUser GetCommerceUserFromArgs()
    {
      var request = this.ServicePipelineArgs.Request as UserRequestWithUser;
      var result = this.ServicePipelineArgs.Result as UserResultWithUser;
      // When the request is not a UserRequestWithUser and the result is not a UserResultWithUser,
      // result is null and this line throws NullReferenceException.
      return request != null ? request.CommerceUser : result.CommerceUser;
    }
  }
}
