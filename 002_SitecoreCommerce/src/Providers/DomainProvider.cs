/*
 * Supplies fixed domain names, one for customers and one for users; subclasses can replace either
 * by overriding its virtual method.
 */
namespace Sitecore.Commerce.Providers
{
    /// <summary>
    /// Defines the user and customer domain names.
    /// </summary>
    public class DomainProvider : IDomainProvider
    {
        /// <summary>
        /// Gets the current customer domain.
        /// </summary>
        /// <returns>
        /// The current domain.
        /// </returns>
        public virtual string GetCustomerDomain()
        {
            // Returns the same constant on every call, whatever the site or shop.
            return "CommerceCustomers";
        }

        /// <summary>
        /// Gets the current user domain.
        /// </summary>
        /// <returns>
        /// The current domain.
        /// </returns>
        public virtual string GetUserDomain()
        {
            return "CommerceUsers";
        }
    }
}
