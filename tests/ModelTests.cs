/*
 * Checks the custom xConnect model types without starting the host, and each test builds its own
 * objects, so the tests share no state and need no order. A Party blanks its personal fields and
 * gets them back from a GDPRPartyList entry, found through the key the list handed out. The
 * enum-like types convert to and from int and compare by number. The registered model lists its
 * types, facets and events, and a Cart's property removal reaches its child entities.
 */
namespace Commerce.Tests
{
  using System.Linq;
  using Sitecore.Commerce.CustomModels;
  using Sitecore.Commerce.CustomModels.Facets;
  using Sitecore.Commerce.CustomModels.Facets.GDPR;
  using Sitecore.Commerce.CustomModels.Models;
  using Sitecore.Commerce.CustomModels.PageEvents;
  using Xunit;

  public class ModelTests
  {
    [Fact]
    public void PartyClearsItsPersonalValuesAndGetsThemBackFromTheGdprPartyList()
    {
      var entityParty = new Sitecore.Commerce.Entities.Party { FirstName = "Ann", LastName = "Lee", Email = "ann@example.org", City = "Oslo", PhoneNumber = "123" };
      var list = new GDPRPartyList();
      var key = list.AddParty(entityParty);
      // Adding a party that differs only in Company must give a different key, so the key depends
      // on that field as well as on the shared ones.
      Assert.NotEqual(key, list.AddParty(new Sitecore.Commerce.Entities.Party { FirstName = "Ann", LastName = "Lee", Email = "ann@example.org", City = "Oslo", PhoneNumber = "123", Company = "Acme" }));
      // Facet holds the key from AddParty, and that key is how this Party finds its personal
      // values in the list later.
      var party = new Party { PartyId = "p1", FirstName = "Ann", LastName = "Lee", Email = "ann@example.org", City = "Oslo", PhoneNumber = "123", Facet = key, IsPrimary = true };

      // Clearing sets the personal fields to empty strings, while PartyId and IsPrimary keep their
      // values.
      party.ClearSensitiveValues();
      Assert.Equal(string.Empty, party.FirstName);
      Assert.Equal(string.Empty, party.PhoneNumber);
      Assert.Equal("p1", party.PartyId);
      Assert.True(party.IsPrimary);

      // A null source is accepted and leaves the cleared fields empty instead of throwing.
      party.RehydrateSensitiveValues(null);
      Assert.Equal(string.Empty, party.Email);

      // Looking up the Facet key in the list and rehydrating from that entry restores every field
      // that was cleared.
      party.RehydrateSensitiveValues(list.GetParty(party.Facet));
      Assert.Equal("Ann", party.FirstName);
      Assert.Equal("ann@example.org", party.Email);
      Assert.Equal("Oslo", party.City);
      Assert.Equal("123", party.PhoneNumber);
    }

    [Fact]
    public void EnumTypesCompareByValueAndConvertToAndFromInt()
    {
      // An int converts implicitly, and the result equals Date although its Name is empty, so ==
      // goes by number alone.
      PriceConditionType fromNumber = 2;
      Assert.True(fromNumber == PriceConditionType.Date);
      Assert.Equal(string.Empty, fromNumber.Name);
      // Equals accepts a boxed int 2 but not a long 2, so the comparison needs an int and not just
      // an equal number.
      Assert.True(PriceConditionType.Date.Equals(2));
      Assert.False(PriceConditionType.Date.Equals(2L));
      Assert.True(PriceConditionType.Quantity != PriceConditionType.Date);
      // Hash codes also come from the number only, so a new instance with 1 and another name
      // hashes like Quantity.
      Assert.Equal(PriceConditionType.Quantity.GetHashCode(), new PriceConditionType(1, "other").GetHashCode());
      Assert.Equal("1", PriceConditionType.Quantity.ToString());

      // Casting null to the type and then to int gives 0, so a missing value reads as zero.
      int none = (PriceConditionType)null;
      Assert.Equal(0, none);
      int pay = PaymentOptionType.PayLoyaltyCard;
      Assert.Equal(2, pay);
    }

    [Fact]
    public void ModelHoldsTheRegisteredTypesFacetsAndEventsAndIsBuiltOnEveryRead()
    {
      // Each read of Model builds a new model, as the NotSame check at the end shows, so keep a
      // local when reading several members.
      var model = RegisterConnectEventModels.Model;

      Assert.Equal("RegisterConnectEventModel", model.Name);
      Assert.Equal("0.1", model.Version.ToString());
      Assert.Contains(typeof(EnumType<StockStatus>), model.Types);
      Assert.Contains(typeof(StockStatus), model.Types);
      Assert.Contains(typeof(Cart), model.Types);
      Assert.Equal(typeof(GDPRPartyList), model.Facets["GDPRConnectPartyListInfo"]);
      Assert.Equal(typeof(CurrentCartFacet), model.Facets["ConnectCurrentCartFacet"]);
      // Exactly five facets are registered, and adding or removing one changes this count.
      Assert.Equal(5, model.Facets.Count);
      Assert.Contains(typeof(SearchPageEvent), model.EventTypes);
      Assert.Contains(typeof(Sitecore.Commerce.CustomModels.Goals.VisitorOrderCreatedGoal), model.EventTypes);
      Assert.Contains(typeof(Sitecore.Commerce.CustomModels.Outcomes.AbandonedCartOutcome), model.EventTypes);
      Assert.True(model.Knows(typeof(Sitecore.XConnect.Contact)));
      Assert.NotSame(model, RegisterConnectEventModels.Model);
    }

    [Fact]
    public void CartRemovesThePropertiesOfItsWholeEntityTree()
    {
      var line = new CartLine();
      line.SetPropertyValue("note", "x");
      var cart = new Cart { CartLines = { line }, Parties = { new Party() } };
      cart.SetPropertyValue("a", 1);
      // The properties read here still hold "a" after removal, so this result does not change when
      // the cart's properties are removed later.
      var before = cart.GetProperties();

      cart.RemoveAllProperties();

      Assert.False(cart.ContainsKey("a"));
      Assert.False(line.ContainsKey("note"));
      Assert.True(before.ContainsKey("a"));
      // Setting CartLines to null throws instead of leaving the cart without a collection.
      Assert.Throws<System.ArgumentNullException>(() => cart.CartLines = null);
    }
  }
}
