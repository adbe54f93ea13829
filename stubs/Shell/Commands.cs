// Stand-ins for the content-management host's content-editor commands: a command that the editor
// asks for its state and then executes with the selected items and the command's parameters, and
// the progress box that runs a command's work as a job whose status shows the progress. The
// stand-in runs that job at once on the calling thread.
namespace Sitecore.Shell.Framework.Commands
{
  using System.Collections.Specialized;
  using Sitecore.Data.Items;

  public enum CommandState
  {
    Hidden,
    Disabled,
    Enabled
  }

  public class CommandContext
  {
    public CommandContext(params Item[] items)
    {
      this.Items = items;
      this.Parameters = new NameValueCollection();
    }

    public Item[] Items { get; private set; }

    public NameValueCollection Parameters { get; private set; }
  }

  public abstract class Command
  {
    public abstract void Execute(CommandContext context);

    public virtual CommandState QueryState(CommandContext context)
    {
      return CommandState.Enabled;
    }
  }
}

namespace Sitecore.Shell.Applications.Dialogs.ProgressBoxes
{
  using Sitecore.Jobs;

  public delegate void ProgressBoxMethod(params object[] parameters);

  public static class ProgressBox
  {
    public static Job Execute(string jobName, string title, ProgressBoxMethod method, params object[] parameters)
    {
      var previous = Context.Job;
      var job = new Job();
      Context.Job = job;
      try
      {
        method(parameters);
      }
      finally
      {
        Context.Job = previous;
      }

      return job;
    }
  }
}
