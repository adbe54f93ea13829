namespace Sitecore.Commerce.Utils
{
  using System;
  using System.Collections.Generic;

  /// <summary>
  /// Represents a collection of key/value pairs organized based on the hash code of a <see cref="string"/> key.
  /// </summary>
  internal class CaseInsensitiveDictionary<T> : Dictionary<string, T>
  {
    #region " CONSTRUCTORS "

    /// <summary>
    /// Initializes a new instance of the CaseInsensitiveDictionary class that is empty,
    /// has the default initial capacity, and uses the default equality comparer for the key
    /// type ignoring the case.
    /// </summary>
    public CaseInsensitiveDictionary() : base(StringComparer.OrdinalIgnoreCase)
    {
    }

    #endregion
  }
}
