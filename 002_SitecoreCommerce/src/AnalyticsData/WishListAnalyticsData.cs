/*
 * Holds analytics data for one wish list, used as the per-list entry inside the e-mailed
 * wish-lists event. Initialize is given the list directly instead of reading it from the pipeline
 * request, and copies the list's identifiers, owner and shop. Serialize writes those values into a
 * dictionary and, for a known shopper, replaces the owner id with a GUID from the GDPR utility.
 * Deserialize reads the same keys back.
 */
using Sitecore.Commerce.Entities.WishLists;
using Sitecore.Commerce.Pipelines;
using System;
using System.Collections.Generic;

namespace Sitecore.Commerce.AnalyticsData
{
  public class WishListAnalyticsData : BaseAnalyticsData
  {
    public string ExternalId { get; set; }

    public string UserId { get; set; }

    public Guid UserIdFacet { get; set; }

    public string WishListName { get; set; }

    //
    // Summary:
    //     Gets or sets the name of the shop that is owner of the wishlist.
    public string ShopName { get; set; }

    public WishList WishList { get; set; }

    /// <summary>
    /// Runs base initialization with the pipeline args first, then copies the list's fields and
    /// keeps the list itself for Serialize to process.
    /// </summary>
    public void Initialize(ServicePipelineArgs args, WishList wishList)
    {
      Initialize(args);

      ExternalId = wishList.ExternalId;
      UserId = wishList.UserId;
      WishListName = wishList.Name;
      ShopName = wishList.ShopName;
      WishList = wishList;
    }

    public override void Serialize(IDictionary<string, object> customValues)
    {
      customValues.Add("ExternalId", ExternalId);
      customValues.Add("Name", WishListName);
      customValues.Add("ShopName", ShopName);
      // The list is replaced by its ToBaseType<WishList>() result before any personal data is
      // moved or removed, so both branches below act on that object.
      WishList = WishList.ToBaseType<WishList>();
      if (!IsAnonymousUser)
      {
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

      // UserId was set to an empty string in both branches above, so the stored value is always
      // empty; a known shopper's id survives only behind the UserIdFacet GUID.
      customValues.Add("UserId", UserId);
      AddEntityToEventDictionary(WishList, customValues, "WishList");
    }

    public override void Deserialize(IDictionary<string, object> customValues)
    {
      ExternalId = GetMandatoryCustomValueAsObject<string>("ExternalId", customValues);
      UserId = GetMandatoryCustomValueAsObject<string>("UserId", customValues);
      UserIdFacet = GetOptionalCustomValueAsObject<System.Guid>("UserIdFacet", customValues);
      WishListName = GetMandatoryCustomValueAsObject<string>("Name", customValues);
      ShopName = GetMandatoryCustomValueAsObject<string>("ShopName", customValues);
      WishList = GetOptionalCustomValueAsObject<WishList>("WishList", customValues);

      base.Deserialize(customValues);
    }
  }
}
