/*
 * Exercises the customer service provider against the loaded host. Users and customers are
 * created, read, updated, disabled, enabled, searched and deleted. The tests check both the
 * provider results and the stores behind them: membership, roles, the user repository and xConnect
 * contacts. Every test calls Provider first, so configuration is reloaded and a new visit is
 * started. Names get a fresh GUID suffix so that repeated runs create distinct accounts. The last
 * test reads the page events these calls record and their converted forms.
 */
namespace Commerce.Tests
{
  using System;
  using System.Collections.Generic;
  using System.Linq;
  using Sitecore.Commerce.Entities.Customers;
  using Sitecore.Commerce.Pipelines.Customers.CreateUser;
  using Sitecore.Commerce.Services.Customers;
  using Sitecore.XConnect;
  using Sitecore.XConnect.Client;
  using Sitecore.XConnect.Collection.Model;
  using Xunit;

  [Collection("host")]
  public class CustomerTests
  {
    /// <summary>
    /// Starts the host before resolving the provider, so the provider is built from freshly loaded
    /// configuration and the visit's page events begin empty.
    /// </summary>
    private static CustomerServiceProvider Provider()
    {
      Host.Start();
      return (CustomerServiceProvider)Sitecore.Configuration.Factory.CreateObject("customerServiceProvider", true);
    }

    /// <summary>
    /// The N format gives 32 hex digits without hyphens, so each call returns the prefix followed
    /// by a new run of digits.
    /// </summary>
    private static string NewName(string prefix)
    {
      return prefix + Guid.NewGuid().ToString("N");
    }

    [Fact]
    public void CreatedUserIsStoredWithItsRoleAndContactAndRefusedTwice()
    {
      var provider = Provider();
      var name = NewName("ann");
      var created = provider.CreateUser(new CreateUserRequest(name, "secret", "ann@example.org", "storefront"));

      // The provider puts the domain in front of the given name, so a name passed without a domain
      // comes back as CommerceUsers\ plus that name.
      Assert.Equal("CommerceUsers\\" + name, created.CommerceUser.UserName);
      Assert.Equal(new[] { "storefront" }, created.CommerceUser.Shops);
      // With no external id on the request, creation still succeeds but reports this as its single
      // system message.
      Assert.Equal("User created but external Id was not provided.", created.SystemMessages.Single().Message);
      // The created user is placed in the commerce users role, which is checked through the
      // membership role API.
      Assert.True(System.Web.Security.Roles.IsUserInRole(created.CommerceUser.UserName, "CommerceUsers\\Commerce Users"));
      using (var client = new XConnectClient())
      {
        // The contact is identified by the CommerceUser source and the full domain user name. The
        // Emails facet must be expanded here for GetFacet to return it.
        var contact = client.Get(new IdentifiedContactReference("CommerceUser", created.CommerceUser.UserName), new ContactExpandOptions("Emails"));
        Assert.Equal("ann@example.org", contact.GetFacet<EmailAddressList>("Emails").PreferredEmail.SmtpAddress);
      }

      // A second create with the same name returns no user, even with a different password and
      // email.
      var again = provider.CreateUser(new CreateUserRequest(name, "other", "other@example.org", "storefront"));
      Assert.Null(again.CommerceUser);
    }

    [Fact]
    public void UserOfAnotherDomainIsRefused()
    {
      var provider = Provider();
      // A name that already carries another domain is rejected with an exception rather than a
      // failed result.
      Assert.Throws<InvalidDomainException>(() => provider.CreateUser(new CreateUserRequest("Other\\bob", "secret", "bob@example.org", "storefront")));
      // No user is stored under the prefixed name, so the refusal happens before anything is
      // written.
      Assert.False(Sitecore.Security.Accounts.User.Exists("CommerceUsers\\Other\\bob"));
    }

    [Fact]
    public void CustomerIsCreatedFoundGivenUsersAndPaymentsAndDeleted()
    {
      var provider = Provider();
      var name = NewName("acme");
      var customer = new CommerceCustomer { Name = name, ExternalId = "c1", Shops = new List<string> { "storefront" } };
      Assert.True(provider.CreateCustomer(new CreateCustomerRequest(customer)).Success);
      // Creating the same customer again fails, with the already-exists message as its only system
      // message.
      Assert.Equal("Customer could not be created. It already exists.", provider.CreateCustomer(new CreateCustomerRequest(customer)).SystemMessages.Single().Message);
      // The last system message is read, and for a customer with no Shops it holds the shops
      // failure.
      Assert.Equal("Customer could not be created. Shops are not valid.", provider.CreateCustomer(new CreateCustomerRequest(new CommerceCustomer { Name = NewName("none") })).SystemMessages.Last().Message);

      var found = provider.GetCustomer(new GetCustomerRequest(name)).CommerceCustomer;
      Assert.Equal("c1", found.ExternalId);

      // User ids are deduplicated without regard to case, keeping the first spelling: u1, u2 and
      // U1 give u1 and u2.
      Assert.Equal(new[] { "u1", "u2" }, provider.AddUsers(new AddUsersRequest(found, new List<string> { "u1", "u2", "U1" })).UserIds);
      provider.RemoveUsers(new RemoveUsersRequest(found, new List<string> { "u1" }));
      // Re-reads the customer so that the assertion sees the stored user list, not the local
      // object.
      found = provider.GetCustomer(new GetCustomerRequest(name)).CommerceCustomer;
      Assert.Equal(new[] { "u2" }, found.Users);

      var payment = new CustomerPaymentInfo { ExternalId = "p1", PaymentMethodID = "card" };
      provider.AddCustomerPaymentInfo(new AddCustomerPaymentInfoRequest(found, new List<CustomerPaymentInfo> { payment }));
      Assert.Equal("card", provider.GetCustomer(new GetCustomerRequest(name)).CommerceCustomer.Payments.Single().PaymentMethodID);
      // Removing the one added payment leaves the stored Payments list empty rather than null.
      provider.RemoveCustomerPaymentInfo(new RemoveCustomerPaymentInfoRequest(found, new List<CustomerPaymentInfo> { payment }));
      Assert.Empty(provider.GetCustomer(new GetCustomerRequest(name)).CommerceCustomer.Payments);

      Assert.True(provider.DeleteCustomer(new DeleteCustomerRequest(found)).Success);
      // After deletion the lookup returns a result whose customer is null rather than throwing.
      Assert.Null(provider.GetCustomer(new GetCustomerRequest(name)).CommerceCustomer);
      // Deleting a second time reports that the customer does not exist, as the single message.
      Assert.Equal("Customer could not be deleted. It does not exist.", provider.DeleteCustomer(new DeleteCustomerRequest(found)).SystemMessages.Single().Message);
    }

    [Fact]
    public void CustomersAreAddedToAndRemovedFromTheStoredUser()
    {
      var provider = Provider();
      var user = provider.CreateUser(new CreateUserRequest(NewName("ann"), "secret", "ann@example.org", "storefront")).CommerceUser;
      // The repository is resolved from the same configuration to read what was stored for the
      // user, apart from what the provider returns.
      var repository = (Sitecore.Commerce.Data.Customers.IUserRepository)Sitecore.Configuration.Factory.CreateObject("userRepository", true);

      // Customer ids are deduplicated ignoring case, keeping the first spelling: c1, c2 and C1
      // give c1 and c2. The stored user holds the same list.
      Assert.Equal(new[] { "c1", "c2" }, provider.AddCustomers(new AddCustomersRequest(user, new List<string> { "c1", "c2", "C1" })).CustomerIds);
      Assert.Equal(new[] { "c1", "c2" }, repository.Get(user.UserName).Customers);

      // Removal also ignores case: removing C1 drops the stored c1 and leaves c2.
      Assert.Equal(new[] { "c2" }, provider.RemoveCustomers(new RemoveCustomersRequest(user, new List<string> { "C1" })).CustomerIds);
      Assert.Equal(new[] { "c2" }, repository.Get(user.UserName).Customers);
    }
    [Fact]
    public void UserIsFoundUpdatedDisabledEnabledGivenANewPasswordAndDeleted()
    {
      var provider = Provider();
      var name = NewName("ann");
      provider.CreateUser(new CreateUserRequest(name, "secret", "ann@example.org", "storefront"));
      // The lookup takes the name without the domain, as it was given to create.
      var user = provider.GetUser(new GetUserRequest(name)).CommerceUser;

      user.Email = "ann@example.com";
      user.FirstName = "Ann";
      // The update writes the email and first name both to the stored user and to the xConnect
      // contact, which is checked on the Emails and Personal facets below.
      provider.UpdateUser(new UpdateUserRequest(user));
      Assert.Equal("ann@example.com", provider.GetUser(new GetUserRequest(name)).CommerceUser.Email);
      Assert.Equal("Ann", provider.GetUser(new GetUserRequest(name)).CommerceUser.FirstName);
      using (var client = new XConnectClient())
      {
        var contact = client.Get(new IdentifiedContactReference("CommerceUser", user.UserName), new ContactExpandOptions("Emails", "Personal"));
        Assert.Equal("ann@example.com", contact.GetFacet<EmailAddressList>("Emails").PreferredEmail.SmtpAddress);
        Assert.Equal("Ann", contact.GetFacet<PersonalInformation>("Personal").FirstName);
      }

      provider.DisableUser(new DisableUserRequest(user));
      // Contains is used because the disabled search can also return disabled users from earlier
      // runs.
      var disabled = provider.GetUsers(new GetUsersRequest(new UserSearchCriteria { IsDisabled = true })).CommerceUsers;
      Assert.Contains(disabled, u => u.UserName == user.UserName);
      // A disabled user fails membership validation even with the right password.
      Assert.False(System.Web.Security.Membership.ValidateUser(user.UserName, "secret"));
      provider.EnableUser(new EnableUserRequest(user));
      Assert.False(provider.GetUser(new GetUserRequest(name)).CommerceUser.IsDisabled);

      // Changing the password needs the current one. The wrong one gives an unsuccessful result,
      // the right one succeeds, and the new password then validates.
      Assert.False(provider.UpdatePassword(new UpdatePasswordRequest(user.UserName, "wrong", "new")).Success);
      Assert.True(provider.UpdatePassword(new UpdatePasswordRequest(user.UserName, "secret", "new")).Success);
      Assert.True(System.Web.Security.Membership.ValidateUser(user.UserName, "new"));

      provider.DeleteUser(new DeleteUserRequest(user));
      Assert.Null(provider.GetUser(new GetUserRequest(name)).CommerceUser);
      // Updating a user after deletion returns no user.
      Assert.Null(provider.UpdateUser(new UpdateUserRequest(user)).CommerceUser);
    }

    [Fact]
    public void CustomerIsUpdatedDisabledEnabledAndFoundBySearch()
    {
      var provider = Provider();
      var name = NewName("acme");
      var customer = provider.CreateCustomer(new CreateCustomerRequest(new CommerceCustomer { Name = name, ExternalId = "c9", Shops = new List<string> { "storefront" } })).CommerceCustomer;

      // Shops is changed on the object returned by create and then saved with UpdateCustomer, so
      // the search by the outlet shop finds the customer only if the update was stored.
      customer.Shops.Add("outlet");
      provider.UpdateCustomer(new UpdateCustomerRequest(customer));
      provider.DisableCustomer(new DisableCustomerRequest(customer));
      var found = provider.GetCustomers(new GetCustomersRequest(new CustomerSearchCriteria { ShopName = "outlet", IsDisabled = true })).CommerceCustomers;
      // The search can return other stored customers that match, so the one with ExternalId c9 is
      // picked. Its Name carries the CommerceCustomers domain prefix.
      Assert.Equal("CommerceCustomers\\" + name, found.Single(c => c.ExternalId == "c9").Name);

      provider.EnableCustomer(new EnableCustomerRequest(customer));
      // The search by Name uses the name without the domain, as it was created.
      Assert.False(provider.GetCustomers(new GetCustomersRequest(new CustomerSearchCriteria { Name = name })).CommerceCustomers.Single().IsDisabled);
    }

    [Fact]
    public void CustomerPartiesAndPaymentsAreAddedUpdatedAndRemoved()
    {
      var provider = Provider();
      var customer = provider.CreateCustomer(new CreateCustomerRequest(new CommerceCustomer { Name = NewName("acme"), ExternalId = "c1", Shops = new List<string> { "storefront" } })).CommerceCustomer;

      // Both parties are added in one call, and the result lists both.
      var added = provider.AddParties(new AddPartiesRequest(customer, new List<Sitecore.Commerce.Entities.Party> { new Sitecore.Commerce.Entities.Party { ExternalId = "a1", PartyId = "a1", City = "Oslo" }, new Sitecore.Commerce.Entities.Party { ExternalId = "a2", PartyId = "a2", City = "Bergen" } }));
      Assert.Equal(2, added.Parties.Count);
      // Parties are matched by id: the update changes the city of a1 and the removal takes a2 out,
      // leaving a1 with its new city.
      provider.UpdateParties(new UpdatePartiesRequest(customer, new List<Sitecore.Commerce.Entities.Party> { new Sitecore.Commerce.Entities.Party { ExternalId = "a1", PartyId = "a1", City = "Trondheim" } }));
      provider.RemoveParties(new RemovePartiesRequest(customer, new List<Sitecore.Commerce.Entities.Party> { new Sitecore.Commerce.Entities.Party { ExternalId = "a2", PartyId = "a2" } }));
      Assert.Equal("Trondheim", provider.GetParties(new GetPartiesRequest(customer)).Parties.Single().City);

      // A customer party links a party id to the customer under a name and type. The later update
      // with the same ExternalId replaces that name.
      provider.AddCustomerParties(new AddCustomerPartiesRequest(customer, new List<CustomerParty> { new CustomerParty { ExternalId = "cp1", PartyID = "a1", Name = "home", PartyType = CustomerPartyTypes.BuyerParty } }));
      provider.UpdateCustomerParties(new UpdateCustomerPartiesRequest(customer, new List<CustomerParty> { new CustomerParty { ExternalId = "cp1", PartyID = "a1", Name = "office", PartyType = CustomerPartyTypes.BuyerParty } }));
      Assert.Equal("office", provider.GetCustomer(new GetCustomerRequest(customer.Name)).CommerceCustomer.Parties.Single().Name);
      provider.RemoveCustomerParties(new RemoveCustomerPartiesRequest(customer, new List<CustomerParty> { new CustomerParty { ExternalId = "cp1", PartyID = "a1" } }));
      Assert.Empty(provider.GetCustomer(new GetCustomerRequest(customer.Name)).CommerceCustomer.Parties);

      // Updating payment info p1 replaces its method, so a single entry remains.
      provider.AddCustomerPaymentInfo(new AddCustomerPaymentInfoRequest(customer, new List<CustomerPaymentInfo> { new CustomerPaymentInfo { ExternalId = "p1", PaymentMethodID = "card" } }));
      provider.UpdateCustomerPaymentInfo(new UpdateCustomerPaymentInfoRequest(customer, new List<CustomerPaymentInfo> { new CustomerPaymentInfo { ExternalId = "p1", PaymentMethodID = "invoice" } }));
      Assert.Equal("invoice", provider.GetCustomer(new GetCustomerRequest(customer.Name)).CommerceCustomer.Payments.Single().PaymentMethodID);
    }
    [Fact]
    public void AccountCallsRegisterTheirGoalsAndPageEvents()
    {
      // Only these four calls record page events, and the fresh visit started by Provider keeps
      // them in call order.
      var provider = Provider();
      var user = provider.CreateUser(new CreateUserRequest(NewName("ann"), "secret", "ann@example.org", "storefront")).CommerceUser;
      provider.DisableUser(new DisableUserRequest(user));
      var customer = provider.CreateCustomer(new CreateCustomerRequest(new CommerceCustomer { Name = NewName("acme"), ExternalId = "c1", Shops = new List<string> { "storefront", "outlet" } })).CommerceCustomer;
      provider.DeleteCustomer(new DeleteCustomerRequest(customer));

      var events = Host.PageEvents();
      Assert.Equal(new[] { "User Account Created", "User Account Disabled", "Customer Account Created", "Customer Account Deleted" }, events.Select(e => e.Name));
      // The tracked user-created event carries this page event definition id.
      Assert.Equal(new Guid("{582776A8-FA49-4882-9924-A36DF50954DF}"), events[0].PageEventDefinitionId);
      Assert.Equal("storefront", events[0].CustomValues["ShopName"]);
      // The UserName custom value is recorded as an empty string, not as the created user's name.
      Assert.Equal(string.Empty, events[0].CustomValues["UserName"]);
      // Several shops are joined with a vertical bar into one ShopName value, both on the tracked
      // event and after conversion.
      Assert.Equal("storefront|outlet", events[2].CustomValues["ShopName"]);
      // The customer stored on the delete event has an empty Name.
      Assert.Equal(string.Empty, ((CommerceCustomer)events[3].CustomValues["Customer"]).Name);

      // The converted disable event carries the shop the user was created in.
      Assert.Equal("storefront", ((Sitecore.Commerce.CustomModels.PageEvents.UserAccountDisabledPageEvent)Host.ConvertToXConnect(events[1])).ShopName);
      Assert.Equal("storefront|outlet", ((Sitecore.Commerce.CustomModels.PageEvents.CustomerAccountDeletedPageEvent)Host.ConvertToXConnect(events[3])).ShopName);
    }
  }
}
