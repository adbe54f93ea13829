/*
 * Hashes strings with MD5. StringToID turns the 16-byte hash of the prefix followed by the value
 * into a Sitecore ID, so the same inputs always give the same ID. ComputeHash returns the hash as
 * Base64 text.
 */
namespace Sitecore.Commerce.Utils
{
  using System;
  using System.Security.Cryptography;
  using System.Text;
  using Sitecore.Data;
  using Diagnostics;

  /// <summary>
  /// Implements functions for generating the MD5 hash.
  /// </summary>
  public class MD5Generator : IMD5Generator, Sitecore.Commerce.Data.Products.IIdGenerator
  {
    /// <summary>
    /// Transform the input string to <see cref="ID"/> format.
    /// </summary>
    /// <param name="value">
    /// The input string.
    /// </param>
    /// <param name="prefix">
    /// The input prefix.
    /// </param>
    /// <returns>
    /// The ID object.
    /// </returns>
    public ID StringToID(string value, string prefix)
    {
      Assert.ArgumentNotNull(value, "value");
      Assert.ArgumentNotNull(prefix, "prefix");


      // The MD5 hash is exactly 16 bytes, the size a Guid constructor needs. For prefix "P" and
      // value "1" the hashed text is "P1".
      using (var md5 = MD5.Create())
      {
        var guid = new Guid(md5.ComputeHash(Encoding.Default.GetBytes(prefix + value)));
        return new ID(guid);
      }
    }

    /// <summary>
    /// Computes the MD5 hash of a string.
    /// </summary>
    /// <param name="value">
    /// The input string.
    /// </param>
    /// <returns>
    /// The result.
    /// </returns>
    public string ComputeHash(string value)
    {
      var textBytes = Encoding.Default.GetBytes(value);
      using (var cryptHandler = MD5.Create())
      {
        var hash = cryptHandler.ComputeHash(textBytes);
        // Sixteen hash bytes encode to a 24-character Base64 string that ends in "==".
        return Convert.ToBase64String(hash);
      }
    }
  }
}
