// Stand-in for the content-management host's start-up of its account providers: builds the
// membership and role providers that the application configuration names (system.web/membership
// and roleManager) and hands them to System.Web.Security. Mono reads those sections from its
// machine web configuration when no web host runs, so they are handed over here.
namespace Sitecore.Security
{
  using System.Configuration;
  using System.Reflection;
  using System.Web.Configuration;
  using System.Web.Security;

  public static class AccountProviders
  {
    private static readonly object Sync = new object();
    private static bool loaded;

    public static void Load()
    {
      lock (Sync)
      {
        if (loaded)
        {
          return;
        }

        loaded = true;
        var membership = (MembershipSection)ConfigurationManager.GetSection("system.web/membership");
        var membershipProviders = new MembershipProviderCollection();
        ProvidersHelper.InstantiateProviders(membership.Providers, membershipProviders, typeof(MembershipProvider));
        var defaultMembershipProvider = membershipProviders[membership.DefaultProvider];

        // System.Web reads its own copy of these sections when first used, so the values are
        // taken before it does.
        var roleManager = (RoleManagerSection)ConfigurationManager.GetSection("system.web/roleManager");
        var roleProviders = new RoleProviderCollection();
        ProvidersHelper.InstantiateProviders(roleManager.Providers, roleProviders, typeof(RoleProvider));
        var roleConfig = new RoleManagerSection { Enabled = roleManager.Enabled, DefaultProvider = roleManager.DefaultProvider };

        SetField(typeof(Membership), "providers", membershipProviders);
        SetField(typeof(Membership), "provider", defaultMembershipProvider);
        SetField(typeof(Roles), "config", roleConfig);
        SetField(typeof(Roles), "providersCollection", roleProviders);
      }
    }

    private static void SetField(System.Type type, string name, object value)
    {
      System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(type.TypeHandle);
      var field = type.GetField(name, BindingFlags.Static | BindingFlags.NonPublic);
      if (field != null && field.FieldType.IsInstanceOfType(value))
      {
        field.SetValue(null, value);
      }
    }
  }
}
