/*
 * Reads values out of the XML that item fields such as image and file fields hold, for example the
 * media item of <image mediaid="{...}" />.
 */
namespace Sitecore.Commerce
{
  using System;
  using System.Xml;

  public static class XmlUtility
  {
    public static Guid GetGuidFromAttributeOfXmlNodeString(string xml, string attributeName)
    {
      if (string.IsNullOrWhiteSpace(xml))
      {
        return Guid.Empty;
      }

      var document = new XmlDocument();
      document.LoadXml(xml);
      Guid value;
      return Guid.TryParse(document.DocumentElement.GetAttribute(attributeName), out value) ? value : Guid.Empty;
    }
  }
}
