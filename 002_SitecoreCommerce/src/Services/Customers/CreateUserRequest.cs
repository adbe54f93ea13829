/*
 * Carries what the createUser pipeline needs to register a user: user name, password, email and
 * shop name. User name, password and email sit in readonly fields exposed by getter-only
 * properties, so they are fixed once the constructor returns. The shop name is not held in a field
 * here. It goes through SetShopName and comes back through GetShopName.
 */
using System;

namespace Sitecore.Commerce.Services.Customers
{
  /// <summary>
  /// Represents a request to create a user in the commerce system.
  /// </summary>
  public class CreateUserRequest : UserRequest
  {
    /// <summary>
    /// These fields are readonly, unlike the settable properties of UpdatePasswordRequest, so a
    /// created request cannot be pointed at another user name, password or email.
    /// </summary>
    private readonly string email;
    private readonly string password;
    private readonly string userName;

    /// <summary>
    /// Initializes a new instance of the <see cref="CreateUserRequest" /> class.
    /// </summary>
    /// <param name="userName">The name of the new user. A UserNameAlreadyExists error will occur if the value  to a user already in the system.</param>
    /// <param name="password">The password for the new user.</param>
    /// <param name="email">The email address of the new user.</param>
    /// <param name="shopName">The name of the shop for this user</param>
    /// <remarks>
    /// Shop name is required because a new user may login to a storefront that was not the shop that the user was
    /// originally registered in.
    /// </remarks>
    public CreateUserRequest(string userName, string password, string email, string shopName)
    {
      // All four arguments must be non-null and non-empty; the first one that fails stops
      // construction before any value is stored.
      Sitecore.Diagnostics.Assert.ArgumentNotNullOrEmpty(userName, "userName");
      Sitecore.Diagnostics.Assert.ArgumentNotNullOrEmpty(password, "password");
      Sitecore.Diagnostics.Assert.ArgumentNotNullOrEmpty(email, "email");
      Sitecore.Diagnostics.Assert.ArgumentNotNullOrEmpty(shopName, "shopName");
      this.userName = userName;
      this.password = password;
      this.email = email;
      // This passes through the ShopName setter marked obsolete, so the value ends up wherever
      // SetShopName stores it.
      this.ShopName = shopName;
    }

    /// <summary>
    /// Gets the user name.
    /// </summary>
    /// <value>
    /// The user name.
    /// </value>
    public string UserName
    {
      get { return this.userName; }
    }

    /// <summary>
    /// Gets the password.
    /// </summary>
    /// <value>
    /// The password.
    /// </value>
    public string Password
    {
      get { return this.password; }
    }

    /// <summary>
    /// Gets the email.
    /// </summary>
    /// <value>
    /// The email.
    /// </value>
    public string Email
    {
      get { return this.email; }
    }

    /// <summary>
    /// Gets the name of the shop.
    /// </summary>
    /// <value>
    /// The name of the shop.
    /// </value>
    [Obsolete("Use the base request Shop.Name method instead.")]
    public string ShopName
    {
      get
      {
        // There is no local copy: each read goes to GetShopName.
        return this.GetShopName();
      }

      // Protected, so outside code cannot change the shop through this property after
      // construction; only this class and its subclasses can.
      protected set
      {
        this.SetShopName(value);
      }
    }
  }
}
