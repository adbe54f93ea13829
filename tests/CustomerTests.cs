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
    private static CustomerServiceProvider Provider()
    {
      Host.Start();
      return (CustomerServiceProvider)Sitecore.Configuration.Factory.CreateObject("customerServiceProvider", true);
    }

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

      Assert.Equal("CommerceUsers\\" + name, created.CommerceUser.UserName);
      Assert.Equal(new[] { "storefront" }, created.CommerceUser.Shops);
      Assert.Equal("User created but external Id was not provided.", created.SystemMessages.Single().Message);
      Assert.True(System.Web.Security.Roles.IsUserInRole(created.CommerceUser.UserName, "CommerceUsers\\Commerce Users"));
      using (var client = new XConnectClient())
      {
        var contact = client.Get(new IdentifiedContactReference("CommerceUser", created.CommerceUser.UserName), new ContactExpandOptions("Emails"));
        Assert.Equal("ann@example.org", contact.GetFacet<EmailAddressList>("Emails").PreferredEmail.SmtpAddress);
      }

      var again = provider.CreateUser(new CreateUserRequest(name, "other", "other@example.org", "storefront"));
      Assert.Null(again.CommerceUser);
    }

    [Fact]
    public void UserOfAnotherDomainIsRefused()
    {
      var provider = Provider();
      Assert.Throws<InvalidDomainException>(() => provider.CreateUser(new CreateUserRequest("Other\\bob", "secret", "bob@example.org", "storefront")));
      Assert.False(Sitecore.Security.Accounts.User.Exists("CommerceUsers\\Other\\bob"));
    }

    [Fact]
    public void CustomerIsCreatedFoundGivenUsersAndPaymentsAndDeleted()
    {
      var provider = Provider();
      var name = NewName("acme");
      var customer = new CommerceCustomer { Name = name, ExternalId = "c1", Shops = new List<string> { "storefront" } };
      Assert.True(provider.CreateCustomer(new CreateCustomerRequest(customer)).Success);
      Assert.Equal("Customer could not be created. It already exists.", provider.CreateCustomer(new CreateCustomerRequest(customer)).SystemMessages.Single().Message);
      Assert.Equal("Customer could not be created. Shops are not valid.", provider.CreateCustomer(new CreateCustomerRequest(new CommerceCustomer { Name = NewName("none") })).SystemMessages.Last().Message);

      var found = provider.GetCustomer(new GetCustomerRequest(name)).CommerceCustomer;
      Assert.Equal("c1", found.ExternalId);

      Assert.Equal(new[] { "u1", "u2" }, provider.AddUsers(new AddUsersRequest(found, new List<string> { "u1", "u2", "U1" })).UserIds);
      provider.RemoveUsers(new RemoveUsersRequest(found, new List<string> { "u1" }));
      found = provider.GetCustomer(new GetCustomerRequest(name)).CommerceCustomer;
      Assert.Equal(new[] { "u2" }, found.Users);

      var payment = new CustomerPaymentInfo { ExternalId = "p1", PaymentMethodID = "card" };
      provider.AddCustomerPaymentInfo(new AddCustomerPaymentInfoRequest(found, new List<CustomerPaymentInfo> { payment }));
      Assert.Equal("card", provider.GetCustomer(new GetCustomerRequest(name)).CommerceCustomer.Payments.Single().PaymentMethodID);
      provider.RemoveCustomerPaymentInfo(new RemoveCustomerPaymentInfoRequest(found, new List<CustomerPaymentInfo> { payment }));
      Assert.Empty(provider.GetCustomer(new GetCustomerRequest(name)).CommerceCustomer.Payments);

      Assert.True(provider.DeleteCustomer(new DeleteCustomerRequest(found)).Success);
      Assert.Null(provider.GetCustomer(new GetCustomerRequest(name)).CommerceCustomer);
      Assert.Equal("Customer could not be deleted. It does not exist.", provider.DeleteCustomer(new DeleteCustomerRequest(found)).SystemMessages.Single().Message);
    }

    [Fact]
    public void RemovedCustomersAreTakenFromTheStoredUser()
    {
      var provider = Provider();
      var user = provider.CreateUser(new CreateUserRequest(NewName("ann"), "secret", "ann@example.org", "storefront")).CommerceUser;
      user.Customers = new List<string> { "c1", "c2" };

      Assert.Equal(new[] { "c2" }, provider.RemoveCustomers(new RemoveCustomersRequest(user, new List<string> { "C1" })).CustomerIds);
      var repository = (Sitecore.Commerce.Data.Customers.IUserRepository)Sitecore.Configuration.Factory.CreateObject("userRepository", true);
      Assert.Equal(new[] { "c2" }, repository.Get(user.UserName).Customers);
    }
  }
}
