/*
 * Records one analytics event when wish lists are e-mailed, holding one WishListAnalyticsData per
 * list taken from the EmailWishListsRequest. Initialize builds these child entries from the
 * request, each initialized with the same pipeline args. Serialize nests each child's own
 * dictionary under the single "WishLists" key, so every list goes through its own personal-data
 * handling. Deserialize rebuilds the children from that list of dictionaries.
 */
using Sitecore.Commerce.Entities.WishLists;
using Sitecore.Commerce.Pipelines;
using Sitecore.Commerce.Services.WishLists;
using Sitecore.Diagnostics;
using System.Collections.Generic;
using System.Diagnostics.CodeAnalysis;
using System.Linq;

namespace Sitecore.Commerce.AnalyticsData
{
  public class WishListsEmailedAnalyticsData : BaseAnalyticsData
  {
    [SuppressMessage("Microsoft.Usage", "CA2227:CollectionPropertiesShouldBeReadOnly")]
    public List<WishListAnalyticsData> WishLists { get; set; }

    public override void Initialize(ServicePipelineArgs args)
    {
      base.Initialize(args);

      var wishLists = GetWishListsFromArgs();
      InitializeWishListData(wishLists);
    }

    public override void Serialize(IDictionary<string, object> customValues)
    {
      customValues.Add("WishLists", ReturnWishListsCustomValues());
    }

    public override void Deserialize(IDictionary<string, object> customValues)
    {
      this.WishLists = new List<WishListAnalyticsData>();

      // Expects the shape written by Serialize, a list of per-list dictionaries, and passes each
      // one to a fresh child created by the factory.
      var wishListsValue = customValues["WishLists"] as List<Dictionary<string, object>>;
      foreach (var item in wishListsValue ?? new List<Dictionary<string, object>>())
      {
        var wishList = AnalyticsDataInitializerFactory.Create<WishListAnalyticsData>();
        wishList.Deserialize(item);
        this.WishLists.Add(wishList);
      }

      base.Deserialize(customValues);
    }

    protected virtual IEnumerable<WishList> GetWishListsFromArgs()
    {
      Assert.ArgumentNotNull(ServicePipelineArgs, "args");
      Assert.IsTrue(ServicePipelineArgs.Request is EmailWishListsRequest, "args.Request is EmailWishListsRequest");

      var request = ServicePipelineArgs.Request as EmailWishListsRequest;
      return request.WishLists;
    }

    protected virtual IEnumerable<IDictionary<string, object>> ReturnWishListsCustomValues()
    {
      // With no lists this returns null, so the "WishLists" entry is stored as null rather than as
      // an empty list.
      if (this.WishLists.Any())
      {
        var wishListsValues = new List<Dictionary<string, object>>();
        foreach (var wishList in this.WishLists)
        {
          var wishListValues = new Dictionary<string, object>();
          wishList.Serialize(wishListValues);

          wishListsValues.Add(wishListValues);
        }

        return wishListsValues;
      }

      return null;
    }

    /// <summary>
    /// Replaces any previous children; an empty sequence leaves WishLists empty, which later makes
    /// Serialize store null.
    /// </summary>
    protected virtual void InitializeWishListData(IEnumerable<WishList> wishLists)
    {
      Assert.ArgumentNotNull(wishLists, "cartLines");

      this.WishLists = new List<WishListAnalyticsData>();

      foreach (var wishList in wishLists)
      {
        var wishListData = AnalyticsDataInitializerFactory.Create<WishListAnalyticsData>();
        wishListData.Initialize(ServicePipelineArgs, wishList);
        this.WishLists.Add(wishListData);
      }
    }
  }
}
