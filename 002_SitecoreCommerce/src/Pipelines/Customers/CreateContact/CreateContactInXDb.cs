/*
 * Makes sure an xConnect contact exists for a newly created commerce user and stores the user's
 * e-mail on it. Process skips everything when xDB is off. Otherwise CreateContact looks the
 * contact up by user name under the CommerceUser identifier source and adds a new known contact
 * when none is found. AddFacets then writes the Emails facet, and one Submit saves both. Failures
 * are caught and reported as two SystemMessages, with Success set to false.
 */
using System;
using Sitecore.Commerce.Data.Customers;
using Sitecore.Commerce.Entities;
using Sitecore.Commerce.Pipelines.Customers.Common;
using Sitecore.Commerce.Services;
using Sitecore.Commerce.Services.Customers;
using Sitecore.Diagnostics;
using Sitecore.Globalization;
using Sitecore.XConnect;
using Sitecore.XConnect.Client;
using Sitecore.XConnect.Client.Configuration;
using Sitecore.Xdb.Configuration;
using Contact = Sitecore.XConnect.Contact;
using EmailAddress = Sitecore.XConnect.Collection.Model.EmailAddress;
using EmailAddressList = Sitecore.XConnect.Collection.Model.EmailAddressList;

namespace Sitecore.Commerce.Pipelines.Customers.CreateContact
{
  /// <summary>
  /// Creates an XDB contact based on a commerce user.
  /// </summary>
  public class CreateContactInXDb : UserPipelineProcessor
  {
    private readonly IEntityFactory entityFactory;

    public CreateContactInXDb(IUserRepository userRepository, IEntityFactory entityFactory) : base(userRepository)
    {
      Assert.ArgumentNotNull(entityFactory, nameof(entityFactory));

      this.entityFactory = entityFactory;
    }

    public override void Process(ServicePipelineArgs args)
    {
      var request = (CreateUserRequest)args.Request;
      var result = (CreateUserResult)args.Result;
      if (!XdbSettings.Enabled)
      {
        return;
      }

      string userIdentifier = GetUserIdentifier(result);
      this.CreateContact(userIdentifier, result);
    }

    protected void CreateContact(string userName, CreateUserResult result)
    {
      using (XConnectClient client = SitecoreXConnectClientConfiguration.GetClient("xconnect/clientconfig"))
      {
        try
        {
          // Get the contact from xConnect, create it if missing, and update it
          var identificationValue = new IdentifiedContactReference("CommerceUser", userName);

          // Only the Emails facet is expanded, since AddFacets reads that facet alone.
          Contact contact = client.Get(identificationValue, new ContactExpandOptions("Emails"));
          bool isNewContact = contact == null;

          if (isNewContact)
          {
            // A Known identifier under the same source and user name lets later lookups, such as
            // the one in UpdateContactInXDb, find this contact.
            contact = new Contact(new ContactIdentifier("CommerceUser", userName, ContactIdentifierType.Known));
            client.AddContact(contact);
          }

          AddFacets(contact, client, result);
          // AddContact and SetFacet only queue work on the client; this call saves the new contact
          // and its facet together.
          client.Submit();

        }
        catch (Exception e)
        {
          string msg = Translate.Text("Could not create a Contact in xDB for the Commerce User");
          result.SystemMessages.Add(new SystemMessage {Message = msg});
          result.SystemMessages.Add(new SystemMessage {Message = e.Message});
          result.Success = false;
        }
      }
    }

    protected virtual void AddFacets(Contact contact, XConnectClient client, CreateUserResult result)
    {
      EmailAddress email = null;
      EmailAddressList emails = contact.GetFacet<EmailAddressList>("Emails");
      if (emails == null)
      {
        email = new EmailAddress(result.CommerceUser.Email, true);
        emails = new EmailAddressList(email, "Emails");
      }
      else
      {
        // Reusing the preferred entry keeps any other addresses on the contact; only that entry's
        // address changes.
        email = emails.PreferredEmail;
      }
      email.SmtpAddress = result.CommerceUser.Email;

      client.SetFacet(contact, "Emails", emails);
    }

    protected virtual string GetUserIdentifier(CreateUserResult result)
    {
      return result.CommerceUser.UserName;
    }

  }
}
