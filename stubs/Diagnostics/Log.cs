// Stand-in for the content-management host's log: writes each entry to standard error and keeps
// the entries so that a run can read them back.
namespace Sitecore.Diagnostics
{
  using System;
  using System.Collections.Generic;

  /// <summary>
  /// Each entry (the level, the message and any exception's message) is added under a lock to one
  /// shared list and written to standard error; the owner is ignored.
  /// </summary>
  public static class Log
  {
    private static readonly List<string> entries = new List<string>();

    public static IList<string> Entries
    {
      get { return entries; }
    }

    public static void Debug(string message, object owner = null) { Write("DEBUG", message, null); }

    public static void Info(string message, object owner) { Write("INFO", message, null); }

    public static void Warn(string message, object owner) { Write("WARN", message, null); }

    public static void Warn(string message, Exception exception, object owner) { Write("WARN", message, exception); }

    public static void Error(string message, object owner) { Write("ERROR", message, null); }

    public static void Error(string message, Exception exception, object owner) { Write("ERROR", message, exception); }

    public static void Error(string message, Exception exception, Type owner) { Write("ERROR", message, exception); }

    private static void Write(string level, string message, Exception exception)
    {
      var entry = level + " " + message + (exception == null ? string.Empty : " " + exception.Message);
      lock (entries)
      {
        entries.Add(entry);
      }

      Console.Error.WriteLine(entry);
    }
  }
}
