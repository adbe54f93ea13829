// Stand-in for the content-management host's xConnect e-mail facet: a contact's preferred e-mail
// address and its key.
namespace Sitecore.XConnect.Collection.Model
{
  using System;

  [Serializable]
  public class EmailAddress
  {
    public EmailAddress(string smtpAddress, bool validated)
    {
      this.SmtpAddress = smtpAddress;
      this.Validated = validated;
    }

    public string SmtpAddress { get; set; }

    public bool Validated { get; set; }
  }

  [Serializable]
  public class EmailAddressList : Facet
  {
    public EmailAddressList(EmailAddress preferredEmail, string preferredKey)
    {
      this.PreferredEmail = preferredEmail;
      this.PreferredKey = preferredKey;
    }

    public EmailAddress PreferredEmail { get; set; }

    public string PreferredKey { get; set; }
  }
}
