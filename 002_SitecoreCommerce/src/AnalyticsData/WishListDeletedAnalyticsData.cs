/*
 * Captures analytics data when a wish list is deleted, taking the list from the
 * DeleteWishListRequest carried in the pipeline args. Initialize must run before Serialize,
 * because Serialize works on the WishList and UserId that Initialize fills in. Serialize records
 * the list's ids, name and shop. For a known shopper it moves the owner id and the list's personal
 * data into contact storage through the GDPR utility and keeps only the returned GUID; for an
 * anonymous shopper it strips that data. Deserialize restores the stored values.
 */
using Sitecore.Commerce.Entities.WishLists;
using Sitecore.Commerce.Pipelines;
using Sitecore.Commerce.Services.WishLists;
using Sitecore.Diagnostics;
using System.Collections.Generic;

namespace Sitecore.Commerce.AnalyticsData
{
  public class WishListDeletedAnalyticsData : BaseAnalyticsData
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

      WishList = GetWishFromArgs();

      // A request with no wish list leaves ExternalId, UserId, WishListName and ShopName at their
      // defaults.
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

        // AddGDPRString and MoveSensitiveDataToContactFacet both register data on this one utility
        // instance, and Submit is called after both, inside the using block.
        using (var gdpr = new Sitecore.Commerce.Utils.GDPRUtility())
        {
          UserIdFacet = gdpr.AddGDPRString(UserId);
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
    /// Asserts that the args exist and that the request is a DeleteWishListRequest, so the cast
    /// cannot yield null; the returned list itself may still be null.
    /// </summary>
    protected virtual WishList GetWishFromArgs()
    {
      Assert.ArgumentNotNull(ServicePipelineArgs, "args");
      Assert.IsTrue(ServicePipelineArgs.Request is DeleteWishListRequest, "args.Request is DeleteWishListRequest");

      var request = ServicePipelineArgs.Request as DeleteWishListRequest;
      return request.WishList;
    }
  }
}
