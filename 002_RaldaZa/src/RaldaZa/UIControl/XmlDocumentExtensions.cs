/*
 * Builds XML elements whose attributes come from key/value pairs. CreateNode makes a detached
 * element. AppendNode first looks among the parent's children for one whose primary-key attribute
 * matches the supplied value and updates that element in place; otherwise it creates a new element
 * and attaches it. Both AppendNode paths set attributes through AppendOrUpdateAttribute, which
 * overwrites a same-named attribute or appends a new one.
 */
using System.Collections.Generic;
using System.Linq;
using System.Xml;

namespace RaldaZa.UIControl
{
    public static class XmlDocumentExtensions
    {
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static XmlNode CreateNode(this XmlDocument xmlDoc, string elementName, params KeyValuePair<string, string>[] elementProperties)
        {
            XmlNode node = xmlDoc.CreateElement(elementName);
            for (int i = 0; i < elementProperties.Length; i++)
            {
                KeyValuePair<string, string> pair = elementProperties[i];
                XmlAttribute newAttribute = xmlDoc.CreateAttribute(pair.Key);
                newAttribute.Value = pair.Value;
                if (node.Attributes != null) node.Attributes.Append(newAttribute);
            }

            return node;
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static XmlNode AppendNode(this XmlDocument xmlDoc, XmlNode parentNode, string elementName, string primarykey = "Name", params KeyValuePair<string, string>[] elementProperties)
        {
            // The lambda rejects every pair when primarykey is null or empty, so such calls skip
            // the lookup and always build a new element.
            int indexOfPriKey = elementProperties.FindIndex((x) => x.Key == primarykey && !string.IsNullOrEmpty(primarykey));

            if (parentNode != null && indexOfPriKey >= 0)
            {
                // The element name is not compared. With primarykey "Name" and a pair Name=Col1,
                // an existing child such as <x Name="Col1"> is reused even if elementName differs.
                // Only the first matching child is touched, because the loop returns on its first
                // pass.
                foreach (var node in parentNode.ChildNodes
                    .Cast<XmlNode>()
                    .Where(node => node.Attributes != null && node.Attributes.Cast<XmlAttribute>().Any(x => x.Name == primarykey && x.Value == elementProperties[indexOfPriKey].Value)))
                {
                    for (int i = 0; i < elementProperties.Length; i++)
                    {

                        KeyValuePair<string, string> elementProperty = elementProperties[i];
                        xmlDoc.AppendOrUpdateAttribute(node.Attributes, elementProperty.Key, elementProperty.Value);
                    }

                    return node;
                }
            }

            // This is reached when there is no parent, no primary-key pair, or no matching child.
            // With a null parentNode the element stays detached and is only returned.
            XmlNode newNode = xmlDoc.CreateElement(elementName);
            for (int i = 0; i < elementProperties.Length; i++)
            {

                KeyValuePair<string, string> elementProperty = elementProperties[i];
                xmlDoc.AppendOrUpdateAttribute(newNode.Attributes, elementProperty.Key, elementProperty.Value);
            }

            if (parentNode != null)
            {
                parentNode.AppendChild(newNode);
            }

            return newNode;
        }
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static void AppendOrUpdateAttribute(this XmlDocument xmlDoc, XmlAttributeCollection attributes, string name, string value)
        {
            // The match uses the attribute's qualified Name, so a prefixed attribute only matches
            // a name given with the same prefix.
            var correspondAttribute = attributes
                .Cast<XmlAttribute>()
                .Where(item => item.Name == name);
            // Only the first attribute with that name is updated before returning. The append
            // below runs only when none matched.
            foreach (var att in correspondAttribute)
            {
                att.Value = value;
                return;
            }

            var attribute = xmlDoc.CreateAttribute(name);
            attribute.Value = value;
            attributes.Append(attribute);
            return;
        }
    }
}
