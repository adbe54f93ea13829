/*
 * Base for enumeration-like entities identified by an integer Value with a display Name. Equality
 * and hashing use Value alone, so two instances with the same Value but different names are equal.
 * ToString returns the number, not the name.
 */
using System;
using System.Diagnostics.CodeAnalysis;
using System.Globalization;

namespace Sitecore.Commerce.Entities
{
    /// <summary>
    /// Defines EnumType
    /// </summary>
    [Serializable]
    public abstract class EnumType<T> : Entity where T : EnumType<T>
    {
        protected EnumType() : this(0, string.Empty)
        {
        }

        protected EnumType(int value, string name)
        {
            this.Value = value;
            // A null name becomes an empty string, so Name is non-null after construction unless
            // it is set to null later.
            this.Name = name ?? string.Empty;
        }

        /// <summary>
        /// Gets or sets the value.
        /// </summary>
        public int Value { get; set; }

        /// <summary>
        /// Gets or sets the name.
        /// </summary>
        public string Name { get; set; }

        /// <summary>
        /// Determine if equal
        /// </summary>
        /// <param name="obj">Object to compare</param>
        /// <returns>True if equal</returns>
        public override bool Equals(object obj)
        {
            var enumType = obj as T;
            if (enumType != null)
            {
                return enumType.Value == this.Value;
            }

            // A boxed int also compares equal; for example an instance with Value 3 equals 3, but
            // not 3L, because a long is not an int.
            return obj is int && (int) obj == this.Value;
        }

        /// <inheritdoc />
        public override int GetHashCode()
        {
            return this.Value.GetHashCode();
        }

        /// <summary>
        /// Gets the string
        /// </summary>
        /// <returns>The string</returns>
        public override string ToString()
        {
            return this.Value.ToString(CultureInfo.InvariantCulture);
        }
    }
}
