/*
 * Declares the storage contract for shop user accounts: lookup by name, creation with a password,
 * update, delete, search by criteria and password change. Unlike the cart and customer
 * repositories, it does not derive from IEntityRepository, whose Create takes only the entity.
 */
using System.Collections.Generic;
using Sitecore.Commerce.Entities.Customers;
using Sitecore.Commerce.Services.Customers;

namespace Sitecore.Commerce.Data.Customers
{
  /// <summary>
  /// A user repository.
  /// </summary>
  public interface IUserRepository
  {
    /// <summary>
    /// Gets the given user.
    /// </summary>
    /// <param name="name">The user.</param>
    /// <returns></returns>
    CommerceUser Get(string name);
    /// <summary>
    /// The password is a separate argument, so a new account and its first password are passed
    /// together in one call.
    /// </summary>
    void Create(CommerceUser entity, string password);
    /// <summary>
    /// Update and Delete take the whole entity, in the same shape as IEntityRepository, without
    /// inheriting from it.
    /// </summary>
    void Update(CommerceUser entity);
    void Delete(CommerceUser entity);

    /// <summary>
    /// Searches the specified source.
    /// </summary>
    /// <param name="searchCriteria">The search criteria.</param>
    /// <returns></returns>
    List<CommerceUser> Search(UserSearchCriteria searchCriteria);

    /// <summary>
    /// Updates the password.
    /// </summary>
    /// <param name="userName">Name of the user.</param>
    /// <param name="oldPassword">The old password.</param>
    /// <param name="newPassword">The new password.</param>
    /// <returns></returns>
    bool UpdatePassword(string userName, string oldPassword, string newPassword);
  }
}
