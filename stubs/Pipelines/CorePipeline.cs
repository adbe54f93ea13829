// Stand-in for the content-management host's pipeline runner: runs the processors that the
// loaded configuration lists under /sitecore/pipelines/<name>, in order, until the args are aborted.
namespace Sitecore.Pipelines
{
  using System;
  using System.Collections.Generic;
  using System.Reflection;
  using System.Xml;
  using Sitecore.Configuration;

  /// <summary>
  /// Each processor is built anew on every run; its method, named by the method attribute or else
  /// Process, is found for the args' exact type, else as any public one-parameter method that
  /// accepts them, and its exceptions are rethrown unwrapped.
  /// </summary>
  public static class CorePipeline
  {
    public static void Run(string pipelineName, PipelineArgs args)
    {
      var pipeline = Factory.GetConfigNode("pipelines/" + pipelineName, true);
      foreach (XmlNode node in pipeline.SelectNodes("processor"))
      {
        if (args.Aborted)
        {
          return;
        }

        var processor = Factory.CreateObject(node, true);
        var methodName = node.Attributes["method"] != null ? node.Attributes["method"].Value : "Process";
        var method = processor.GetType().GetMethod(methodName, BindingFlags.Public | BindingFlags.Instance, null, new[] { args.GetType() }, null)
          ?? FindMethod(processor.GetType(), methodName, args.GetType());
        if (method == null)
        {
          throw new InvalidOperationException("Processor " + processor.GetType().FullName + " has no method " + methodName + " for " + args.GetType().Name);
        }

        try
        {
          method.Invoke(processor, new object[] { args });
        }
        catch (TargetInvocationException exception)
        {
          System.Runtime.ExceptionServices.ExceptionDispatchInfo.Capture(exception.InnerException).Throw();
        }
      }
    }

    private static MethodInfo FindMethod(Type type, string name, Type argsType)
    {
      foreach (var method in type.GetMethods(BindingFlags.Public | BindingFlags.Instance))
      {
        var parameters = method.GetParameters();
        if (method.Name == name && parameters.Length == 1 && parameters[0].ParameterType.IsAssignableFrom(argsType))
        {
          return method;
        }
      }

      return null;
    }
  }
}
