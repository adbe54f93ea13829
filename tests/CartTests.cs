/*
 * Drives the cart service provider that the host configuration builds, one call at a time, and
 * checks both the cart each call returns and what a later LoadCart or GetCarts gives back. Each
 * test gets a fresh provider through Provider and works on carts of the storefront shop, reading
 * the page events that the calls register through Host.PageEvents. Where a test needs a known
 * visitor, it also sets up the tracker and the xConnect client. All tests share the host
 * collection, so xUnit runs them one after another; this matters because Tracker.Current,
 * TriggerPageEvent.PageEventsEnabled and the configuration factory are static.
 */
namespace Commerce.Tests
{
  using System;
  using System.Linq;
  using Sitecore.Analytics.Model;
  using Sitecore.Commerce.CustomModels.Facets.GDPR;
  using Sitecore.XConnect;
  using Sitecore.XConnect.Client;
  using Sitecore.Analytics;
  using Sitecore.Commerce.Entities;
  using Sitecore.Commerce.Entities.Carts;
  using Sitecore.Commerce.Services.Carts;
  using Xunit;

  [Collection("host")]
  public class CartTests
  {
    /// <summary>
    /// Host.Start runs before each provider is built. The tests expect it to leave no carts, page
    /// events or tracker changes from an earlier test: a first cart for a user must register Cart
    /// Created, never Cart Resumed, and a test that clears Tracker.Current must not break the next
    /// one.
    /// </summary>
    private static CartServiceProvider Provider()
    {
      Host.Start();
      return (CartServiceProvider)Sitecore.Configuration.Factory.CreateObject("cartServiceProvider", true);
    }

    /// <summary>
    /// Sets only the product id and the quantity; the line's ExternalCartLineId is left for the
    /// provider to assign.
    /// </summary>
    private static CartLine Line(string productId, decimal quantity)
    {
      return new CartLine { Product = new CartProduct { ProductId = productId }, Quantity = quantity };
    }

    [Fact]
    public void CreatedCartKeepsItsLinesAndIsResumedForTheSameUser()
    {
      var provider = Provider();
      var created = provider.CreateOrResumeCart(new CreateOrResumeCartRequest("storefront", "ann"));
      Assert.True(created.Success);
      Assert.False(string.IsNullOrEmpty(created.Cart.ExternalId));
      Assert.Equal(CartStatus.InProcess, created.Cart.Status);

      var added = provider.AddCartLines(new AddCartLinesRequest(created.Cart, new[] { Line("p1", 2), Line("p2", 1) }));
      // Line ids are the lines' positions in the cart, written as strings and starting at "0".
      Assert.Equal(new[] { "0", "1" }, added.AddedCartLineExternalIds);

      // A second create for the same user and shop resumes the first cart, lines included, instead
      // of making a new one.
      var resumed = provider.CreateOrResumeCart(new CreateOrResumeCartRequest("storefront", "ann"));
      Assert.Equal(created.Cart.ExternalId, resumed.Cart.ExternalId);
      Assert.Equal(new[] { "p1", "p2" }, resumed.Cart.Lines.Select(l => l.Product.ProductId));

      // Carts are kept per user, so another user gets a new, empty cart with its own id.
      var other = provider.CreateOrResumeCart(new CreateOrResumeCartRequest("storefront", "bob"));
      Assert.NotEqual(created.Cart.ExternalId, other.Cart.ExternalId);
      Assert.Empty(other.Cart.Lines);
    }

    [Fact]
    public void LockedCartRefusesChangesUntilUnlocked()
    {
      var provider = Provider();
      var cart = provider.CreateOrResumeCart(new CreateOrResumeCartRequest("storefront", "ann")).Cart;
      cart = provider.LockCart(new LockCartRequest(cart)).Cart;

      // A locked cart refuses the change: the call fails, the Lines Added To Cart event is not
      // registered and the saved cart gets no line.
      var refused = provider.AddCartLines(new AddCartLinesRequest(cart, new[] { Line("p1", 1) }));
      Assert.False(refused.Success);
      Assert.DoesNotContain(Host.PageEvents(), e => e.Name == "Lines Added To Cart");
      Assert.Empty(provider.LoadCart(new LoadCartRequest("storefront", cart.ExternalId, "ann")).Cart.Lines);

      // After unlocking, the same line is accepted and exactly one line is saved, so the refused
      // call left nothing behind.
      cart = provider.UnlockCart(new UnlockCartRequest(cart)).Cart;
      Assert.True(provider.AddCartLines(new AddCartLinesRequest(cart, new[] { Line("p1", 1) })).Success);
      Assert.Single(provider.LoadCart(new LoadCartRequest("storefront", cart.ExternalId, "ann")).Cart.Lines);
    }
    /// <summary>
    /// Creates or resumes the user's storefront cart and keeps only the cart from the result.
    /// </summary>
    private static Cart NewCart(CartServiceProvider provider, string user)
    {
      return provider.CreateOrResumeCart(new CreateOrResumeCartRequest("storefront", user)).Cart;
    }

    [Fact]
    public void CartCallsRegisterTheirPageEventsWithTheCartsValues()
    {
      var provider = Provider();
      var cart = NewCart(provider, "ann");
      cart = provider.AddCartLines(new AddCartLinesRequest(cart, new[] { Line("p1", 2) })).Cart;
      // The result of LockCart is not used; only the event it registers is checked.
      provider.LockCart(new LockCartRequest(cart));
      // A second call for the same user resumes the locked cart, which registers Cart Resumed
      // rather than Cart Created.
      NewCart(provider, "ann");

      var events = Host.PageEvents();
      // Each of the four calls registers exactly one page event, in call order.
      Assert.Equal(new[] { "Cart Created", "Lines Added To Cart", "Cart Locked", "Cart Resumed" }, events.Select(e => e.Name));
      Assert.Equal(cart.ExternalId, events[0].CustomValues["ExternalId"]);
      // The Cart custom value is a cart object, here holding the one line that was added.
      Assert.Equal("p1", ((Cart)events[1].CustomValues["Cart"]).Lines.Single().Product.ProductId);
      // The resumed event reports the state InProcess, both as StateName and in its text, even
      // though the cart was locked just before; the text ends with the cart's external id.
      Assert.Equal(CartStatus.InProcess, events[3].CustomValues["StateName"]);
      Assert.Equal("Cart resumed from state InProcess, cart " + cart.ExternalId, events[3].Text);
    }

    [Fact]
    public void KnownVisitorsCartEventKeepsTheUserIdInTheContactsGdprFacet()
    {
      var provider = Provider();
      // The contact is added and submitted before the cart call. Its source and identifier match
      // the identifier that is added to the tracker contact below, because the xConnect client
      // finds a contact only when both match.
      using (var client = new XConnectClient())
      {
        client.AddContact(new Sitecore.XConnect.Contact(new ContactIdentifier("commerce", "ann@example.org", ContactIdentifierType.Known)));
        client.Submit();
      }

      // The tracker visitor is made known and given the same commerce identifier, which links the
      // cart call to the stored contact.
      Tracker.Current.Contact.IdentificationLevel = ContactIdentificationLevel.Known;
      Tracker.Current.Contact.Identifiers.Add(new Sitecore.Analytics.Model.Entities.ContactIdentifier("commerce", "ann@example.org"));
      NewCart(provider, "ann");

      // The user id is blanked both in the event's UserId value and in the cart copy that the
      // event carries.
      var values = Host.PageEvents().Single().CustomValues;
      Assert.Equal(string.Empty, values["UserId"]);
      Assert.Equal(string.Empty, ((Cart)values["Cart"]).UserId);
      using (var client = new XConnectClient())
      {
        // The expand options name the same facet key that GetFacet reads; the xConnect client
        // shown ignores the options.
        var contact = client.Get(new IdentifiedContactReference("commerce", "ann@example.org"), new ContactExpandOptions("GDPRConnectStringListInfo"));
        // The blanked user id is kept in the contact's GDPR string list under the Guid held in the
        // event's UserIdFacet value.
        Assert.Equal("ann", contact.GetFacet<GDPRStringList>("GDPRConnectStringListInfo").GetValue((Guid)values["UserIdFacet"]));
      }
    }

    [Fact]
    public void UnknownPageEventFailsTheCallAndNoTrackerOnlyWhenPageEventsAreEnabled()
    {
      var provider = Provider();
      var cart = NewCart(provider, "ann");
      // With no tracker, a call that registers a page event fails while page events are enabled.
      Tracker.Current = null;
      Assert.False(provider.LockCart(new LockCartRequest(cart)).Success);
      // With page events off, the same call succeeds without a tracker. The switch is static, so
      // the finally block turns it back on for the other tests even if the assertion throws.
      Sitecore.Commerce.Pipelines.Common.TriggerPageEvent.PageEventsEnabled = false;
      try
      {
        Assert.True(provider.LockCart(new LockCartRequest(cart)).Success);
      }
      finally
      {
        Sitecore.Commerce.Pipelines.Common.TriggerPageEvent.PageEventsEnabled = true;
      }

      Tracker.Current = new TrackerVisit(new Sitecore.Analytics.Tracking.Contact(), "/cart");
      // A tracker is present again, but removing every page event definition from the
      // configuration leaves the event of UnlockCart unknown, so that call fails.
      Sitecore.Configuration.Factory.GetConfigNode("marketingDefinitions/pageEvents").RemoveAll();
      Assert.False(provider.UnlockCart(new UnlockCartRequest(cart)).Success);
    }

    [Fact]
    public void LinesAreUpdatedAndRemovedByTheirLineIds()
    {
      var provider = Provider();
      var cart = provider.AddCartLines(new AddCartLinesRequest(NewCart(provider, "ann"), new[] { Line("p1", 1), Line("p2", 1) })).Cart;

      var changed = Line("p1", 5);
      // Updates are matched by ExternalCartLineId, not by product: the changed line takes the id
      // of the first line.
      changed.ExternalCartLineId = cart.Lines[0].ExternalCartLineId;
      cart = provider.UpdateCartLines(new UpdateCartLinesRequest(cart, new[] { changed })).Cart;
      // cart.Lines[1] is read from the cart that UpdateCartLines returned, so it is the p2 line.
      cart = provider.RemoveCartLines(new RemoveCartLinesRequest(cart, new[] { cart.Lines[1] })).Cart;

      var saved = provider.LoadCart(new LoadCartRequest("storefront", cart.ExternalId, "ann")).Cart;
      // Worked result: p1 rises from 1 to 5, p2 is removed, and one line is saved.
      Assert.Equal(5m, saved.Lines.Single().Quantity);
      Assert.Equal("p1", saved.Lines.Single().Product.ProductId);
    }

    [Fact]
    public void PartiesAreAddedUpdatedAndRemovedWithTheirBuyerReference()
    {
      var provider = Provider();
      var cart = NewCart(provider, "ann");
      var added = provider.AddParties(new AddPartiesRequest(cart, new[] { new Party { FirstName = "Ann" }, new Party { FirstName = "Bob" } }));
      Assert.All(added.Parties, p => Assert.False(string.IsNullOrEmpty(p.ExternalId)));
      var bob = added.Parties.Last();

      // A party whose ExternalId matches no party in the cart is left out of the result: two are
      // sent and one comes back.
      var updated = provider.UpdateParties(new UpdatePartiesRequest(added.Cart, new[] { new Party { ExternalId = bob.ExternalId, FirstName = "Robert" }, new Party { ExternalId = "none" } }));
      Assert.Single(updated.Parties);

      cart = updated.Cart;
      // The buyer is set to the party that is about to be removed, so its removal must also clear
      // BuyerCustomerParty.
      cart.BuyerCustomerParty = new CartParty { ExternalId = bob.ExternalId };
      var removed = provider.RemoveParties(new RemovePartiesRequest(cart, new[] { bob }));
      // The removed party comes back as Robert, not as the Bob that was passed in, so the result
      // holds the party as saved after the update.
      Assert.Equal("Robert", removed.Parties.Single().FirstName);
      Assert.Null(removed.Cart.BuyerCustomerParty);
      Assert.Equal("Ann", provider.LoadCart(new LoadCartRequest("storefront", cart.ExternalId, "ann")).Cart.Parties.Single().FirstName);
    }

    [Fact]
    public void PaymentOfAnUnknownPartyIsRefusedAndAKnownOneAddedAndRemoved()
    {
      var provider = Provider();
      var cart = provider.AddParties(new AddPartiesRequest(NewCart(provider, "ann"), new[] { new Party { FirstName = "Ann" } })).Cart;

      // A payment whose PartyID names no party of the cart fails with one system message and adds
      // no payment.
      var refused = provider.AddPaymentInfo(new AddPaymentInfoRequest(cart, new[] { new PaymentInfo { PartyID = "missing" } }));
      Assert.Single(refused.SystemMessages);
      Assert.False(refused.Success);
      Assert.Empty(refused.Cart.Payment);

      // PartyID uses the external id that AddParties gave the party.
      var added = provider.AddPaymentInfo(new AddPaymentInfoRequest(cart, new[] { new PaymentInfo { PartyID = cart.Parties[0].ExternalId, PaymentMethodID = "card" } }));
      Assert.Equal("card", provider.LoadCart(new LoadCartRequest("storefront", cart.ExternalId, "ann")).Cart.Payment.Single().PaymentMethodID);

      // The payments that the add returned are passed back to RemovePaymentInfo; one is removed
      // and no payment stays saved.
      var removed = provider.RemovePaymentInfo(new RemovePaymentInfoRequest(added.Cart, added.Payments));
      Assert.Single(removed.Payments);
      Assert.Empty(provider.LoadCart(new LoadCartRequest("storefront", cart.ExternalId, "ann")).Cart.Payment);
    }

    [Fact]
    public void ShippingOfAnUnknownPartyIsRefusedAndAKnownOneAddedAndRemoved()
    {
      var provider = Provider();
      var cart = provider.AddParties(new AddPartiesRequest(NewCart(provider, "ann"), new[] { new Party { FirstName = "Ann" } })).Cart;

      // As with payments, an unknown PartyID fails the call and leaves Shipping empty.
      var refused = provider.AddShippingInfo(new AddShippingInfoRequest(cart, new[] { new ShippingInfo { PartyID = "missing" } }));
      Assert.False(refused.Success);
      Assert.Empty(refused.Cart.Shipping);

      var added = provider.AddShippingInfo(new AddShippingInfoRequest(cart, new[] { new ShippingInfo { PartyID = cart.Parties[0].ExternalId, ShippingMethodID = "post" } }));
      Assert.Equal("post", provider.LoadCart(new LoadCartRequest("storefront", cart.ExternalId, "ann")).Cart.Shipping.Single().ShippingMethodID);

      // The shipping entries returned by the add are removed again, and none stays saved.
      var removed = provider.RemoveShippingInfo(new RemoveShippingInfoRequest(added.Cart, added.ShippingInfo));
      Assert.Single(removed.ShippingInfo);
      Assert.Empty(provider.LoadCart(new LoadCartRequest("storefront", cart.ExternalId, "ann")).Cart.Shipping);
    }

    [Fact]
    public void SavedAndUpdatedCartsAreFoundByTheirUserUntilDeleted()
    {
      var provider = Provider();
      var ann = NewCart(provider, "ann");
      NewCart(provider, "bob");
      // The e-mail is set only on the caller's copy, so it reaches storage through SaveCart.
      ann.Email = "ann@example.org";
      Assert.True(provider.SaveCart(new SaveCartRequest(ann)).Success);
      // The update carries only a name; the cart found afterwards still has the saved e-mail, so
      // fields the update leaves unset are not cleared.
      provider.UpdateCart(new UpdateCartRequest(ann, new CartBase { Name = "wishes" }));

      // UserIds filters the carts by user, so one cart is found; without a filter, both carts of
      // the shop are found.
      var found = provider.GetCarts(new GetCartsRequest("storefront") { UserIds = new[] { "ann" } }).Carts.Single();
      Assert.Equal("wishes", found.Name);
      Assert.Equal("ann@example.org", found.Email);
      Assert.Equal(2, provider.GetCarts(new GetCartsRequest("storefront")).Carts.Count());

      provider.DeleteCart(new DeleteCartRequest(ann));
      // Once the cart is deleted, LoadCart succeeds with a null cart rather than failing.
      Assert.Null(provider.LoadCart(new LoadCartRequest("storefront", ann.ExternalId, "ann")).Cart);
    }

    [Fact]
    public void MergedCartGetsTheOtherCartsLinesWithNewLineIds()
    {
      var provider = Provider();
      var from = provider.AddCartLines(new AddCartLinesRequest(NewCart(provider, "guest"), new[] { Line("p2", 1), Line("p3", 1) })).Cart;
      var to = provider.AddCartLines(new AddCartLinesRequest(NewCart(provider, "ann"), new[] { Line("p1", 1) })).Cart;

      // The guest cart is merged into the user's cart, so the result is the user's cart.
      var merged = provider.MergeCart(new MergeCartRequest(from, to)).Cart;

      var saved = provider.LoadCart(new LoadCartRequest("storefront", merged.ExternalId, "ann")).Cart;
      Assert.Equal(new[] { "p1", "p2", "p3" }, saved.Lines.Select(l => l.Product.ProductId));
      // Merged lines are numbered again: p1 keeps "0", and the guest's lines, which were "0" and
      // "1", become "1" and "2".
      Assert.Equal(new[] { "0", "1", "2" }, saved.Lines.Select(l => l.ExternalCartLineId));

      // A cart with 11 lines has ids "0" to "10", so the merged line must get "11". This holds
      // only if the ids are handled as numbers; as text, "9" sorts after "10" and would be taken
      // as the largest.
      var full = provider.AddCartLines(new AddCartLinesRequest(NewCart(provider, "bob"), Enumerable.Range(0, 11).Select(i => Line("p" + i, 1)).ToList())).Cart;
      var one = provider.AddCartLines(new AddCartLinesRequest(NewCart(provider, "carl"), new[] { Line("p11", 1) })).Cart;
      Assert.Equal("11", provider.MergeCart(new MergeCartRequest(one, full)).Cart.Lines.Last().ExternalCartLineId);
    }

    [Fact]
    public void PageEventBlanksOnlyItsOwnCopyOfTheCart()
    {
      var provider = Provider();
      var cart = provider.AddParties(new AddPartiesRequest(NewCart(provider, "lea"), new[] { new Party { FirstName = "Lea", LastName = "Moe", Address1 = "2 Elm St", City = "Tromso", Email = "lea@example.net" } })).Cart;

      cart = provider.AddCartLines(new AddCartLinesRequest(cart, new[] { Line("p1", 3) })).Cart;
      // The cart returned to the caller still has the party's first name.
      Assert.Equal("Lea", cart.Parties.Single().FirstName);
      var saved = provider.LoadCart(new LoadCartRequest("storefront", cart.ExternalId, "lea")).Cart;
      // The saved cart also keeps the party's name, address and e-mail.
      Assert.Equal(new[] { "Lea", "2 Elm St", "lea@example.net" }, new[] { saved.Parties.Single().FirstName, saved.Parties.Single().Address1, saved.Parties.Single().Email });

      // The last event, Lines Added To Cart, carries a cart whose party has an empty first name.
      var registered = (Cart)Host.PageEvents().Last().CustomValues["Cart"];
      Assert.Equal(string.Empty, registered.Parties.Single().FirstName);
      // Changing the caller's cart afterwards leaves the event's cart at quantity 3, so the event
      // holds a separate copy.
      cart.Lines[0].Quantity = 4;
      Assert.Equal(3m, registered.Lines.Single().Quantity);
    }
  }
}
