using Sitecore.Data;

namespace Sitecore.Commerce.Utils
{
  /// <summary>
  /// MD5 generator interface.
  /// </summary>
  public interface IMD5Generator
  {
    /// <summary>
    /// Generates ID from string.
    /// </summary>
    /// <param name="value">The source value for ID.</param>
    /// <param name="prefix">The prefix to be used in ID.</param>
    /// <returns>The ID generated from string.</returns>
    ID StringToID(string value, string prefix);

    /// <summary>
    /// Computes the hash.
    /// </summary>
    /// <param name="value">The value to compute hash for.</param>
    /// <returns>The hash of the value.</returns>
    string ComputeHash(string value);
  }
}
