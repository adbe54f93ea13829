/*
 * Maps shop customer accounts onto Sitecore security users in the domain given by the configured
 * domain provider. Get, Create and Update first qualify a short user name with the domain and
 * check whether the account exists. They then pass the account through DecorateUser, and either
 * read it with GetExistingUser or write it with UpdateExistingUser. Customer data is kept twice:
 * the membership record holds user name, email, comment and approval, and the whole CommerceUser
 * is also stored as JSON in a profile custom property. On read, the membership values overwrite
 * those from the JSON. Search loads every membership user through Get and then narrows that
 * sequence by each criterion that is set.
 */
namespace Sitecore.Commerce.Data.Customers
{
    using System;
    using System.Collections.Generic;
    using System.Globalization;
    using System.Linq;
    using System.Web.Security;
    using Sitecore.Commerce.Providers;
    using Sitecore.Configuration;
    using Sitecore.Diagnostics;

    using MembershipUser = System.Web.Security.MembershipUser;

    /// <summary>
    /// Defines the sitecore user repository.
    /// </summary>
    public class SitecoreUserRepository : UserProfileRepository, IUserRepository
    {
        /// <summary>
        /// Name of the profile custom property that holds the JSON-serialized CommerceUser; the
        /// constructor rejects a null or empty name.
        /// </summary>
        private string _serializationProperty;

        /// <summary>
        /// The domain argument is not stored, so both constructors behave the same: the domain
        /// always comes from the domainProvider object created from configuration.
        /// </summary>
        [Obsolete("Use the constructor that requires no domain to be provided.")]
        public SitecoreUserRepository(Sitecore.Commerce.Entities.IEntityFactory entityFactory, string serializationProperty, string domain, string role)
        {
            Assert.ArgumentNotNull(entityFactory, "entityFactory");
            Assert.ArgumentNotNullOrEmpty(serializationProperty, "serializationProperty");
            Assert.ArgumentNotNullOrEmpty(role, "role");

            this.EntityFactory = entityFactory;
            this._serializationProperty = serializationProperty;
            this.DefaultRole = role;

            // Every domain lookup in this class goes through this provider, and it is asked afresh
            // on each call rather than cached.
            this.DomainProvider = Factory.CreateObject("domainProvider", true) as IDomainProvider;
        }

        public SitecoreUserRepository(Sitecore.Commerce.Entities.IEntityFactory entityFactory, string serializationProperty, string role)
            : this(entityFactory, serializationProperty, null, role)
        {
        }

        /// <summary>
        /// Gets the serialization property.
        /// </summary>
        public virtual string SerializationProperty
        {
            get
            {
                return this._serializationProperty;
            }

            protected set
            {
                this._serializationProperty = value;
            }
        }

        /// <summary>
        /// Gets the default domain.
        /// </summary>
        public string DefaultDomain
        {
            get
            {
                return this.DomainProvider.GetUserDomain();
            }
        }

        /// <summary>
        /// Gets the default role.
        /// </summary>
        public string DefaultRole { get; protected set; }

        /// <summary>Gets or sets the entity factory.</summary>
        protected Sitecore.Commerce.Entities.IEntityFactory EntityFactory { get; set; }

        /// <summary>Gets or sets the configured DomainProvider.</summary>
        protected IDomainProvider DomainProvider { get; set; }

        /// <summary>
        /// Gets a user.
        /// </summary>
        /// <param name="name">The name.</param>
        /// <returns>A user.</returns>
        public virtual Entities.Customers.CommerceUser Get(string name)
        {
            // A null or empty name fails the assertion, while the name of an account that does not
            // exist gives null rather than an error.
            Assert.IsNotNullOrEmpty(name, "User name must be provided.");

            // Get the existing Sitecore User
            var fullName = this.GetUserFullName(name);
            if (!Sitecore.Security.Accounts.User.Exists(fullName))
            {
                return null;
            }

            // The second argument marks the loaded account as authenticated.
            var user = this.DecorateUser(Sitecore.Security.Accounts.User.FromName(fullName, true));

            // Read it because it exists.
            return this.GetExistingUser(user);
        }

        /// <summary>
        /// Creates a user.
        /// </summary>
        /// <param name="entity">The entity.</param>
        /// <param name="password">The password.</param>
        public virtual void Create(Entities.Customers.CommerceUser entity, string password)
        {
            Assert.ArgumentNotNull(entity, "entity");

            // Get the new Sitecore user
            var fullUserName = this.GetUserFullName(entity.UserName);

            // A name that is already taken fails this assertion before any membership record is
            // written.
            Assert.IsFalse(Sitecore.Security.Accounts.User.Exists(fullUserName), "User with name {0} already exists", new object[] { entity.UserName });

            // The account is created with only a name and password; email, comment, approval,
            // profile JSON and the default role are all written afterwards by UpdateExistingUser.
            var user = this.DecorateUser(Sitecore.Security.Accounts.User.Create(fullUserName, password));

            // Update it because it doesn't exist.
            this.UpdateExistingUser(user, entity);
        }

        /// <summary>
        /// Updates a user.
        /// </summary>
        /// <param name="entity">The entity.</param>
        public virtual void Update(Entities.Customers.CommerceUser entity)
        {
            Assert.ArgumentNotNull(entity, "entity");

            // Get the existing Sitecore User
            var fullName = this.GetUserFullName(entity.UserName);

            // Update never creates an account, so a missing one fails this assertion.
            Assert.IsTrue(Sitecore.Security.Accounts.User.Exists(fullName), "User with name {0} does not exist", entity.UserName);

            var user = this.DecorateUser(Sitecore.Security.Accounts.User.FromName(fullName, true));

            // Update it because it exists.
            this.UpdateExistingUser(user, entity);
        }

        /// <summary>
        /// Deletes a user.
        /// </summary>
        /// <param name="entity">The entity.</param>
        public virtual void Delete(Entities.Customers.CommerceUser entity)
        {
            Assert.ArgumentNotNull(entity, "entity");

            // Get the existing Sitecore User
            var fullName = this.GetUserFullName(entity.UserName);

            Assert.IsTrue(Sitecore.Security.Accounts.User.Exists(fullName), "User with name {0} does not exist", entity.UserName);

            // Unlike in Get, Create and Update, the account is not passed through DecorateUser
            // before it is deleted.
            var user = Sitecore.Security.Accounts.User.FromName(fullName, true);

            // Delete it
            user.Delete();
        }

        /// <summary>
        /// Searches a user.
        /// </summary>
        /// <param name="searchCriteria">The name.</param>
        /// <returns>A user.</returns>
        public virtual List<Sitecore.Commerce.Entities.Customers.CommerceUser> Search(Sitecore.Commerce.Services.Customers.UserSearchCriteria searchCriteria)
        {
            // The query is lazy, so every membership user in every domain is loaded through Get
            // only when ToList runs at the end. A name outside the repository's domain gets the
            // domain prefixed by GetUserFullName, so unless that qualified account exists, Get
            // returns null and the user is dropped.
            var users = Membership.GetAllUsers().Cast<MembershipUser>().Select(membershipUser => this.Get(membershipUser.UserName)).Where(commerceUser => commerceUser != null);

            // A user matches when any requested id equals its ExternalId as judged by
            // CompareExternalIds.
            if (searchCriteria.ExternalIDs.Any())
            {
                users = users.Where(u => searchCriteria.ExternalIDs.Any(i => CompareExternalIds(i, u)));
            }

            var userName = searchCriteria.UserName;
            if (!string.IsNullOrEmpty(userName))
            {
                // A name without a backslash is qualified with the domain, so it is compared in
                // the same domain-qualified form that UserName holds after GetExistingUser. A name
                // that already contains a backslash is compared as given, ignoring case.
                if (!userName.Contains("\\"))
                {
                    userName = string.Format(CultureInfo.InvariantCulture, "{0}\\{1}", this.GetDomain(), userName);
                }

                users = users.Where(u => string.Compare(u.UserName, userName, StringComparison.OrdinalIgnoreCase) == 0);
            }

            var shopName = searchCriteria.ShopName;
            // Only null skips this filter; otherwise the user must list the shop among its Shops,
            // ignoring case.
            if (shopName != null)
            {
                users = users.Where(u => u.Shops.Any(s => string.Compare(s, shopName, StringComparison.OrdinalIgnoreCase) == 0));
            }

            var email = searchCriteria.Email;
            // As with the shop name, only null skips the filter, so an empty string keeps just the
            // users whose email compares equal to it.
            if (email != null)
            {
                users = users.Where(u => string.Compare(u.Email, email, StringComparison.OrdinalIgnoreCase) == 0);
            }

            // Applied only when the criteria carry a value: true keeps disabled users and false
            // keeps enabled ones.
            if (searchCriteria.IsDisabled.HasValue)
            {
                users = users.Where(u => u.IsDisabled == searchCriteria.IsDisabled);
            }

            // Both sides of the join go through GetKey, so the same GUID written braced in upper
            // case and bare in lower case still matches. A user is kept when at least one of its
            // customer ids matches a requested one; the projected objects are empty because only
            // the existence of a match is used.
            if (searchCriteria.ExternalCustomerIDs.Any())
            {
                users = users.Where(u => u.Customers.Join(searchCriteria.ExternalCustomerIDs, c => c == null ? null : GetKey(c), GetKey, (c, r) => new { }).Any());
            }

            // Runs the whole lazy pipeline once, loading and filtering every membership user.
            return users.ToList();
        }

        /// <summary>
        /// The update password.
        /// </summary>
        /// <param name="userName">The user name.</param>
        /// <param name="oldPassword">The old password.</param>
        /// <param name="newPassword">The new password.</param>
        /// <returns>True if the password was changed successfully.</returns>
        public virtual bool UpdatePassword(string userName, string oldPassword, string newPassword)
        {
            Assert.ArgumentNotNullOrEmpty(userName, "userName");
            Assert.ArgumentNotNullOrEmpty(oldPassword, "oldPassword");
            Assert.ArgumentNotNullOrEmpty(newPassword, "newPassword");

            // The name goes to the membership provider as given, without the domain prefix that
            // GetUserFullName adds elsewhere, and the provider's true or false is returned
            // unchanged.
            return Membership.Provider.ChangePassword(userName, oldPassword, newPassword);
        }

        /// <summary>
        /// Gets the user's full name.
        /// </summary>
        /// <param name="userName">Name of the user.</param>
        /// <returns>The user's full name.</returns>
        protected virtual string GetUserFullName(string userName)
        {
            var domain = this.GetDomain();
            // The prefix test ignores case, so a name already starting with the domain text and a
            // backslash is kept as is. With domain CommerceUsers, "shopper1" becomes "CommerceUsers\shopper1"
            // and "commerceusers\shopper1" stays unchanged.
            if (!userName.StartsWith(domain + "\\", StringComparison.OrdinalIgnoreCase))
            {
                userName = string.Format(CultureInfo.InvariantCulture, "{0}\\{1}", domain, userName);
            }

            return userName;
        }

        protected virtual string GetDomain()
        {
            // This is virtual and used by GetUserFullName and Search to qualify names, while
            // UpdateExistingUser builds the role name from DefaultDomain instead.
            return this.DomainProvider.GetUserDomain();
        }

        /// <summary>
        /// Gets the existing user out of Sitecore and merges the membership data into the commerce user.
        /// </summary>
        /// <param name="user">The user.</param>
        /// <returns>The commerce user.</returns>
        protected virtual Entities.Customers.CommerceUser GetExistingUser(Sitecore.Security.Accounts.User user)
        {
            // Get the existing Sitecore Membership User
            var membershipUser = Membership.GetUser(user.Name);

            // A Sitecore account without a membership record fails here rather than yielding a
            // half-filled user.
            Sitecore.Diagnostics.Assert.IsNotNull(membershipUser, typeof(MembershipUser));

            // Deserialize the serialized Profile information into a CommerceUser
            var commerceUser = this.DeserializeUser(user);

            // Merge in the values from the Sitecore stored data that may have overwritten the serialized data's values
            commerceUser.UserName = membershipUser.UserName;
            // A missing membership comment becomes an empty string, and approval is inverted into
            // IsDisabled, so an unapproved account reads as disabled.
            commerceUser.Comment = membershipUser.Comment ?? string.Empty;
            commerceUser.Email = membershipUser.Email;
            commerceUser.IsDisabled = !membershipUser.IsApproved;

            return commerceUser;
        }

        /// <summary>
        /// Updates the existing user.
        /// </summary>
        /// <param name="user">Name of the user.</param>
        /// <param name="commerceUser">The commerce user.</param>
        protected virtual void UpdateExistingUser(Sitecore.Security.Accounts.User user, Entities.Customers.CommerceUser commerceUser)
        {
            var membershipUser = Membership.GetUser(user.Name);

            // The membership fields are saved first and the profile afterwards, so the JSON
            // written below carries the same email and comment as the membership record.
            Sitecore.Diagnostics.Assert.IsNotNull(membershipUser, typeof(MembershipUser));

            // Set the user's comment, email, and disabled flag
            membershipUser.Comment = commerceUser.Comment;
            membershipUser.Email = commerceUser.Email;
            membershipUser.IsApproved = !commerceUser.IsDisabled;

            // Save the updates to the Sitecore Membership User
            Membership.UpdateUser(membershipUser);

            // Save related user information in the profile
            user.Profile.FullName = string.Format(CultureInfo.InvariantCulture, "{0} {1}", commerceUser.FirstName, commerceUser.LastName).Trim();
            // The full name set just above is trimmed, so a missing last name leaves just the
            // first name. A null email or comment is stored in the profile as an empty string.
            user.Profile.Email = commerceUser.Email ?? string.Empty;
            user.Profile.Comment = commerceUser.Comment ?? string.Empty;

            // Serialize the user to the profile and save it
            this.SerializeUser(user, commerceUser);

            // Ensure the right role
            var roleFullName = string.Format(CultureInfo.InvariantCulture, "{0}\\{1}", this.DefaultDomain, this.DefaultRole);
            // GetRole creates the role when it is missing, so the default role is ensured on every
            // create and update.
            var role = this.GetRole(roleFullName);

            // Adding the role only when it is absent keeps a repeated update from adding it twice.
            if (role != null && !user.IsInRole(role))
            {
                user.Roles.Add(role);
            }

            // Commit the changes
            user.Profile.Save();
        }

        /// <summary>
        /// Serializes the user.
        /// </summary>
        /// <param name="user">The user.</param>
        /// <param name="commerceUser">The commerce user.</param>
        protected virtual void SerializeUser(Sitecore.Security.Accounts.User user, Entities.Customers.CommerceUser commerceUser)
        {
            // The whole CommerceUser is written, including UserName, Email, Comment and
            // IsDisabled, which GetExistingUser later replaces with the membership values.
            user.Profile.SetCustomProperty(this.SerializationProperty, Newtonsoft.Json.JsonConvert.SerializeObject(commerceUser));
        }

        /// <summary>
        /// Deserializes the user.
        /// </summary>
        /// <param name="user">The user.</param>
        /// <returns>A commerce user.</returns>
        protected virtual Entities.Customers.CommerceUser DeserializeUser(Sitecore.Security.Accounts.User user)
        {
            var profileBuffer = user.Profile.GetCustomProperty(this.SerializationProperty);

            // Deserializing "{}" gives an entity with no stored values, and GetExistingUser then
            // fills its membership-backed fields; the entity factory is handed to the converter
            // used for this read.
            if (string.IsNullOrEmpty(profileBuffer))
            {
                // Newtonsoft's json deserialization apparently doesn't play nice with empty strings...
                profileBuffer = @"{}";
            }

            return Newtonsoft.Json.JsonConvert.DeserializeObject<Entities.Customers.CommerceUser>(profileBuffer, new Converters.EntityJsonConverter<Entities.Customers.CommerceUser>(this.EntityFactory));
        }

        /// <summary>
        /// The decorate user.
        /// </summary>
        /// <param name="user">The user.</param>
        /// <returns>Sitecore user.</returns>
        protected virtual Sitecore.Security.Accounts.User DecorateUser(Sitecore.Security.Accounts.User user)
        {
            // Returns the account unchanged here. Get, Create and Update pass every account
            // through it, so an override in a subclass can replace or alter the account they work
            // on.
            return user;
        }

        private static bool CompareExternalIds(string identifier, Entities.Customers.CommerceUser commerceUser)
        {
            Guid commonId;
            // A failed parse leaves the Guid empty. Only ids that both parse as non-empty GUIDs
            // are compared by value, so a braced GUID matches its bare form. Otherwise exact,
            // case-sensitive string equality decides, so "ABC" does not match "abc".
            Guid.TryParse(identifier, out commonId);

            Guid userId;
            Guid.TryParse(commerceUser.ExternalId, out userId);

            if (commonId != Guid.Empty && userId != Guid.Empty)
            {
                return userId == commonId;
            }

            return identifier == commerceUser.ExternalId;
        }

        private static string GetKey(string identifier)
        {
            Guid guid;
            // Text that is not a GUID, or is the empty GUID, comes back unchanged. A real GUID is
            // rewritten in lowercase hyphenated form, so its braced upper-case and bare lower-case
            // spellings yield the same key.
            if (!Guid.TryParse(identifier, out guid) || guid == Guid.Empty)
            {
                return identifier;
            }

            return guid.ToString().ToLower(CultureInfo.InvariantCulture);
        }
    }
}
