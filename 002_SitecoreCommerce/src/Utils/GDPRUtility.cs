/*
 * Collects sensitive customer data into four list facets on an xConnect contact and writes them
 * back in one submission. The contact is either the one named in the constructor or the first
 * identifier of the current tracker contact. Each Add method connects on first use, loads its
 * facet from the contact or starts an empty list, appends the value and returns the Guid the list
 * gives back. Submit then sets every list that was loaded and submits the client once. Anonymous
 * contacts are skipped throughout, and the Add methods return Guid.Empty for them. Dispose
 * releases the client, so callers wrap an instance in a using block.
 */
namespace Sitecore.Commerce.Utils
{
  using System;
  using System.Linq;
  using Sitecore.Analytics;
  using Sitecore.Analytics.Model;
  using Sitecore.Analytics.Model.Entities;
  using Sitecore.Commerce.CustomModels.Facets.GDPR;
  using Sitecore.Commerce.Entities;
  using Sitecore.Commerce.Entities.Customers;
  using Sitecore.XConnect;
  using Sitecore.XConnect.Client;
  using Sitecore.XConnect.Client.Configuration;

  /// <summary>
  /// Provides methods for managing GDPR data in xConnect
  /// </summary>
  public class GDPRUtility : IDisposable
  {
    /// <summary>
    /// Created by SetupClient and kept until Dispose; once it is set, the contact has been fetched
    /// and no further fetch happens.
    /// </summary>
    private XConnectClient _xconnectClient;
    private Contact _contact;
    /// <summary>
    /// Each list is loaded at most once and stays null until its own Add method runs, so Submit
    /// writes only the lists that were used.
    /// </summary>
    private GDPRStringList _stringList;
    private GDPRPartyList _partyList;
    private GDPRCustomerPaymentInfoList _customerPaymentInfoPartyList;
    private GDPRCommerceUserList _commerceUserList;
    /// <summary>
    /// Set only by the two-argument constructor. When it is present the user counts as identified
    /// and the tracker is never consulted.
    /// </summary>
    private IdentifiedContactReference _contactIdentifier;
    /// <summary>
    /// Makes Dispose act only once.
    /// </summary>
    private bool disposedValue;

    /// <summary>
    /// Initializes a new instance of the <see cref="GDPRUtility"/> class.
    /// </summary>
    public GDPRUtility()
    {
    }

    /// <summary>
    /// Initializes a new instance of the <see cref="GDPRUtility"/> class.
    /// </summary>
    /// <param name="contactSource">The source system for the contact.</param>
    /// <param name="contactIdentifier">The customer ID for the contact (as listed in the source system).</param>
    public GDPRUtility(string contactSource, string contactIdentifier)
    {
      this._contactIdentifier = new IdentifiedContactReference(contactSource, contactIdentifier);
    }

    /// <summary>
    /// Gets a value indicating whether the user is anonymous.
    /// </summary>
    /// <value>
    /// <c>true</c> if the user is anonymous; otherwise, <c>false</c>.
    /// </value>
    public bool IsAnonymousUser
    {
      get
      {
        if (this._contactIdentifier != null)
        {
          // An explicit contact reference always counts as identified, whatever the tracker
          // contact is.
          return false;
        }

        return Tracker.Current.Contact.IdentificationLevel == ContactIdentificationLevel.Anonymous;
      }
    }

    /// <summary>
    /// Dispose function
    /// </summary>
    public void Dispose()
    {
      this.Dispose(true);
      GC.SuppressFinalize(this);
    }

    /// <summary>
    /// Adds the gdpr string.
    /// </summary>
    /// <param name="value">The value.</param>
    /// <returns>
    /// The unique ID of string list.
    /// </returns>
    public Guid AddGDPRString(string value)
    {
      // For anonymous contacts this returns Guid.Empty without connecting, so callers must accept
      // an empty id.
      if (this.IsAnonymousUser)
      {
        return Guid.Empty;
      }

      this.SetupClient();

      // The facet is fetched on the first call only; later calls append to the same in-memory list
      // until Submit.
      if (this._stringList == null && this._contact != null)
      {
        this._stringList = this._contact.GetFacet<GDPRStringList>("GDPRConnectStringListInfo");

        // A contact without this facet gets a new empty list, which Submit then writes as the
        // facet.
        if (this._stringList == null)
        {
          this._stringList = new GDPRStringList();
        }
      }

      return this._stringList != null ? this._stringList.AddValue(value) : Guid.Empty;
    }

    /// <summary>
    /// Adds the gdpr party.
    /// </summary>
    /// <param name="party">The party.</param>
    /// <returns>
    /// The unique ID of party
    /// </returns>
    public Guid AddGDPRParty(Party party)
    {
      if (this.IsAnonymousUser)
      {
        return Guid.Empty;
      }

      this.SetupClient();

      // Same pattern as the string list: the facet is loaded once, or a new list is started when
      // the contact has none.
      if (this._partyList == null && this._contact != null)
      {
        this._partyList = this._contact.GetFacet<GDPRPartyList>("GDPRConnectPartyListInfo");

        if (this._partyList == null)
        {
          this._partyList = new GDPRPartyList();
        }
      }

      return this._partyList != null ? this._partyList.AddParty(party) : Guid.Empty;
    }

    /// <summary>
    /// Adds the gdpr commerce user.
    /// </summary>
    /// <param name="user">The user.</param>
    /// <returns>The unique ID of Commerce User</returns>
    public Guid AddGDPRCommerceUser(CommerceUser user)
    {
      if (this.IsAnonymousUser)
      {
        return Guid.Empty;
      }

      this.SetupClient();

      // The commerce user facet follows the same load-once-or-create rule.
      if (this._commerceUserList == null && this._contact != null)
      {
        this._commerceUserList = this._contact.GetFacet<GDPRCommerceUserList>("GDPRConnectCommerceUserInfo");

        if (this._commerceUserList == null)
        {
          this._commerceUserList = new GDPRCommerceUserList();
        }
      }

      return this._commerceUserList != null ? this._commerceUserList.AddUser(user) : Guid.Empty;
    }

    /// <summary>
    /// Adds the gdpr customer payment info.
    /// </summary>
    /// <param name="payment">The payment.</param>
    /// <returns>The unique ID of the customer payment info</returns>
    public Guid AddGDPRCustomerPaymentInfo(CustomerPaymentInfo payment)
    {
      if (this.IsAnonymousUser)
      {
        return Guid.Empty;
      }

      this.SetupClient();

      // The payment info facet follows the same load-once-or-create rule.
      if (this._customerPaymentInfoPartyList == null && this._contact != null)
      {
        this._customerPaymentInfoPartyList = this._contact.GetFacet<GDPRCustomerPaymentInfoList>("GDPRConnectCustomerPaymentInfoList");

        if (this._customerPaymentInfoPartyList == null)
        {
          this._customerPaymentInfoPartyList = new GDPRCustomerPaymentInfoList();
        }
      }

      return this._customerPaymentInfoPartyList != null ? this._customerPaymentInfoPartyList.AddPayment(payment) : Guid.Empty;
    }

    /// <summary>
    /// Submits this instance.
    /// </summary>
    public void Submit()
    {
      // Nothing is submitted for anonymous contacts.
      if (this.IsAnonymousUser)
      {
        return;
      }

      // If no Add method ran, there is no client or contact and nothing is sent.
      if (this._xconnectClient != null && this._contact != null)
      {
        if (this._stringList != null)
        {
          this._xconnectClient.SetFacet(this._contact, "GDPRConnectStringListInfo", this._stringList);
        }

        if (this._partyList != null)
        {
          this._xconnectClient.SetFacet(this._contact, "GDPRConnectPartyListInfo", this._partyList);
        }

        if (this._commerceUserList != null)
        {
          this._xconnectClient.SetFacet(this._contact, "GDPRConnectCommerceUserInfo", this._commerceUserList);
        }

        if (this._customerPaymentInfoPartyList != null)
        {
          this._xconnectClient.SetFacet(this._contact, "GDPRConnectCustomerPaymentInfoList", this._customerPaymentInfoPartyList);
        }

        // One submit sends all the facet changes together.
        this._xconnectClient.Submit();
      }
    }

    /// <summary>
    /// Setups the client.
    /// </summary>
    protected virtual void SetupClient()
    {
      if (this.IsAnonymousUser)
      {
        return;
      }

      // The client and contact are loaded once per instance, and later calls reuse them.
      if (this._xconnectClient == null)
      {
        IdentifiedContactReference contactId;
        if (this._contactIdentifier != null)
        {
          contactId = this._contactIdentifier;
        }
        else
        {
          // Takes the first identifier of the tracker contact as the xConnect reference.
          Sitecore.Analytics.Model.Entities.ContactIdentifier contactIdentifier = Tracker.Current.Contact.Identifiers.FirstOrDefault();
          contactId = new IdentifiedContactReference(contactIdentifier.Source, contactIdentifier.Identifier);
        }

        // The client is built from the "xconnect/clientconfig" configuration node.
        this._xconnectClient = SitecoreXConnectClientConfiguration.GetClient("xconnect/clientconfig");

        // All four facet keys are expanded in this single Get, so each Add method can read its
        // facet from the loaded contact.
        this._contact = this._xconnectClient.Get<Contact>(contactId, new ContactExpandOptions("GDPRConnectStringListInfo", "GDPRConnectPartyListInfo", "GDPRConnectCommerceUserInfo", "GDPRConnectCustomerPaymentInfoList"));
      }
    }
    
    /// <summary>
    /// Dispose function
    /// </summary>
    /// <param name="disposing">Check if we need to dispose</param>
    protected virtual void Dispose(bool disposing)
    {
      // After the first call, further calls do nothing.
      if (!this.disposedValue)
      {
        // The client is released only when disposing is true, but the flag is set in either case.
        if (disposing)
        {
          if (this._xconnectClient != null)
          {
            this._xconnectClient.Dispose();
            this._xconnectClient = null;
          }
        }

        this.disposedValue = true;
      }
    }
  }
}
