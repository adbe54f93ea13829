/*
 * Supplies one argument guard: ArgumentNotNull throws ArgumentNullException carrying the given
 * parameter name when the value is null, and returns without effect otherwise.
 */
using System;

// ReSharper disable once CheckNamespace
namespace Sitecore.Commerce
{
	/// <summary>
	/// Provides methods for argument validation.
	/// </summary>
	public static partial class Assert
	{
		/// <summary>
		/// Checks that the argument is not Null and throws an <see cref="ArgumentNullException" /> otherwise.
		/// </summary>
		/// <param name="argument">The argument.</param>
		/// <param name="argumentName">Name of the argument.</param>
		public static void ArgumentNotNull(object argument, string argumentName)
		{
			// Only null is rejected; empty strings and default values pass this check.
			if (argument == null)
			{
				throw new ArgumentNullException(argumentName);
			}
		}
	}
}
