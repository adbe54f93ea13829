/*
 * Provides GetRole, which returns a Sitecore role by its full name after first creating it through
 * the ASP.NET role provider if it does not yet exist.
 */
namespace Sitecore.Commerce.Data.Customers
{
    using System.Web.Security;
    using Sitecore.Security.Accounts;

    /// <summary>
    /// The base user profile repository.
    /// </summary>
    public class UserProfileRepository
    {
        /// <summary>
        /// The lock is static, so one lock is shared by every repository instance in the process.
        /// </summary>
        private static readonly object _roleCreationLock = new object();

        /// <summary>Gets the role</summary>
        /// <param name="roleName">The role name.</param>
        /// <returns>The role</returns>
        protected virtual Role GetRole(string roleName)
        {
            // Check for a role because these are manually configured in Sitecore and there's only one.
            if (!Role.Exists(roleName))
            {
                lock (_roleCreationLock)
                {
                    // Checked again inside the lock, so that threads which all saw the role
                    // missing create it only once.
                    if (!Role.Exists(roleName))
                    {
                        // In the unlikely case that the role doesn't exist, create the role.
                        Roles.CreateRole(roleName);
                    }
                }
            }

            return Role.FromName(roleName);
        }
    }
}
