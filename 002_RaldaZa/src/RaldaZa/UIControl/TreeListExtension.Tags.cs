using System;
using System.Xml;
using DevExpress.XtraTreeList;
using DevExpress.XtraTreeList.Nodes;

namespace RaldaZa.UIControl
{
    public static partial class TreeListExtension
    {
        /// <summary>Redraws the nodes, and with includeChildren their children, from their tags.</summary>
        public static void RefreshNodeTags2(this TreeList tree, TreeListNodes nodes, bool includeChildren)
        {
            foreach (TreeListNode node in nodes)
            {
                tree.RefreshNode(node);
                if (includeChildren)
                    RefreshNodeTags2(tree, node.Nodes, true);
            }
        }

        public static int FindIndex<T>(this T[] array, Predicate<T> match)
        {
            return Array.FindIndex(array, match);
        }

        /// <summary>Adds an element under parentNode, or under the document when it is null.</summary>
        public static XmlNode AppendNode(this XmlDocument xmlDoc, string elementName, XmlNode parentNode)
        {
            XmlNode node = xmlDoc.CreateElement(elementName);
            return (parentNode ?? xmlDoc).AppendChild(node);
        }
    }
}
