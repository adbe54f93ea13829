// Stand-in for the content-management host's argument and state assertions: each check throws
// when it fails and does nothing otherwise.
namespace Sitecore.Diagnostics
{
  using System;

  /// <summary>
  /// Argument checks throw ArgumentNullException or ArgumentException naming the argument, and
  /// state checks throw InvalidOperationException with the message; an ID counts as empty when it
  /// is null or wraps the empty GUID.
  /// </summary>
  public static class Assert
  {
    public static void ArgumentNotNull(object argument, string argumentName)
    {
      if (argument == null)
      {
        throw new ArgumentNullException(argumentName);
      }
    }

    public static void ArgumentNotNullOrEmpty(string argument, string argumentName)
    {
      if (argument == null)
      {
        throw new ArgumentNullException(argumentName);
      }

      if (argument.Length == 0)
      {
        throw new ArgumentException("Empty strings are not allowed.", argumentName);
      }
    }

    public static void ArgumentNotNullOrEmpty(Data.ID argument, string argumentName)
    {
      if (argument == (Data.ID)null || argument.IsNull)
      {
        throw new ArgumentNullException(argumentName);
      }
    }

    public static void ArgumentCondition(bool condition, string argumentName, string message)
    {
      if (!condition)
      {
        throw new ArgumentException(message, argumentName);
      }
    }

    public static void IsNotNull(object value, string message)
    {
      if (value == null)
      {
        throw new InvalidOperationException(message);
      }
    }

    public static void IsNotNull(object value, Type type)
    {
      if (value == null)
      {
        throw new InvalidOperationException(type.FullName + " is null");
      }
    }

    public static void IsNotNull(object value, string format, params object[] args)
    {
      IsNotNull(value, string.Format(format, args));
    }

    public static void IsNotNullOrEmpty(string value, string message)
    {
      if (string.IsNullOrEmpty(value))
      {
        throw new InvalidOperationException(message);
      }
    }

    public static void IsTrue(bool condition, string message)
    {
      if (!condition)
      {
        throw new InvalidOperationException(message);
      }
    }

    public static void IsTrue(bool condition, string format, params object[] args)
    {
      IsTrue(condition, string.Format(format, args));
    }

    public static void IsFalse(bool condition, string message)
    {
      IsTrue(!condition, message);
    }

    public static void IsFalse(bool condition, string format, params object[] args)
    {
      IsTrue(!condition, string.Format(format, args));
    }
  }
}
