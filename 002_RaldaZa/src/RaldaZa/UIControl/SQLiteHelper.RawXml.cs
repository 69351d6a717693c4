/*
 * Finds a child element by name under a parent node or under the document, creating and appending
 * it when it is missing.
 */
using System.Xml;

namespace RaldaZa.UIControl
{
    static partial class XmlNodeExtensions
    {
        /// <summary>
        /// The name is passed to SelectSingleNode as an XPath expression. The document argument
        /// must be an XmlDocument even when a parent is given, because CreateElement is called on
        /// it.
        /// </summary>
        internal static XmlNode GetOrCreateNode(this object document, object name, XmlNode parent = null)
        {
            XmlNode node;

            if (parent != null)
            {
                node = parent.SelectSingleNode((string)name);
            }
            else
            {
                node = ((XmlNode)document).SelectSingleNode((string)name);
            }

            if (node == null)
            {
                // With no parent, the new element becomes the document element, and XmlDocument
                // allows only one of those.
                node = ((XmlDocument)document).CreateElement((string)name);

                if (parent != null)
                {
                    parent.AppendChild(node);
                }
                else
                {
                    ((XmlNode)document).AppendChild(node);
                }
            }

            return node;
        }
    }
}
