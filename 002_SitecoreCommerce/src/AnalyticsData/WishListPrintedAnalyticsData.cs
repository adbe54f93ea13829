/*
 * Captures analytics data when a wish list is printed, reading the list from the
 * PrintWishListRequest in the pipeline args. Initialize copies the list's ids, owner, name and
 * shop and keeps the list. Serialize then writes those values and does one of two things. For a
 * known shopper it hands personal data to contact storage via the GDPR utility, keeping only a
 * GUID for the owner; for an anonymous shopper it strips that data. Deserialize reads back the
 * same keys, with the wish list itself optional.
 */
using Sitecore.Commerce.Entities.WishLists;
using Sitecore.Commerce.Pipelines;
using Sitecore.Commerce.Services.WishLists;
using Sitecore.Diagnostics;
using System.Collections.Generic;

namespace Sitecore.Commerce.AnalyticsData
{
  public class WishListPrintedAnalyticsData : BaseAnalyticsData
  {
    public string ExternalId { get; set; }

    public string UserId { get; set; }

    public System.Guid UserIdFacet { get; set; }

    public string WishListName { get; set; }

    //
    // Summary:
    //     Gets or sets the name of the shop that is owner of the wishlist.
    public string ShopName { get; set; }

    public WishList WishList { get; set; }

    public override void Initialize(ServicePipelineArgs args)
    {
      base.Initialize(args);

      WishList = GetWishListFromArgs();

      // If the request carries no list, the remaining fields stay unset.
      if (WishList == null)
      {
        return;
      }

      ExternalId = WishList.ExternalId;
      UserId = WishList.UserId;
      WishListName = WishList.Name;
      ShopName = WishList.ShopName;
    }

    public override void Serialize(IDictionary<string, object> customValues)
    {
      customValues.Add("ExternalId", ExternalId);
      customValues.Add("Name", WishListName);
      customValues.Add("ShopName", ShopName);
      WishList = WishList.ToBaseType<WishList>();

      if (!IsAnonymousUser)
      {
        using (var gdpr = new Sitecore.Commerce.Utils.GDPRUtility())
        {
          UserIdFacet = gdpr.AddGDPRString(UserId);
          // Set to empty right after the GUID is obtained, so only the GUID reaches the
          // UserIdFacet key and the later UserId key holds an empty string.
          UserId = string.Empty;
          customValues.Add("UserIdFacet", UserIdFacet);
          WishList.MoveSensitiveDataToContactFacet(gdpr);
          gdpr.Submit();
        }
      }
      else
      {
        UserId = string.Empty;
        WishList.RemoveSensitiveData();
      }

      customValues.Add("UserId", UserId);
      AddEntityToEventDictionary(WishList, customValues, "WishList");
    }

    public override void Deserialize(IDictionary<string, object> customValues)
    {
      ExternalId = GetMandatoryCustomValueAsObject<string>("ExternalId", customValues);
      UserId = GetMandatoryCustomValueAsObject<string>("UserId", customValues);
      WishListName = GetMandatoryCustomValueAsObject<string>("Name", customValues);
      ShopName = GetMandatoryCustomValueAsObject<string>("ShopName", customValues);
      WishList = GetOptionalCustomValueAsObject<WishList>("WishList", customValues);

      base.Deserialize(customValues);
    }
    /// <summary>
    /// The type assertion runs before the as-cast, so a request of any other type fails the
    /// assertion instead of reaching request.WishList.
    /// </summary>
    protected virtual WishList GetWishListFromArgs()
    {
      Assert.ArgumentNotNull(ServicePipelineArgs, "args");
      Assert.IsTrue(ServicePipelineArgs.Request is PrintWishListRequest, "args.Request is PrintWishListRequest");

      var request = ServicePipelineArgs.Request as PrintWishListRequest;
      return request.WishList;
    }
  }
}
