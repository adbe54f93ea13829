// Stand-in for the content-management host's configuration factory: loads include files of the
// form <configuration><sitecore>...</sitecore></configuration>, merges them, and builds the objects
// that their nodes name, with constructor parameters (<param>) and properties (child elements).
// Loading the configuration also starts the account providers, as the host does on start-up.
namespace Sitecore.Configuration
{
  using System;
  using System.Collections.Generic;
  using System.ComponentModel;
  using System.IO;
  using System.Linq;
  using System.Reflection;
  using System.Xml;

  public static class Factory
  {
    private static readonly Dictionary<XmlNode, object> singletons = new Dictionary<XmlNode, object>();
    private static XmlDocument configuration = NewConfiguration();

    public static XmlDocument Configuration
    {
      get { return configuration; }
    }

    /// <summary>Loads an include file, or every *.config file of a folder in name order, on top of what is loaded.</summary>
    public static void Load(string path)
    {
      var files = Directory.Exists(path) ? Directory.GetFiles(path, "*.config").OrderBy(f => f.ToUpperInvariant()).ToArray() : new[] { path };
      foreach (var file in files)
      {
        var document = new XmlDocument();
        document.Load(file);
        var source = document.SelectSingleNode("/configuration/sitecore") ?? document.SelectSingleNode("/sitecore");
        if (source == null)
        {
          throw new InvalidOperationException("No <sitecore> section in " + file);
        }

        Merge(source, configuration.DocumentElement);
      }

      lock (singletons)
      {
        singletons.Clear();
      }

      Sitecore.Security.AccountProviders.Load();
    }

    /// <summary>Forgets every loaded file.</summary>
    public static void Reset()
    {
      configuration = NewConfiguration();
      lock (singletons)
      {
        singletons.Clear();
      }
    }

    public static XmlNode GetConfigNode(string path, bool assert = false)
    {
      var xpath = path.StartsWith("/", StringComparison.Ordinal) ? path : "/sitecore/" + path;
      var node = configuration.SelectSingleNode(xpath);
      if (node == null && assert)
      {
        throw new InvalidOperationException("Could not find configuration node: " + path);
      }

      return node;
    }

    public static object CreateObject(string configPath, bool assert)
    {
      var node = GetConfigNode(configPath, assert);
      return node == null ? null : CreateObject(node, assert);
    }

    public static object CreateObject(XmlNode configNode, bool assert)
    {
      var reference = Attribute(configNode, "ref");
      if (reference != null)
      {
        return CreateObject(reference, assert);
      }

      var typeName = Attribute(configNode, "type");
      if (typeName == null)
      {
        if (assert)
        {
          throw new InvalidOperationException("Configuration node has no type: " + configNode.Name);
        }

        return null;
      }

      if (Attribute(configNode, "singleInstance") == "true")
      {
        lock (singletons)
        {
          object instance;
          if (!singletons.TryGetValue(configNode, out instance))
          {
            instance = Build(configNode, typeName);
            singletons[configNode] = instance;
          }

          return instance;
        }
      }

      return Build(configNode, typeName);
    }

    public static string GetString(string configPath, bool assert)
    {
      var node = GetConfigNode(configPath, assert);
      return node == null ? null : Attribute(node, "value") ?? node.InnerText;
    }

    private static object Build(XmlNode configNode, string typeName)
    {
      var type = Type.GetType(typeName, true);
      var elements = configNode.ChildNodes.OfType<XmlElement>().ToList();
      var parameters = elements.Where(e => e.Name == "param").ToList();
      var constructor = type.GetConstructors().FirstOrDefault(c => c.GetParameters().Length == parameters.Count);
      if (constructor == null)
      {
        throw new InvalidOperationException("No constructor of " + type.FullName + " takes " + parameters.Count + " parameters.");
      }

      var values = constructor.GetParameters().Select((p, i) => Value(parameters[i], p.ParameterType)).ToArray();
      var instance = constructor.Invoke(values);
      foreach (var element in elements.Where(e => e.Name != "param"))
      {
        var property = type.GetProperty(element.Name, BindingFlags.Public | BindingFlags.Instance | BindingFlags.IgnoreCase);
        if (property == null || !property.CanWrite)
        {
          // Elements that call a method through a hint attribute, such as hint="list:AddItem", are
          // accepted by the host's configuration factory; this stub does not handle them, and such
          // an element fails here as a missing property.
          throw new InvalidOperationException(type.FullName + " has no writable property " + element.Name);
        }

        property.SetValue(instance, Value(element, property.PropertyType));
      }

      return instance;
    }

    private static object Value(XmlElement element, Type targetType)
    {
      if (element.HasAttribute("ref") || element.HasAttribute("type"))
      {
        return CreateObject(element, true);
      }

      var text = element.HasAttribute("value") ? element.GetAttribute("value") : element.InnerText;
      if (targetType == typeof(string) || targetType == typeof(object))
      {
        return text;
      }

      return TypeDescriptor.GetConverter(targetType).ConvertFromInvariantString(text);
    }

    private static string Attribute(XmlNode node, string name)
    {
      var attribute = node.Attributes == null ? null : node.Attributes[name];
      return attribute == null ? null : attribute.Value;
    }

    /// <summary>
    /// The host honours patch:before, patch:after, patch:instead and patch:delete attributes in
    /// include files; this stub ignores them. Here an element without attributes merges into a
    /// same-named element that also has none, and any other element is appended.
    /// </summary>
    private static void Merge(XmlNode source, XmlNode target)
    {
      foreach (var child in source.ChildNodes.OfType<XmlElement>())
      {
        var existing = child.Attributes.Count == 0
          ? target.ChildNodes.OfType<XmlElement>().FirstOrDefault(e => e.Name == child.Name && e.Attributes.Count == 0)
          : null;
        if (existing != null)
        {
          Merge(child, existing);
        }
        else
        {
          target.AppendChild(target.OwnerDocument.ImportNode(child, true));
        }
      }
    }

    private static XmlDocument NewConfiguration()
    {
      var document = new XmlDocument();
      document.LoadXml("<sitecore/>");
      return document;
    }
  }
}
