/*
 * Builds analytics data objects from Sitecore configuration. Each name maps to a node under
 * commerce.analyticsData, and the generic overloads cast the created object to the requested type.
 */
namespace Sitecore.Commerce.AnalyticsData
{
    using System.Globalization;
    using Sitecore.Diagnostics;

    /// <summary>
    /// Defines how to create an AnalyticsData object.
    /// </summary>
    public static class AnalyticsDataInitializerFactory
    {
        /// <summary>
        /// Defines the xpath to the analyticsData node in the configuration file.
        /// </summary>
        private const string CommerceAnalyticsDataInitializers = "commerce.analyticsData";

        /// <summary>
        /// Creates an analytics data from the specified entity name.
        /// </summary>
        /// <param name="entityName">The entityName.</param>
        /// <returns>The <see cref="object"/>.</returns>
        public static object Create(string entityName)
        {
            Assert.ArgumentNotNullOrEmpty(entityName, "entityName");
            // For example, the name WishListLineAnalyticsData gives the path
            // commerce.analyticsData/WishListLineAnalyticsData.
            var xpath = string.Format(CultureInfo.InvariantCulture, "{0}/{1}", CommerceAnalyticsDataInitializers, entityName);

            // Passing true asks the factory to assert that the node exists rather than return
            // null.
            return Sitecore.Configuration.Factory.CreateObject(xpath, true);
        }

        /// <summary>
        /// Creates an analytics data from the specified type.
        /// </summary>
        /// <typeparam name="T">The type.</typeparam>
        /// <returns>The analytics data.</returns>
        public static T Create<T>()
        {
            // Uses the type's simple name without its namespace, so the configuration node must
            // carry the class name. The cast throws InvalidCastException when the configured
            // object is not a T.
            return (T)Create(typeof(T).Name);
        }

        /// <summary>
        /// Creates an analytics data from the specified entity name.
        /// </summary>
        /// <typeparam name="T">The analytics data type.</typeparam>
        /// <param name="entityName">The entityName.</param>
        /// <returns>The <see cref="object"/>.</returns>
        public static T Create<T>(string entityName)
        {
            // The name can differ from T's own name, so a node may supply a derived or replacement
            // type.
            return (T)Create(entityName);
        }
    }
}
