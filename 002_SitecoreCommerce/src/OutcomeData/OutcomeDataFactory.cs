/*
 * Builds outcome data objects from Sitecore configuration. Each entity name maps to a node under
 * commerce.outcomeData, and Factory.CreateObject instantiates whatever type that node declares.
 * The generic overloads only cast the created object, so a node whose type does not fit T fails
 * with an InvalidCastException at the call site.
 */
namespace Sitecore.Commerce.OutcomeData
{
  using System.Globalization;
  using Configuration;
  using Diagnostics;

  /// <summary>
  /// The factory class for creating outcome data objects.
  /// </summary>
  public static class OutcomeDataFactory
  {
    /// <summary>
    /// The commerce outcome data initializers
    /// </summary>
    private const string CommerceOutcomeDataInitializers = "commerce.outcomeData";

    /// <summary>
    /// Creates the specified entity name.
    /// </summary>
    /// <param name="entityName">Name of the entity.</param>
    /// <returns>The new object for the given entity.</returns>
    /// <example>
    ///   <code language="c#">
    ///   T item = OutcomeDataFactory.Create("AddedToCart");
    ///   </code>
    /// </example>
    public static object Create(string entityName)
    {
      Assert.ArgumentNotNullOrEmpty(entityName, "entityName");
      // For "AddedToCart" the configuration path is "commerce.outcomeData/AddedToCart". The true
      // argument tells the factory to raise an error for a missing node instead of returning null.
      return Factory.CreateObject(string.Format(CultureInfo.InvariantCulture, "{0}/{1}", CommerceOutcomeDataInitializers, entityName), true);
    }

    /// <summary>
    /// Creates the object and casts it to the specified type.
    /// </summary>
    /// <typeparam name="T">The type the object will be cast to</typeparam>
    /// <returns>The object cast to the specified type.</returns>
    /// <example>
    ///   <code language="c#">
    ///   T item = OutcomeDataFactory.Create&lt;T&gt;();
    ///   </code>
    /// </example>
    public static T Create<T>()
    {
      // The short class name of T is the lookup key, so the configuration node must be named
      // exactly after the type.
      return (T)Create(typeof(T).Name);
    }

    /// <summary>
    /// Creates the specified entity name.
    /// </summary>
    /// <typeparam name="T">The type the object will be cast to</typeparam>
    /// <param name="entityName">Name of the entity.</param>
    /// <returns>The new object cast to the specified type.</returns>
    /// <example>
    ///   <code language="c#">
    ///   T item = OutcomeDataFactory.Create&lt;T&gt;("AddedToCart");
    ///   </code>
    /// </example>
    public static T Create<T>(string entityName)
    {
      return (T)Create(entityName);
    }
  }
}
