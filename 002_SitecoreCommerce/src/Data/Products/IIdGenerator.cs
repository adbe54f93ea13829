using Sitecore.Data;

namespace Sitecore.Commerce.Data.Products
{
  /// <summary>
  /// An ID generator.
  /// </summary>
  public interface IIdGenerator
  {
    /// <summary>
    /// Generates an ID from the specified string.
    /// </summary>
    /// <param name="value">The string to generate the ID from.</param>
    /// <param name="prefix">The prefix to be used in id.</param>
    /// <returns>The generated ID.</returns>
    ID StringToID(string value, string prefix);
  }
}
