/*
 * The first part's Sitecore.Commerce.Assert shares this assembly with the second part, so inside
 * Sitecore.Commerce namespaces the name Assert finds it before the host's Sitecore.Diagnostics.Assert.
 * These members hand the host's other checks on, so the second part's calls reach them unchanged.
 */
namespace Sitecore.Commerce
{
  using Sitecore.Data;
  using HostAssert = Sitecore.Diagnostics.Assert;

  public static partial class Assert
  {
    public static void ArgumentNotNullOrEmpty(string argument, string argumentName) => HostAssert.ArgumentNotNullOrEmpty(argument, argumentName);

    public static void ArgumentNotNullOrEmpty(ID argument, string argumentName) => HostAssert.ArgumentNotNullOrEmpty(argument, argumentName);

    public static void ArgumentCondition(bool condition, string argumentName, string message) => HostAssert.ArgumentCondition(condition, argumentName, message);

    public static void IsNotNull(object value, string message) => HostAssert.IsNotNull(value, message);

    public static void IsNotNull(object value, System.Type type) => HostAssert.IsNotNull(value, type);

    public static void IsNotNull(object value, string format, params object[] args) => HostAssert.IsNotNull(value, format, args);

    public static void IsNotNullOrEmpty(string value, string message) => HostAssert.IsNotNullOrEmpty(value, message);

    public static void IsTrue(bool condition, string message) => HostAssert.IsTrue(condition, message);

    public static void IsTrue(bool condition, string format, params object[] args) => HostAssert.IsTrue(condition, format, args);

    public static void IsFalse(bool condition, string message) => HostAssert.IsFalse(condition, message);

    public static void IsFalse(bool condition, string format, params object[] args) => HostAssert.IsFalse(condition, format, args);
  }
}
