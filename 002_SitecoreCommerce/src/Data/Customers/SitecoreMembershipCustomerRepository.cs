/*
 * Maps shop customers onto site user accounts by qualifying each customer name with the customer
 * domain. Almost every public method follows the same path: build the qualified name, assert that
 * the user exists (or, for Create, that it does not), load the User, pass it through the
 * DecorateUser hook, and hand it to a protected helper that reads, changes and rewrites profile
 * data. The customer object is kept as one JSON value in the property named by
 * SerializationProperty, while loose parties are kept separately as JSON objects joined by '|' in
 * the property named by PartySerializationProperty. Membership approval is the source of truth for
 * IsDisabled in both directions, and UpdateExistingUser is the shared write path that also adds
 * the default role and saves the profile.
 */
namespace Sitecore.Commerce.Data.Customers
{
  using Newtonsoft.Json;
  using Sitecore;
  using Sitecore.Commerce.Data.Converters;
  using Sitecore.Commerce.Entities;
  using Sitecore.Commerce.Entities.Customers;
  using Sitecore.Commerce.Providers;
  using Sitecore.Commerce.Services.Customers;
  using Sitecore.Configuration;
  using Sitecore.Diagnostics;
  using Sitecore.Security.Accounts;
  using System;
  using System.Collections.Generic;
  using System.Globalization;
  using System.Linq;
  using System.Security.Principal;
  using System.Text;
  using System.Web.Security;

  /// <summary>
  /// Defines the SitecoreMembershipCustomerRepository class
  /// </summary>
  public class SitecoreMembershipCustomerRepository : UserProfileRepository, ICustomerRepository
  {
    #region Constructors

    /// <summary>
    /// Initializes a new instance of the <see cref="SitecoreMembershipCustomerRepository" /> class.
    /// </summary>
    /// <param name="entityFactory">The entity factory</param>
    /// <param name="customerSerializationProperty">The custom properties where the serialized customer data is stored</param>
    /// <param name="partySerializationProperty">The custom properties where the serialized party data is stored</param>
    /// <param name="domain">The domain of the customer.</param>
    /// <param name="role">The role of the customer.</param>
    [Obsolete("Use the constructor that requires no domain to be provided.")]
    public SitecoreMembershipCustomerRepository([NotNull] IEntityFactory entityFactory, [NotNull] string customerSerializationProperty, [NotNull] string partySerializationProperty, [NotNull] string domain, [NotNull] string role)
    {
      // Only the entity factory, the customer property name and the role are checked
      // here; the party property name is stored without any check.
      Assert.ArgumentNotNull(entityFactory, nameof(entityFactory));
      Assert.ArgumentNotNullOrEmpty(customerSerializationProperty, "serializationProperty");
      Assert.ArgumentNotNullOrEmpty(role, nameof(role));

      this.EntityFactory = entityFactory;
      this.SerializationProperty = customerSerializationProperty;
      this.PartySerializationProperty = partySerializationProperty;
      this.DefaultRole = role;
      // The domain provider comes from configuration by the name "domainProvider"; the true
      // argument makes the factory insist the object exists. Because of the 'as' cast, an object
      // of another type leaves the property null, and the first DefaultDomain read then throws.
      this.DomainProvider = Factory.CreateObject("domainProvider", true) as IDomainProvider;
    }

    /// <summary>
    /// Initializes a new instance of the <see cref="SitecoreMembershipCustomerRepository" /> class.
    /// </summary>
    /// <param name="entityFactory">The entity factory</param>
    /// <param name="customerSerializationProperty">The custom properties where the serialized customer data is stored</param>
    /// <param name="partySerializationProperty">The custom properties where the serialized party data is stored</param>
    /// <param name="role">The role of the customer.</param>
    public SitecoreMembershipCustomerRepository([NotNull] IEntityFactory entityFactory, [NotNull] string customerSerializationProperty, [NotNull] string partySerializationProperty, [NotNull] string role) : this(entityFactory, customerSerializationProperty, partySerializationProperty, null, role)
    {
    }

    #endregion

    #region Properties

    /// <summary>
    /// Gets the name of the serialization property in the user profile.
    /// </summary>
    /// <value>
    /// The name of the serialization property.
    /// </value>
    public string SerializationProperty { get; protected set; }

    /// <summary>
    /// Gets the name of the party serialization property in the user profile.
    /// </summary>
    /// <value>
    /// The name of the party serialization property.
    /// </value>
    public string PartySerializationProperty { get; protected set; }

    /// <summary>
    /// Gets the default domain.
    /// </summary>
    public string DefaultDomain
    {
      // The domain is read from the provider on every access and never cached, so a provider that
      // changes its answer affects every later lookup, name qualification and role name.
      get
      {
        // Every name qualification and role name depends on this value, and the customer listings
        // match users against it as a prefix.
        return this.DomainProvider.GetCustomerDomain();
      }
    }

    /// <summary>
    /// Gets the default role.
    /// </summary>
    public string DefaultRole { get; protected set; }

    /// <summary>
    /// Gets or sets the entities factory.
    /// </summary>
    protected IEntityFactory EntityFactory { get; set; }

    /// <summary>
    /// Gets or sets the domain provider.
    /// </summary>
    protected IDomainProvider DomainProvider { get; set; }
    #endregion

    #region Public methods

    /// <summary>
    /// Gets the customer with the given userName.
    /// </summary>
    /// <param name="name">The Name of the customer</param>
    /// <returns>The customer</returns>
    public virtual CommerceCustomer Get([NotNull] string name)
    {
      // Names with or without the domain prefix are accepted, because GetCustomerFullName only
      // adds the prefix when it is missing.
      Assert.ArgumentNotNullOrEmpty(name, nameof(name));

      // For example, "alice" with domain "storefront" becomes "storefront\alice", while
      // "storefront\alice" is used as given.
      var fullName = this.GetCustomerFullName(name);
      if (!User.Exists(fullName))
      {
        // A missing account yields null rather than an exception. Search and the listings depend
        // on this to produce an empty result.
        return null;
      }

      // The second argument asks for an authenticated User object. DecorateUser runs before any
      // profile data is read, so an override sees every load made through Get.
      User user = this.DecorateUser(User.FromName(fullName, true));
      return this.GetExistingCustomer(user);
    }

    /// <summary>
    /// Gets all commerce customers.
    /// </summary>
    /// <returns>The commerce customers</returns>
    public virtual IEnumerable<CommerceCustomer> GetAll()
    {
      // Since we have stored the domain and username together in the DB, we need to return username based on ToString()
      var users = Membership.GetAllUsers();
      // Membership stores "domain\name" as one string, so a case-insensitive prefix test on
      // UserName is how users of the customer domain are picked out of the full list.
      var domain = this.GetDomain();
      // Every user in the whole membership store is loaded first and filtered in memory. Each
      // match is then re-read through Get, which checks existence again and deserializes its
      // profile, so the cost grows with the total number of users.
      IEnumerable<CommerceCustomer> commerceCustomers = users.Cast<MembershipUser>().Where(membershipUser => membershipUser.UserName.StartsWith(domain, StringComparison.OrdinalIgnoreCase)).Select(commerceCustomer => this.Get(commerceCustomer.UserName)).ToList();
      commerceCustomers = commerceCustomers.Where(commerceCustomer => commerceCustomer != null).ToList();
      return commerceCustomers;
    }

    /// <summary>
    /// Creates the customer in the repository.
    /// </summary>
    /// <param name="entity">The entity to create</param>
    public virtual void Create([NotNull] CommerceCustomer entity)
    {
      // Name may be given with or without the domain; GetCustomerFullName decides which.
      Assert.ArgumentNotNull(entity, nameof(entity));
      Assert.ArgumentNotNull(entity.Name, "entity.Name");

      var fullName = this.GetCustomerFullName(entity.Name);
      // Creating a customer whose user already exists fails here, before any account is touched.
      Assert.IsFalse(User.Exists(fullName), nameof(User) + " with name {0} already exists", entity.Name);

      // Once the account exists, UpdateExistingUser does the rest of the work: it sets approval,
      // writes the JSON, adds the default role and saves the profile.
      User user = this.DecorateUser(User.Create(fullName, Guid.NewGuid().ToString()));
      this.UpdateExistingUser(user, entity);
    }

    /// <summary>
    /// Updates the customer in the repository.
    /// </summary>
    /// <param name="entity">The entity to update</param>
    public virtual void Update([NotNull] CommerceCustomer entity)
    {
      // Update requires the account to exist already. Unlike Create, it never makes a new user.
      Assert.ArgumentNotNull(entity, nameof(entity));
      Assert.ArgumentNotNull(entity.Name, "entity.Name");

      var fullName = this.GetCustomerFullName(entity.Name);
      Assert.IsTrue(User.Exists(fullName), @"User with name {0} does not exist", entity.Name);

      // The whole stored customer is replaced by the given entity's JSON. Parties and payments
      // therefore become whatever the entity holds, and are not merged with stored data.
      User user = this.DecorateUser(User.FromName(fullName, true));
      this.UpdateExistingUser(user, entity);
    }

    /// <summary>
    /// Deletes the customer from the repository.
    /// </summary>
    /// <param name="entity">The entity.</param>
    public virtual void Delete([NotNull] CommerceCustomer entity)
    {
      // Only the name is used here; other fields of the entity play no part in finding the user.
      Assert.ArgumentNotNull(entity, nameof(entity));
      Assert.ArgumentNotNull(entity.Name, "entity.Name");

      var fullName = this.GetCustomerFullName(entity.Name);
      Assert.IsTrue(User.Exists(fullName), @"User with name {0} does not exist", entity.Name);

      // DecorateUser is not applied here because the user is only deleted and never read. Both
      // profile properties go with the account.
      var user = User.FromName(fullName, true);
      user.Delete();
    }

    /// <summary>
    /// Searches the repository using the specified search criteria.
    /// </summary>
    /// <param name="searchCriteria">The search criteria.</param>
    /// <returns>List of commerce customers</returns>
    public virtual List<CommerceCustomer> Search(CustomerSearchCriteria searchCriteria)
    {
      // Filters are chained lazily onto this sequence, and none of them runs until the ToList at
      // the end.
      IEnumerable<CommerceCustomer> customers;
      // A non-empty Name switches to a direct lookup of one user instead of scanning all users.
      // The other criteria still narrow that single result.
      if (!string.IsNullOrEmpty(searchCriteria.Name))
      {
        var user = this.Get(searchCriteria.Name);
        // A missing user gives an empty sequence, so the later filters need no null check for this
        // branch.
        customers = user == null ? Enumerable.Empty<CommerceCustomer>() : new[] { user };
      }
      else
      {
        // Without a name, every membership user is loaded and narrowed to the customer domain, the
        // same way GetAll does it.
        var users = Membership.GetAllUsers();

        // Since we have stored the domain and username together in the DB, we need to return username based on ToString()
        var domain = this.GetDomain();
        customers = users.Cast<MembershipUser>().Where(membershipUser => membershipUser.UserName.StartsWith(domain, StringComparison.OrdinalIgnoreCase)).Select(commerceCustomer => this.Get(commerceCustomer.UserName)).ToList();
        customers = customers.Where(commerceCustomer => commerceCustomer != null).ToList();
       }

      // ExternalIDs must not be null. A customer is kept when any listed ID matches its ExternalId
      // under the GUID-aware rule in CompareExternalIds.
      if (searchCriteria.ExternalIDs.Any())
      {
        customers = customers.Where(u => searchCriteria.ExternalIDs.Any((string i) => CompareExternalIds(i, u)));
      }

      // The shop name is copied to a local so the lambda captures a fixed value. The test is a
      // case-insensitive exact match against each of the customer's shops.
      var shopName = searchCriteria.ShopName;
      if (!string.IsNullOrEmpty(shopName))
      {
        customers = customers.Where(c => c.Shops.Any((string s) => string.Compare(s, shopName, StringComparison.OrdinalIgnoreCase) == 0));
      }

      // When IsDisabled has no value, customers are returned whatever their status. When it is
      // set, the status compared is the one taken from membership approval in GetExistingCustomer.
      var commerceCustomerStatus = searchCriteria.IsDisabled;
      if (commerceCustomerStatus.HasValue)
      {
        customers = customers.Where(c => c.IsDisabled == commerceCustomerStatus);
      }

      // The join keys both sides with GetKey, so GUID IDs match across formats. For example,
      // "{0A1B...}" and "0a1b..." both become the lowercase hyphenated form. The joined values are
      // ignored; the code only asks whether any pair matched.
      if (searchCriteria.ExternalUserIDs.Any())
      {
        customers = from c in customers
                    where c.Users.Join<string, string, string, object>(searchCriteria.ExternalUserIDs, new Func<string, string>(GetKey), new Func<string, string>(GetKey), (string u, string r) => null)
                         .Any()
                    select c;
      }
      // Materializing here runs the whole filter chain once, so callers get a fixed list that
      // later profile changes do not affect.
      return customers.ToList();
    }

    /// <summary>
    /// Adds parties to the repository.
    /// </summary>
    /// <param name="customer">The customer</param>
    /// <param name="parties">The parties</param>
    /// <returns>
    /// The parties added
    /// </returns>
    public virtual List<Party> AddParties([NotNull] CommerceCustomer customer, [NotNull] List<Party> parties)
    {
      // The customer is identified only by Name; its other fields are not used to find the stored
      // user.
      Assert.ArgumentNotNull(customer, nameof(customer));
      Assert.ArgumentNotNull(parties, nameof(parties));
      Assert.ArgumentNotNullOrEmpty(customer.Name, "customer.Name");

      var fullName = this.GetCustomerFullName(customer.Name);
      Assert.IsTrue(User.Exists(fullName), @"User with name {0} does not exist", customer.Name);

      User user = this.DecorateUser(User.FromName(fullName, true));
      // The returned list holds the same Party instances that were passed in, including any
      // PartyId assigned during the add.
      return this.AddPartiesToExistingCustomer(user, parties);
    }

    /// <summary>
    /// Adds customer parties to the repository.
    /// </summary>
    /// <param name="customer">The customer</param>
    /// <param name="customerParties">The customer parties</param>
    /// <returns>The parties added</returns>
    public virtual List<CustomerParty> AddCustomerParties([NotNull] CommerceCustomer customer, [NotNull] List<CustomerParty> customerParties)
    {
      Assert.ArgumentNotNull(customer, nameof(customer));
      // The list is reported under the name "parties" if this check fails.
      Assert.ArgumentNotNull(customerParties, "parties");
      Assert.ArgumentNotNullOrEmpty(customer.Name, "customer.Name");

      var fullName = this.GetCustomerFullName(customer.Name);
      Assert.IsTrue(User.Exists(fullName), @"User with name {0} does not exist", customer.Name);

      User user = this.DecorateUser(User.FromName(fullName, true));
      // Each customer party must carry an ExternalId, which the helper asserts before anything is
      // written.
      return this.AddCustomerPartiesToExistingCustomer(user, customerParties);
    }

    /// <summary>
    /// Adds customer payment info to the repository.
    /// </summary>
    /// <param name="customer">The customer</param>
    /// <param name="customerPaymentInfo">The customer payment info</param>
    /// <returns>The payment info added</returns>
    public virtual List<CustomerPaymentInfo> AddCustomerPaymentInfo([NotNull] CommerceCustomer customer, [NotNull] List<CustomerPaymentInfo> customerPaymentInfo)
    {
      Assert.ArgumentNotNull(customer, nameof(customer));
      Assert.ArgumentNotNull(customerPaymentInfo, nameof(customerPaymentInfo));
      Assert.ArgumentNotNullOrEmpty(customer.Name, "customer.Name");

      var fullName = this.GetCustomerFullName(customer.Name);
      Assert.IsTrue(User.Exists(fullName), @"User with name {0} does not exist", customer.Name);

      User user = this.DecorateUser(User.FromName(fullName, true));
      // Each payment must carry an ExternalId, because later updates and removals find payments by
      // that value.
      return this.AddCustomerPaymentInfoToExistingCustomer(user, customerPaymentInfo);
    }

    /// <summary>
    /// Gets the parties for the given customer.
    /// </summary>
    /// <param name="customer">The customer</param>
    /// <returns>The customer parties</returns>
    public virtual List<Party> GetParties([NotNull] CommerceCustomer customer)
    {
      Assert.ArgumentNotNull(customer, nameof(customer));
      Assert.ArgumentNotNullOrEmpty(customer.Name, "customer.Name");

      var fullName = this.GetCustomerFullName(customer.Name);
      Assert.IsTrue(User.Exists(fullName), @"User with name {0} does not exist", customer.Name);

      User user = this.DecorateUser(User.FromName(fullName, true));
      // Only the separate party property is read here; the customer JSON is not consulted.
      return this.GetPartiesFromExistingCustomer(user);
    }

    /// <summary>
    /// Removes parties from the repository.
    /// </summary>
    /// <param name="customer">The customer</param>
    /// <param name="parties">The parties</param>
    public virtual void RemoveParties([NotNull] CommerceCustomer customer, [NotNull] List<Party> parties)
    {
      Assert.ArgumentNotNull(customer, nameof(customer));
      Assert.ArgumentNotNull(parties, nameof(parties));
      Assert.ArgumentNotNullOrEmpty(customer.Name, "customer.Name");

      var fullName = this.GetCustomerFullName(customer.Name);
      Assert.IsTrue(User.Exists(fullName), @"User with name {0} does not exist", customer.Name);

      User user = this.DecorateUser(User.FromName(fullName, true));
      // Parties are matched by PartyId. Any customer parties that point to a removed party are
      // removed as well.
      this.RemovePartiesFromExistingCustomer(user, parties);
    }

    /// <summary>
    /// Removes customer parties from the repository.
    /// </summary>
    /// <param name="customer">The customer</param>
    /// <param name="customerParties">The customer parties</param>
    public virtual void RemoveCustomerParties([NotNull] CommerceCustomer customer, [NotNull] List<CustomerParty> customerParties)
    {
      Assert.ArgumentNotNull(customer, nameof(customer));
      Assert.ArgumentNotNull(customerParties, nameof(customerParties));
      Assert.ArgumentNotNullOrEmpty(customer.Name, "customer.Name");

      var fullName = this.GetCustomerFullName(customer.Name);
      Assert.IsTrue(User.Exists(fullName), @"User with name {0} does not exist", customer.Name);

      User user = this.DecorateUser(User.FromName(fullName, true));
      // Customer parties are matched by ExternalId, ignoring case. Entries that are not found are
      // skipped without error.
      this.RemoveCustomerPartiesFromExistingCustomer(user, customerParties);
    }

    /// <summary>
    /// Removes customer payment info from the repository.
    /// </summary>
    /// <param name="customer">The customer</param>
    /// <param name="customerPaymentInfo">The customer payment info</param>
    public virtual void RemoveCustomerPaymentInfo([NotNull] CommerceCustomer customer, [NotNull] List<CustomerPaymentInfo> customerPaymentInfo)
    {
      Assert.ArgumentNotNull(customer, nameof(customer));
      Assert.ArgumentNotNull(customerPaymentInfo, nameof(customerPaymentInfo));
      Assert.ArgumentNotNullOrEmpty(customer.Name, "customer.Name");

      var fullName = this.GetCustomerFullName(customer.Name);
      Assert.IsTrue(User.Exists(fullName), @"User with name {0} does not exist", customer.Name);

      User user = this.DecorateUser(User.FromName(fullName, true));
      // Payments are matched by ExternalId, ignoring case. Entries that are not found are skipped
      // without error.
      this.RemoveCustomerPaymentInfoFromExistingCustomer(user, customerPaymentInfo);
    }

    /// <summary>
    /// Updates parties in the repository.
    /// </summary>
    /// <param name="customer">The customer</param>
    /// <param name="parties">The parties</param>
    public virtual void UpdateParties([NotNull] CommerceCustomer customer, [NotNull] List<Party> parties)
    {
      Assert.ArgumentNotNull(customer, nameof(customer));
      Assert.ArgumentNotNull(parties, nameof(parties));
      Assert.ArgumentNotNullOrEmpty(customer.Name, "customer.Name");

      var fullName = this.GetCustomerFullName(customer.Name);
      Assert.IsTrue(User.Exists(fullName), @"User with name {0} does not exist", customer.Name);

      User user = this.DecorateUser(User.FromName(fullName, true));
      // Parties are matched by PartyId. Every given party must have one, or the helper's assertion
      // throws.
      this.UpdatePartiesFromExistingCustomer(user, parties);
    }

    /// <summary>
    /// Updates customer parties in the repository.
    /// </summary>
    /// <param name="customer">The customer</param>
    /// <param name="customerParties">The customer parties</param>
    public virtual void UpdateCustomerParties([NotNull] CommerceCustomer customer, [NotNull] List<CustomerParty> customerParties)
    {
      Assert.ArgumentNotNull(customer, nameof(customer));
      Assert.ArgumentNotNull(customerParties, nameof(customerParties));
      Assert.ArgumentNotNullOrEmpty(customer.Name, "customer.Name");

      var fullName = this.GetCustomerFullName(customer.Name);
      Assert.IsTrue(User.Exists(fullName), @"User with name {0} does not exist", customer.Name);

      User user = this.DecorateUser(User.FromName(fullName, true));
      // Only customer parties that already exist, matched by ExternalId, are replaced. New ones
      // are not added here; AddCustomerParties does that.
      this.UpdateCustomerPartiesFromExistingCustomer(user, customerParties);
    }

    /// <summary>
    /// Updates customer payment info in the repository.
    /// </summary>
    /// <param name="customer">The customer</param>
    /// <param name="customerPaymentInfo">The customer payment info</param>
    public virtual void UpdateCustomerPaymentInfo([NotNull] CommerceCustomer customer, [NotNull] List<CustomerPaymentInfo> customerPaymentInfo)
    {
      Assert.ArgumentNotNull(customer, nameof(customer));
      Assert.ArgumentNotNull(customerPaymentInfo, "customerPaymentInfo");
      Assert.ArgumentNotNullOrEmpty(customer.Name, "customer.Name");

      var fullName = this.GetCustomerFullName(customer.Name);
      Assert.IsTrue(User.Exists(fullName), @"User with name {0} does not exist", customer.Name);

      User user = this.DecorateUser(User.FromName(fullName, true));
      // Only payments that already exist, matched by ExternalId, are replaced. New ones are not
      // added here.
      this.UpdateCustomerPaymentInfoFromExistingCustomer(user, customerPaymentInfo);
    }
    #endregion

    #region Protected methods

    /// <summary>
    /// Get the full name of the member. By default this would be Domain\Username.
    /// </summary>
    /// <param name="userName">The username without the domain part.</param>
    /// <returns>The full name</returns>
    protected virtual string GetCustomerFullName(string userName)
    {
      // The check tests whether the name starts with the domain text and the backslash separator,
      // ignoring case.
      string domain = this.GetDomain();
      if (!userName.StartsWith(domain + "\\", StringComparison.OrdinalIgnoreCase))
      {
        // Invariant culture keeps the joined name identical under every thread culture.
        userName = string.Format(CultureInfo.InvariantCulture, "{0}\\{1}", domain, userName);
      }

      return userName;
    }

    /// <summary>
    /// Gets the domain
    /// </summary>
    /// <returns>The domain</returns>
    protected virtual string GetDomain()
    {
      // This is an override point, so a subclass can qualify names with a domain other than the
      // provider's.
      return this.DefaultDomain;
    }

    /// <summary>
    /// Decorates the user with custom logic for further modifying the user before it's returned.
    /// </summary>
    /// <param name="user">The user</param>
    /// <returns>
    /// The decorated user
    /// </returns>
    protected virtual User DecorateUser(User user)
    {
      // The user is returned unchanged. Subclasses may substitute or adjust the user before any
      // profile read or write.
      return user;
    }

    /// <summary>
    /// Gets the customer for the user.
    /// </summary>
    /// <param name="user">The user</param>
    /// <returns>The commerce customer</returns>
    protected virtual CommerceCustomer GetExistingCustomer(User user)
    {
      // Reading the membership record is what lets this method override the name and approval
      // status stored in the JSON.
      MembershipUser membershipUser = System.Web.Security.Membership.GetUser(user.Name);
      // A User whose membership record is missing fails here instead of producing a customer
      // without a name or status.
      Assert.IsNotNull(membershipUser, typeof(MembershipUser));

      // Get the existing value so that we don't lose Name, or any other values we are not storing
      CommerceCustomer existingCustomer = this.DeserializeCustomer(user);

      // Make sure that the customer reflects the username currently saved
      existingCustomer.Name = membershipUser.UserName;

      // Prefer the approval status of the asp.net membership to that of the customer property
      existingCustomer.IsDisabled = !membershipUser.IsApproved;

      // Because of the overrides above, the returned Name carries the domain prefix even if the
      // JSON held a bare name, and IsDisabled is always !IsApproved.
      return existingCustomer;
    }

    /// <summary>
    /// Updates an existing user and creates the user if it doesn't exist.
    /// </summary>
    /// <param name="user">The user to update or create</param>
    /// <param name="commerceCustomer">The customer for the user</param>
    protected virtual void UpdateExistingUser(User user, CommerceCustomer commerceCustomer)
    {
      // The membership record must exist, so this method cannot create accounts. Create makes the
      // account first and then calls this method.
      var membershipUser = System.Web.Security.Membership.GetUser(user.Name);
      Assert.IsNotNull(membershipUser, typeof(MembershipUser));

      // Prefer the approval status of the asp.net membership to that of the customer property
      membershipUser.IsApproved = !commerceCustomer.IsDisabled;
      // Approval is written to membership immediately, separately from the profile save at the
      // end, so it sticks even if later steps throw.
      System.Web.Security.Membership.UpdateUser(membershipUser);
      // The profile's FullName is set to the customer Name. After GetExistingCustomer this is the
      // domain-qualified user name.
      user.Profile.FullName = commerceCustomer.Name;
      this.SerializeCustomer(user, commerceCustomer);

      // For example, domain "storefront" and role "Customer" give "storefront\Customer". The
      // domain here is always DefaultDomain, even if GetDomain is overridden.
      var roleName = string.Format(CultureInfo.InvariantCulture, "{0}\\{1}", this.DefaultDomain, this.DefaultRole);
      var role = this.GetRole(roleName);
      // If the role cannot be resolved, nothing is assigned. The membership check stops the role
      // from being added twice across repeated updates.
      if (role != null && !user.IsInRole(role))
      {
        user.Roles.Add(role);
      }

      // This is the only profile save in this code. Every remove and update helper routes its
      // write through this method to reach it.
      user.Profile.Save();
    }

    /// <summary>
    /// Adds the given parties to the existing customer.
    /// </summary>
    /// <param name="user">The User object corresponding to the repository customer</param>
    /// <param name="parties">The parties</param>
    /// <returns>
    /// The parties added
    /// </returns>
    protected virtual List<Party> AddPartiesToExistingCustomer(User user, List<Party> parties)
    {
      // The returned list only collects what was appended, so callers can read the PartyIds
      // assigned below.
      List<Party> partiesAdded = new List<Party>();

      // The stored list is extended, not replaced. No duplicate check is made, so adding the same
      // party twice stores it twice.
      List<Party> existingParties = this.DeserializeParties(user);
      foreach (Party party in parties)
      {
        // A new GUID is assigned only when the party has no ExternalId. A party with an ExternalId
        // keeps whatever PartyId it came with.
        if (string.IsNullOrWhiteSpace(party.ExternalId))
        {
          party.PartyId = Guid.NewGuid().ToString();
        }

        existingParties.Add(party);
        partiesAdded.Add(party);
      }

      // All parties are rewritten as one '|'-joined string, the format DeserializeParties reads
      // back.
      this.SerializeParties(user, existingParties);

      return partiesAdded;
    }

    /// <summary>
    /// Adds the given customer parties to the existing customer.
    /// </summary>
    /// <param name="user">The User object corresponding to the repository customer</param>
    /// <param name="customerParties">The customer parties</param>
    /// <returns>
    /// The customer parties added
    /// </returns>
    protected virtual List<CustomerParty> AddCustomerPartiesToExistingCustomer(User user, List<CustomerParty> customerParties)
    {
      List<CustomerParty> customerPartiesAdded = new List<CustomerParty>();

      // The stored JSON is read directly, without the membership overrides that
      // GetExistingCustomer applies.
      CommerceCustomer commerceCustomer = this.DeserializeCustomer(user);

      List<CustomerParty> existingCustomerParties = new List<CustomerParty>();
      // Copying into a new list allows the stored parties to be appended to even if the customer
      // exposes them in another collection type.
      existingCustomerParties.AddRange(commerceCustomer.Parties);

      foreach (CustomerParty customerParty in customerParties)
      {
        // An empty ExternalId fails before anything is written, because serialization only happens
        // after the loop.
        Assert.ArgumentNotNullOrEmpty(customerParty.ExternalId, "customerParty.ExternalId");

        existingCustomerParties.Add(customerParty);
        customerPartiesAdded.Add(customerParty);
      }

      // New customer parties land after the existing ones, and duplicates by ExternalId are not
      // rejected.
      commerceCustomer.Parties = existingCustomerParties;

      // Only the customer JSON property is set here. The loose party property stays as it was.
      this.SerializeCustomer(user, commerceCustomer);

      return customerPartiesAdded;
    }

    /// <summary>
    /// Adds the given customer payment info to the existing customer.
    /// </summary>
    /// <param name="user">The User object corresponding to the repository customer</param>
    /// <param name="customerPaymentInfo">The customer payment info</param>
    /// <returns>
    /// The customer payment added
    /// </returns>
    protected virtual List<CustomerPaymentInfo> AddCustomerPaymentInfoToExistingCustomer(User user, List<CustomerPaymentInfo> customerPaymentInfo)
    {
      List<CustomerPaymentInfo> customerPaymentInfoAdded = new List<CustomerPaymentInfo>();

      // As with customer parties, the raw JSON is read and the membership name and status are not
      // applied.
      CommerceCustomer commerceCustomer = this.DeserializeCustomer(user);

      List<CustomerPaymentInfo> existingCustomerPaymentInfo = new List<CustomerPaymentInfo>();
      existingCustomerPaymentInfo.AddRange(commerceCustomer.Payments);

      foreach (CustomerPaymentInfo customerPayment in customerPaymentInfo)
      {
        // Every payment must have an ExternalId, because RemoveCustomerPaymentInfo and
        // UpdateCustomerPaymentInfo find payments only by that value.
        Assert.ArgumentNotNullOrEmpty(customerPayment.ExternalId, "customerPayment.ExternalId");

        existingCustomerPaymentInfo.Add(customerPayment);
        customerPaymentInfoAdded.Add(customerPayment);
      }

      // New payments are appended after the existing ones, with no duplicate check.
      commerceCustomer.Payments = existingCustomerPaymentInfo;

      // Only the customer JSON property changes; approval, roles and the separate parties are left
      // alone.
      this.SerializeCustomer(user, commerceCustomer);

      return customerPaymentInfoAdded;
    }

    /// <summary>
    /// Gets the parties for the given customer.
    /// </summary>
    /// <param name="user">The User object corresponding to the repository customer</param>
    protected virtual List<Party> GetPartiesFromExistingCustomer(User user)
    {
      // With no stored value this returns an empty list, not null.
      return this.DeserializeParties(user);
    }

    /// <summary>
    /// Removes the given parties from the existing customer.
    /// </summary>
    /// <param name="user">The User object corresponding to the repository customer</param>
    /// <param name="partiesToRemove">The parties</param>
    protected virtual void RemovePartiesFromExistingCustomer(User user, List<Party> partiesToRemove)
    {
      // Both stores are loaded up front: the loose parties, and the customer with its linked
      // customer parties.
      List<Party> existingParties = this.DeserializeParties(user);

      // Get the existing value so that we don't lose Name, or any other values we are not storing
      CommerceCustomer existingCustomer = this.GetExistingCustomer(user);

      // This check is on the value GetExistingCustomer returned and reports it as an argument.
      Assert.ArgumentNotNull(existingCustomer, "existingCustomer");

      List<CustomerParty> existingCustomerParties = new List<CustomerParty>();
      // Removals go into this copy because the loop below enumerates existingCustomer.Parties, and
      // removing from a list while enumerating it would throw.
      existingCustomerParties.AddRange(existingCustomer.Parties);

      bool hasChange = false;

      foreach (var party in partiesToRemove)
      {
        // Stored parties with a blank PartyId never match. The comparison ignores case, so "AB12"
        // matches "ab12".
        var foundParty = existingParties.Find(existingParty => !string.IsNullOrWhiteSpace(existingParty.PartyId) && existingParty.PartyId.Equals(party.PartyId, StringComparison.OrdinalIgnoreCase));
        if (foundParty == null)
        {
          // A party that is not stored is skipped, along with any customer parties that might
          // reference it.
          continue;
        }

        // Only the first stored party with that PartyId is removed.
        existingParties.Remove(foundParty);

        // Customer parties link to a loose party through PartyID. Every customer party pointing at
        // the removed party is dropped.
        foreach (var customerParty in existingCustomer.Parties.Where(existingCustomerParty => !string.IsNullOrWhiteSpace(existingCustomerParty.PartyID) && existingCustomerParty.PartyID.Equals(foundParty.PartyId, StringComparison.OrdinalIgnoreCase)))
        {
          existingCustomerParties.Remove(customerParty);
          hasChange = true;
        }
      }

      // Only changes to linked customer parties set this flag. Removing a party with no linked
      // customer party leaves the customer JSON and roles untouched.
      if (hasChange)
      {
        existingCustomer.Parties = existingCustomerParties;
        // This rewrites the customer JSON, approval and role, and saves the profile.
        this.UpdateExistingUser(user, existingCustomer);
      }

      // The party list is rewritten whether or not anything matched.
      this.SerializeParties(user, existingParties);
    }

    /// <summary>
    /// Removes the given customer parties from the existing customer.
    /// </summary>
    /// <param name="user">The User object corresponding to the repository customer</param>
    /// <param name="customerParties">The customer parties</param>
    protected virtual void RemoveCustomerPartiesFromExistingCustomer(User user, List<CustomerParty> customerParties)
    {
      // Get the existing value so that we don't lose Name, or any other values we are not storing
      CommerceCustomer existingCustomer = this.GetExistingCustomer(user);

      // This check is on the customer that GetExistingCustomer returned.
      Assert.ArgumentNotNull(existingCustomer, "existingCustomer");

      List<CustomerParty> existingCustomerParties = new List<CustomerParty>();
      existingCustomerParties.AddRange(existingCustomer.Parties);

      bool hasChange = false;

      foreach (CustomerParty customerParty in customerParties)
      {
        // A missing ExternalId throws partway through the loop. Earlier removals stay in the
        // in-memory copy only, because the write comes after the loop.
        Assert.ArgumentNotNullOrEmpty(customerParty.ExternalId, "customerParty.ExternalId");
        // Only the first match is removed for each given entry. Removing two copies with the same
        // ExternalId takes two entries in the input.
        CustomerParty foundCustomerParty = existingCustomerParties.Where(cp => cp.ExternalId.Equals(customerParty.ExternalId, StringComparison.OrdinalIgnoreCase)).FirstOrDefault();

        if (foundCustomerParty != null)
        {
          existingCustomerParties.Remove(foundCustomerParty);
          hasChange = true;
        }
      }

      // If nothing matched, nothing is written, so the membership record and profile are left
      // untouched.
      if (hasChange)
      {
        existingCustomer.Parties = existingCustomerParties;
        this.UpdateExistingUser(user, existingCustomer);
      }
    }

    /// <summary>
    /// Removes the given customer payment info from the existing customer.
    /// </summary>
    /// <param name="user">The User object corresponding to the repository customer</param>
    /// <param name="customerPaymentInfo">The customer payment info</param>
    protected virtual void RemoveCustomerPaymentInfoFromExistingCustomer(User user, List<CustomerPaymentInfo> customerPaymentInfo)
    {
      // Get the existing value so that we don't lose Name, or any other values we are not storing
      CommerceCustomer existingCustomer = this.GetExistingCustomer(user);

      // This check is on the customer that GetExistingCustomer returned.
      Assert.ArgumentNotNull(existingCustomer, "existingCustomer");

      List<CustomerPaymentInfo> existingCustomerPaymentInfo = new List<CustomerPaymentInfo>();
      existingCustomerPaymentInfo.AddRange(existingCustomer.Payments);

      bool hasChange = false;

      foreach (CustomerPaymentInfo customerPayment in customerPaymentInfo)
      {
        Assert.ArgumentNotNullOrEmpty(customerPayment.ExternalId, "customerPayment.ExternalId");
        // Matching ignores case and removes only the first payment with that ExternalId.
        CustomerPaymentInfo foundCustomerPaymentInfo = existingCustomerPaymentInfo.Where(cp => cp.ExternalId.Equals(customerPayment.ExternalId, StringComparison.OrdinalIgnoreCase)).FirstOrDefault();

        if (foundCustomerPaymentInfo != null)
        {
          existingCustomerPaymentInfo.Remove(foundCustomerPaymentInfo);
          hasChange = true;
        }
      }

      // The write happens only when at least one payment was removed. It goes through
      // UpdateExistingUser, which also saves the profile.
      if (hasChange)
      {
        existingCustomer.Payments = existingCustomerPaymentInfo;
        this.UpdateExistingUser(user, existingCustomer);
      }
    }

    /// <summary>
    /// Updates the customer parties in the existing customer.
    /// </summary>
    /// <param name="user">The User object corresponding to the repository customer</param>
    /// <param name="customerParties">The customer parties</param>
    protected virtual void UpdateCustomerPartiesFromExistingCustomer(User user, List<CustomerParty> customerParties)
    {
      // Get the existing value so that we don't lose Name, or any other values we are not storing
      CommerceCustomer existingCustomer = this.GetExistingCustomer(user);

      // This check is on the customer that GetExistingCustomer returned.
      Assert.ArgumentNotNull(existingCustomer, "existingCustomer");

      List<CustomerParty> existingCustomerParties = new List<CustomerParty>();
      existingCustomerParties.AddRange(existingCustomer.Parties);

      bool hasChange = false;

      foreach (CustomerParty customerParty in customerParties)
      {
        Assert.ArgumentNotNullOrEmpty(customerParty.ExternalId, "customerParty.ExternalId");
        // Find returns the first customer party whose ExternalId matches, ignoring case.
        CustomerParty foundCustomerParty = existingCustomerParties.Find(cp => cp.ExternalId.Equals(customerParty.ExternalId, StringComparison.OrdinalIgnoreCase));

        if (foundCustomerParty != null)
        {
          // Removing and then appending moves the replaced entry to the end. With stored [A, B,
          // C], updating A gives [B, C, A'].
          existingCustomerParties.Remove(foundCustomerParty);
          existingCustomerParties.Add(customerParty);
          // Inputs with no stored match are dropped silently, not added.
          hasChange = true;
        }
      }

      // The customer is rewritten only if at least one entry was replaced.
      if (hasChange)
      {
        existingCustomer.Parties = existingCustomerParties;
        this.UpdateExistingUser(user, existingCustomer);
      }
    }

    /// <summary>
    /// Updates the customer payment info in the existing customer.
    /// </summary>
    /// <param name="user">The User object corresponding to the repository customer</param>
    /// <param name="customerPaymentInfo">The customer payment info</param>
    protected virtual void UpdateCustomerPaymentInfoFromExistingCustomer(User user, List<CustomerPaymentInfo> customerPaymentInfo)
    {
      // Get the existing value so that we don't lose Name, or any other values we are not storing
      CommerceCustomer existingCustomer = this.GetExistingCustomer(user);

      // This check is on the customer that GetExistingCustomer returned.
      Assert.ArgumentNotNull(existingCustomer, "existingCustomer");

      List<CustomerPaymentInfo> existingCustomerPaymentInfo = new List<CustomerPaymentInfo>();
      existingCustomerPaymentInfo.AddRange(existingCustomer.Payments);

      bool hasChange = false;

      foreach (CustomerPaymentInfo customerPayment in customerPaymentInfo)
      {
        Assert.ArgumentNotNullOrEmpty(customerPayment.ExternalId, "customerPayment.ExternalId");
        // Find returns the first payment whose ExternalId matches, ignoring case.
        CustomerPaymentInfo foundCustomerPaymentInfo = existingCustomerPaymentInfo.Find(cp => cp.ExternalId.Equals(customerPayment.ExternalId, StringComparison.OrdinalIgnoreCase));

        if (foundCustomerPaymentInfo != null)
        {
          // As with customer parties, a replaced payment moves to the end of the list.
          existingCustomerPaymentInfo.Remove(foundCustomerPaymentInfo);
          existingCustomerPaymentInfo.Add(customerPayment);
          hasChange = true;
        }
      }

      // Unmatched inputs cause no write; matched ones are saved through UpdateExistingUser.
      if (hasChange)
      {
        existingCustomer.Payments = existingCustomerPaymentInfo;
        this.UpdateExistingUser(user, existingCustomer);
      }
    }

    /// <summary>
    /// Serializes the customer to the user's profile in the specified custom property
    /// </summary>
    /// <param name="user">The User object corresponding to the repository customer</param>
    /// <param name="commerceCustomer">The commerce customer.</param>
    protected virtual void SerializeCustomer(User user, CommerceCustomer commerceCustomer)
    {
      // The whole customer, including its Parties and Payments lists, is stored as a single JSON
      // string under this one property.
      user.Profile.SetCustomProperty(this.SerializationProperty, JsonConvert.SerializeObject(commerceCustomer));
    }

    /// <summary>
    /// Serializes the parties to the user's profile in the specified custom property
    /// </summary>
    /// <param name="user">The User object corresponding to the repository customer</param>
    /// <param name="parties">The parties</param>
    protected virtual void SerializeParties(User user, List<Party> parties)
    {
      // The parties are written as JSON objects separated by '|', with no separator before the
      // first or after the last. For example, two parties give "{...}|{...}".
      StringBuilder result = new StringBuilder();

      foreach (Party party in parties)
      {
        string serializedParty = JsonConvert.SerializeObject(party);
        // The separator is added only before the second and later items. An empty list therefore
        // writes an empty string.
        if (result.Length > 0)
        {
          result.Append("|");
        }

        result.Append(serializedParty);
      }

      // The previous value is overwritten completely; this method never merges.
      user.Profile.SetCustomProperty(this.PartySerializationProperty, result.ToString());
    }

    /// <summary>
    /// Deserializes the the user profile into a customer object.
    /// </summary>
    /// <param name="user">The User object corresponding to the repository customer</param>
    /// <returns>A <see cref="CommerceCustomer"/> object corresponding to the serialized value provided</returns>
    protected virtual CommerceCustomer DeserializeCustomer(User user)
    {
      string customer = user.Profile.GetCustomProperty(this.SerializationProperty);
      // A user with no stored customer JSON yields a customer with default values instead of null,
      // which is why callers do not check for null.
      if (string.IsNullOrEmpty(customer))
      {
        customer = "{}";
      }

      // The converter is given the entity factory, so instances are built through that factory
      // during deserialization.
      return JsonConvert.DeserializeObject<CommerceCustomer>(customer, new EntityJsonConverter<CommerceCustomer>(this.EntityFactory));
    }

    /// <summary>
    /// Deserializes the the user profile into a collection of parties.
    /// </summary>
    /// <param name="user">The User object corresponding to the repository customer</param>
    /// <returns>A <see cref="Party"/> collection corresponding to the serialized value provided</returns>
    protected virtual List<Party> DeserializeParties(User user)
    {
      List<Party> parties = new List<Party>();
      string serializedParties = user.Profile.GetCustomProperty(this.PartySerializationProperty);
      // An empty or missing property gives an empty list, matching what SerializeParties writes
      // for no parties.
      if (string.IsNullOrEmpty(serializedParties))
      {
        return parties;
      }

      // The split mirrors the '|' separator used by SerializeParties, and each piece is read as
      // one party.
      string[] serializedPartyArray = serializedParties.Split('|');
      foreach (string serializedParty in serializedPartyArray)
      {
        // Each piece is deserialized on its own, through the same factory-backed converter used
        // for customers.
        Party party = JsonConvert.DeserializeObject<Party>(serializedParty, new EntityJsonConverter<Party>(this.EntityFactory));
        parties.Add(party);
      }

      return parties;
    }

    #endregion

    /// <summary>
    /// Two GUID strings are compared as GUID values, so different casing or braces still match. Any
    /// other pair falls back to exact, case-sensitive string equality.
    /// </summary>
    private static bool CompareExternalIds(string identifier, CommerceCustomer commerceCustomer)
    {
      Guid guid;
      Guid guid2;
      // Both strings must parse as GUIDs for the value comparison to apply. If only one does, the
      // plain string test decides.
      if (Guid.TryParse(identifier, out guid) && Guid.TryParse(commerceCustomer.ExternalId, out guid2))
      {
        return guid == guid2;
      }
      return identifier == commerceCustomer.ExternalId;
    }

    /// <summary>
    /// This key puts IDs in one form so the join in Search can match GUIDs written in different
    /// formats.
    /// </summary>
    private static string GetKey(string identifier)
    {
      Guid guid;
      // Strings that are not GUIDs are returned as they are, so they must match exactly, including
      // case.
      if (!Guid.TryParse(identifier, out guid))
      {
        return identifier;
      }
      // GUIDs become the lowercase hyphenated form, so "{AB...}" and "ab..." give the same key.
      return guid.ToString().ToLower(CultureInfo.InvariantCulture);
    }

    /// <summary>
    /// Unlike the other helpers, this method is private and not virtual, so subclasses cannot
    /// override how loose parties are updated.
    /// </summary>
    private void UpdatePartiesFromExistingCustomer(User user, List<Party> partiesToUpdate)
    {
      List<Party> existingParties = this.DeserializeParties(user);

      foreach (Party party in partiesToUpdate)
      {
        // Every party to update must carry a PartyId, because stored parties are matched only by
        // that value.
        Assert.ArgumentNotNullOrEmpty(party.PartyId, "party.PartyId");

        // Matching ignores case. Stored parties whose PartyId is null would throw when compared
        // here.
        Party foundParty = existingParties.Find(existingParty => existingParty.PartyId.Equals(party.PartyId, StringComparison.OrdinalIgnoreCase));
        if (foundParty != null)
        {
          // The updated party moves to the end of the list. Inputs with no stored match are
          // ignored, not added.
          existingParties.Remove(foundParty);
          existingParties.Add(party);
        }
      }

      // The party list is rewritten even when nothing matched. Only this property changes, and the
      // customer JSON is not touched.
      this.SerializeParties(user, existingParties);
    }
  }
}
