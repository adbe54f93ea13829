/*
 * Runs an action over a sequence on several threads for product synchronization. The thread count
 * comes from configuration, and each item is processed with security checks and events switched
 * off and inside a bulk update context.
 */
namespace Sitecore.Commerce.Pipelines.Products
{
  using System.Collections.Generic;
  using System.Globalization;
  using System.Threading.Tasks;
  using Sitecore.Configuration;
  using Sitecore.Data;
  using Sitecore.Data.Events;
  using Sitecore.Globalization;
  using Sitecore.SecurityModel;

  /// <summary>
  /// Defines the <see cref="IEnumerableExtensions" /> class.
  /// </summary>
  public static class IEnumerableExtensions
  {
    /// <summary>
    /// The parallel for each.
    /// </summary>
    /// <typeparam name="TSource">The type source</typeparam>
    /// <param name="source">The source<see cref="IEnumerable{TSource}"/></param>
    /// <param name="body">The body<see cref="System.Action{TSource}"/></param>
    public static void ParallelForEach<TSource>(this IEnumerable<TSource> source, System.Action<TSource> body)
    {
      string concurentTasks = Settings.GetSetting("ProductSynchronization.NumberOfThreads");
      // A missing or empty setting means one thread, while a non-numeric value makes int.Parse
      // throw FormatException.
      int numberOfThreads = !string.IsNullOrEmpty(concurentTasks) ? int.Parse(concurentTasks, CultureInfo.InvariantCulture) : 1;

      Language currentLanguage = Language.Current;
      Parallel.ForEach(source, new ParallelOptions { MaxDegreeOfParallelism = numberOfThreads }, (item) =>
        {
          using (new SecurityDisabler())
          {
            using (new EventDisabler())
            {
              using (new BulkUpdateContext())
              {
                // The language is captured on the calling thread and set again on each worker, so
                // every item runs with the caller's language.
                Language.Current = currentLanguage;
                body(item);
              }
            }
          }
        });
    }
  }
}
