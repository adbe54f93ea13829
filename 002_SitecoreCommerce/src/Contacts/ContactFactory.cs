/*
 * Gives the id of the current visitor that the visitor's carts are kept under: the name of a
 * signed-in user, else the id of the tracked contact.
 */
namespace Sitecore.Commerce.Contacts
{
    using Sitecore.Analytics;

    public class ContactFactory
    {
        public virtual string GetContact()
        {
            if (Context.User.IsAuthenticated)
            {
                return Context.User.Name;
            }

            return Tracker.Current.Contact.ContactId.ToString();
        }
    }
}
