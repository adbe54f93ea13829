/*
 * Checks that each wish-list call on the service provider reaches the tracker as a page event
 * carrying the request's values. Every test must call Provider first. It starts the host, plugs
 * the in-process ExternalWishLists processor into five wish-list pipelines and empties its shared
 * store. Create, get, add, update and remove then run against that store. Print, email, delete and
 * get-lists have no case in the processor, so the second test builds its wish lists by hand.
 * Recorded events are read back through Host.PageEvents in call order.
 */
namespace Commerce.Tests
{
  using System;
  using System.Collections.Generic;
  using System.Linq;
  using Sitecore.Commerce.Entities.Carts;
  using Sitecore.Commerce.Entities.WishLists;
  using Sitecore.Commerce.Pipelines;
  using Sitecore.Commerce.Services.WishLists;
  using Sitecore.Configuration;
  using Xunit;

  [Collection("host")]
  public class WishListTests
  {
    /// <summary>
    /// The order matters: the host must be started before plugging in, and Store is static, so it
    /// is cleared to keep one test's lists out of the next.
    /// </summary>
    private static WishListServiceProvider Provider()
    {
      Host.Start();
      // Only these five pipelines get the processor.
      Host.PlugInExternalSystem(typeof(ExternalWishLists), "commerce.wishLists.createWishList", "commerce.wishLists.getWishList", "commerce.wishLists.addLinesToWishList", "commerce.wishLists.updateWishListLines", "commerce.wishLists.removeWishListLines");

      ExternalWishLists.Store.Clear();
      return (WishListServiceProvider)Factory.CreateObject("wishListServiceProvider", true);
    }

    private static WishListLine Line(string productId, decimal quantity)
    {
      return new WishListLine { Product = new CartProduct { ProductId = productId }, Quantity = quantity };
    }

    [Fact]
    public void LinesAddedUpdatedAndRemovedReachTheTrackerWithTheirValues()
    {
      var provider = Provider();
      var wishList = provider.CreateWishList(new CreateWishListRequest("ann", "birthday", "storefront")).WishList;
      // A round trip: the get request finds the list by the GUID that create generated.
      Assert.Equal(wishList.ExternalId, provider.GetWishList(new GetWishListRequest("ann", wishList.ExternalId, "storefront")).WishList.ExternalId);

      wishList = provider.AddLinesToWishList(new AddLinesToWishListRequest(wishList, new[] { Line("p1", 1), Line("p2", 2) })).WishList;
      var changed = Line("p2", 3);
      // Borrowing the stored p2 line's ExternalId makes the update replace that line, so its event
      // carries quantity 3.
      changed.ExternalId = wishList.Lines[1].ExternalId;
      provider.UpdateWishListLines(new UpdateWishListLinesRequest(wishList, new[] { changed }));
      // Removes the p1 line, leaving only p2 in the store, as checked at the end.
      provider.RemoveWishListLines(new RemoveWishListLinesRequest(wishList, new[] { wishList.Lines[0].ExternalId }));

      var events = Host.PageEvents();
      // The get call is expected to add no event here.
      Assert.Equal(new[] { "Wish List Created", "Lines Added To Wish List", "Lines Updated On Wish List", "Lines Removed From Wish List" }, events.Select(e => e.Name));
      Assert.Equal("birthday", events[0].CustomValues["Name"]);
      Assert.Equal(new[] { "p1", "p2" }, ((IEnumerable<IDictionary<string, object>>)events[1].CustomValues["WishListLines"]).Select(l => l["Product"]));
      Assert.Equal(3m, ((IEnumerable<IDictionary<string, object>>)events[2].CustomValues["WishListLines"]).Single()["Quantity"]);
      Assert.Equal("p1", ((IEnumerable<IDictionary<string, object>>)events[3].CustomValues["WishListLines"]).Single()["Product"]);
      Assert.Equal("p2", ExternalWishLists.Store[wishList.ExternalId].Lines.Single().Product.ProductId);
    }

    [Fact]
    public void DeletedPrintedAndEmailedWishListsReachTheTrackerButAFailedCallDoesNot()
    {
      var provider = Provider();
      var wishList = new WishList { ExternalId = "w1", Name = "birthday", UserId = "ann", ShopName = "storefront" };
      wishList.Lines.Add(Line("p1", 1));

      provider.PrintWishList(new PrintWishListRequest(wishList));
      provider.EmailWishLists(new EmailWishListsRequest(new[] { wishList, new WishList { ExternalId = "w2", Name = "other", ShopName = "storefront" } }));
      provider.DeleteWishList(new DeleteWishListRequest(wishList));
      // The name "fail" makes the processor report failure, so no wish list comes back and no
      // "Wish List Created" event is expected below.
      Assert.Null(provider.CreateWishList(new CreateWishListRequest("ann", "fail", "storefront")).WishList);

      var events = Host.PageEvents();
      Assert.Equal(new[] { "Wish List Printed", "Wish Lists Emailed", "Wish List Deleted" }, events.Select(e => e.Name));
      Assert.Equal("w1", events[0].CustomValues["ExternalId"]);
      Assert.Equal(new[] { "w1", "w2" }, ((IEnumerable<IDictionary<string, object>>)events[1].CustomValues["WishLists"]).Select(l => l["ExternalId"]));
      Assert.Equal("w1", events[2].CustomValues["ExternalId"]);

      var deleted = Assert.IsType<Sitecore.Commerce.CustomModels.PageEvents.WishListDeletedPageEvent>(Host.ConvertToXConnect(events[2]));
      Assert.Equal("w1", deleted.ExternalId);
      // No processor is plugged into this pipeline.
      Assert.Empty(provider.GetWishLists(new GetWishListsRequest("ann", "storefront")).SystemMessages);
    }

    /// <summary>
    /// Plays the external commerce system that plugs its processors into the wish-list pipelines:
    /// keeps the wish lists and fills each result from its request. A list named "fail" is refused.
    /// </summary>
    public class ExternalWishLists : PipelineProcessor<ServicePipelineArgs>
    {
      /// <summary>
      /// Keyed by ExternalId and shared by every test in the class.
      /// </summary>
      public static readonly Dictionary<string, WishList> Store = new Dictionary<string, WishList>();

      public override void Process(ServicePipelineArgs args)
      {
        switch (args.Request)
        {
          case CreateWishListRequest create:
            // Gets a fresh GUID as its ExternalId, but is stored and returned only when the call
            // succeeds.
            var created = new WishList { ExternalId = Guid.NewGuid().ToString(), Name = create.WishListName, UserId = create.UserId, ShopName = create.Shop.Name };
            args.Result.Success = create.WishListName != "fail";
            if (args.Result.Success)
            {
              Store[created.ExternalId] = created;
              ((CreateWishListResult)args.Result).WishList = created;
            }

            break;
          case GetWishListRequest get:
            ((GetWishListResult)args.Result).WishList = Store[get.WishListId];
            break;
          case AddLinesToWishListRequest add:
            var lines = add.Lines.ToList();
            // ToList copies only the references, so the request's own line objects receive the new
            // IDs.
            lines.ForEach(l => l.ExternalId = Guid.NewGuid().ToString());
            Store[add.WishList.ExternalId].Lines.AddRange(lines);
            ((AddLinesToWishListResult)args.Result).WishList = Store[add.WishList.ExternalId];
            ((AddLinesToWishListResult)args.Result).AddedLines = lines.AsReadOnly();
            break;
          case UpdateWishListLinesRequest update:
            var stored = Store[update.WishList.ExternalId];
            // Keeps the stored order, swapping in each update line whose ExternalId matches.
            // Update lines with unknown IDs change nothing here, yet are still reported as
            // updated.
            stored.Lines = stored.Lines.Select(l => update.Lines.FirstOrDefault(u => u.ExternalId == l.ExternalId) ?? l).ToList();
            ((UpdateWishListLinesResult)args.Result).WishList = stored;
            ((UpdateWishListLinesResult)args.Result).UpdatedLines = update.Lines.ToList().AsReadOnly();
            break;
          case RemoveWishListLinesRequest remove:
            var list = Store[remove.WishList.ExternalId];
            // Only lines whose IDs were asked for are collected; these go to the result as
            // RemovedLines.
            var removed = list.Lines.Where(l => remove.LineIds.Contains(l.ExternalId)).ToList();
            list.Lines = list.Lines.Except(removed).ToList();
            ((RemoveWishListLinesResult)args.Result).WishList = list;
            ((RemoveWishListLinesResult)args.Result).RemovedLines = removed.AsReadOnly();
            break;
        }
      }
    }
  }
}
