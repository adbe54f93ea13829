/*
 * Records the creation of a wish list. Initialize takes the WishList from a CreateWishListResult,
 * asserting that result type, and copies its external id, user id, name and shop. Serialize writes
 * those plain values and reduces the list through ToBaseType. For a known user it turns the user
 * id and the list's sensitive data into contact facets through GDPRUtility; for an anonymous one
 * it clears them. Finally it stores the list itself.
 */
using System;
using Sitecore.Commerce.Entities.WishLists;
using Sitecore.Commerce.Services.WishLists;
using Sitecore.Diagnostics;
using System.Collections.Generic;

namespace Sitecore.Commerce.AnalyticsData
{
  public class WishListCreatedAnalyticsData : BaseAnalyticsData
  {
    public string ExternalId { get; set; }

    public string UserId { get; set; }

    public Guid UserIdFacet { get; set; }

    public string WishListName { get; set; }
    
    public string ShopName { get; set; }

    public WishList WishList { get; set; }

    public override void Initialize(Pipelines.ServicePipelineArgs args)
    {
      base.Initialize(args);
      
      this.WishList = this.GetWishFromArgs();
      // A null wish list leaves the four copied fields null.
      if (this.WishList != null)
      {
        this.ExternalId = this.WishList.ExternalId;
        this.UserId = this.WishList.UserId;
        this.WishListName = this.WishList.Name;
        this.ShopName = this.WishList.ShopName;
      }
    }

    public override void Serialize(IDictionary<string, object> customValues)
    {
      customValues.Add("ExternalId", ExternalId);
      // WishListName is stored under the key Name, which Deserialize reads back into WishListName.
      customValues.Add("Name", WishListName);
      customValues.Add("ShopName", ShopName);
      WishList = WishList?.ToBaseType<WishList>();

      if (!this.IsAnonymousUser)
      {
        using (Utils.GDPRUtility gdprUtility = new Utils.GDPRUtility())
        {
          // Here the user id is turned into a facet before the list's own sensitive data is moved,
          // the reverse of the order events.
          this.UserIdFacet = gdprUtility.AddGDPRString(this.UserId);
          this.UserId = string.Empty;
          customValues.Add("UserIdFacet", (object) this.UserIdFacet);
          this.WishList?.MoveSensitiveDataToContactFacet(gdprUtility);
          gdprUtility.Submit();
        }
      }

      else
      {
        this.UserId = string.Empty;
        this.WishList?.RemoveSensitiveData();
      }

      // Always an empty string by this point, since both branches cleared UserId.
      customValues.Add("UserId", this.UserId);
      if (this.WishList != null)
      {
        this.AddEntityToEventDictionary(this.WishList, customValues, "WishList");
      }
    }

    public override void Deserialize(IDictionary<string, object> customValues)
    {
      this.ExternalId = this.GetMandatoryCustomValueAsObject<string>("ExternalId", customValues);
      this.UserId = this.GetMandatoryCustomValueAsObject<string>("UserId", customValues);
      this.WishListName = this.GetMandatoryCustomValueAsObject<string>("Name", customValues);
      this.ShopName = this.GetMandatoryCustomValueAsObject<string>("ShopName", customValues);
      this.WishList = this.GetOptionalCustomValueAsObject<WishList>("WishList", customValues);
      base.Deserialize(customValues);
    }

    protected virtual WishList GetWishFromArgs()
    {
      Assert.ArgumentNotNull(this.ServicePipelineArgs, "args");
      Sitecore.Diagnostics.Assert.IsTrue((this.ServicePipelineArgs.Result is CreateWishListResult), "args.Result is CreateWishListResult");
      return ((CreateWishListResult) this.ServicePipelineArgs.Result).WishList;
    }
  }
}
