/*
 * Copies a commerce user's e-mail and first and last name onto the matching xConnect contact.
 * Process returns at once when xDB is off. Otherwise UpdateContact opens a client and finds the
 * contact by user name under the CommerceUser identifier source. UpdateFacets then runs
 * UpdateEmails and UpdatePersonal, and one Submit saves both changes. A missing contact or any
 * exception is reported through SystemMessages rather than thrown, and only an exception marks the
 * result as failed.
 */
using System;
using Sitecore.Commerce.Data.Customers;
using Sitecore.Commerce.Pipelines.Customers.Common;
using Sitecore.Commerce.Services;
using Sitecore.Commerce.Services.Customers;
using Sitecore.Diagnostics;
using Sitecore.Globalization;
using Sitecore.XConnect;
using Sitecore.XConnect.Client;
using Sitecore.XConnect.Client.Configuration;
using Sitecore.XConnect.Collection.Model;
using Sitecore.Xdb.Configuration;

namespace Sitecore.Commerce.Pipelines.Customers.UpdateContact
{
  public class UpdateContactInXDb : UserPipelineProcessor
  {
    public UpdateContactInXDb(IUserRepository userRepository) : base(userRepository)
    {
    }

    public override void Process(ServicePipelineArgs args)
    {
      var request = (UserRequestWithUser)args.Request;
      var result = (UserResultWithUser)args.Result;

      // With xDB disabled the contact is left alone and the result is not touched.
      if (!XdbSettings.Enabled)
      {
        return;
      }

      this.UpdateContact(result);
    }

    protected virtual void UpdateContact(UserResultWithUser result)
    {
      string userIdentifier = GetUserIdentifier(result);

      using (XConnectClient client = SitecoreXConnectClientConfiguration.GetClient("xconnect/clientconfig"))
      {
        try
        {
          // Get the contact from xConnect and update it
          var identificationValue = new IdentifiedContactReference("CommerceUser", userIdentifier);

          // Both facets are expanded here so GetFacet can read what is stored; an unexpanded facet
          // comes back null and would be rebuilt from scratch.
          Contact contact = client.Get(identificationValue, new ContactExpandOptions("Emails", "Personal"));

          if (contact == null)
          {
            string msg = Translate.Text("Could not retrieve Contact from xDB to update for Commerce User");
            result.SystemMessages.Add(new SystemMessage {Message = msg });
            // Returning before Submit means nothing is written and Success keeps its previous
            // value.
            return;
          }

          UpdateFacets(contact, client, result);
          client.Submit();

        }
        catch (Exception e)
        {
          string msg = Translate.Text("Could not create a Contact in xDB for the Commerce User");
          result.SystemMessages.Add(new SystemMessage {Message = msg });
          result.SystemMessages.Add(new SystemMessage {Message = e.Message });
          result.Success = false;
        }
      }
    }

    protected virtual void UpdateFacets(Contact contact, XConnectClient client, UserResultWithUser result)
    {
      this.UpdateEmails(contact, client, result);
      this.UpdatePersonal(contact, client, result);
    }

    protected virtual void UpdatePersonal(Contact contact, XConnectClient client, UserResultWithUser result)
    {
      PersonalInformation facet = contact.GetFacet<PersonalInformation>("Personal");
      if (facet == null)
      {
        facet = new PersonalInformation();
      }
      facet.LastName = result.CommerceUser.LastName;
      facet.FirstName = result.CommerceUser.FirstName;

      CollectionModel.SetPersonal(client, contact, facet);
    }

    protected virtual void UpdateEmails(Contact contact, XConnectClient client, UserResultWithUser result)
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
        // An existing list keeps its other entries; only the preferred address is rewritten below.
        email = emails.PreferredEmail;
      }
      email.SmtpAddress = result.CommerceUser.Email;

      // The facet is only set on the client here, so it is saved by the Submit call in
      // UpdateContact.
      client.SetFacet(contact, "Emails", emails);
    }

    protected virtual string GetUserIdentifier(UserResultWithUser result)
    {
      return result.CommerceUser.UserName;
    }
  }
}
