using System;
using System.Linq;
using System.Xml.Linq;

namespace Sims4TrayImporter
{
    /// <summary>
    /// Reads child elements and attributes by local name, ignoring namespaces.
    /// </summary>
    static class XElementExtensions
    {
        public static XElement GetElement(this XElement element, string name, bool ignoreCase = true)
        {
            var comparison = ignoreCase ? StringComparison.OrdinalIgnoreCase : StringComparison.Ordinal;
            // A null element gives null instead of throwing, so calls can be chained. The first
            // matching child wins.
            return element?.Elements().FirstOrDefault(e => string.Equals(e.Name.LocalName, name, comparison));
        }

        public static string GetElementValue(this XElement element, string name, string defaultValue = null, bool ignoreCase = true)
        {
            var child = element.GetElement(name, ignoreCase);
            return child != null ? child.Value : defaultValue;
        }

        public static string GetAttributeValue(this XElement element, string name, string defaultValue = null)
        {
            // Unlike GetElement, attribute names always match case-sensitively.
            var attribute = element?.Attributes().FirstOrDefault(a => a.Name.LocalName == name);
            return attribute != null ? attribute.Value : defaultValue;
        }
    }
}
