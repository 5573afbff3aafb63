/*
 * Mono's configuration system reads an element without checking IsRequired, so an entry lacking a
 * required attribute would load with an empty value. The entries call this before they are read,
 * so such an entry fails at load as it does under the .NET Framework.
 */
using System.Configuration;
using System.Xml;

namespace CopyLocationsLibrary
{
    internal static class RequiredAttributes
    {
        public static void Check(ConfigurationElement element, XmlReader reader)
        {
            foreach (PropertyInformation property in element.ElementInformation.Properties)
            {
                if (property.IsRequired && reader.GetAttribute(property.Name) == null)
                {
                    throw new ConfigurationErrorsException("Required attribute '" + property.Name + "' not found.");
                }
            }
        }
    }
}
