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

        /// <summary>The element of that name under parentNode (or the document when it is null), made when absent.</summary>
        public static XmlNode AppendNode(this XmlDocument xmlDoc, string elementName, XmlNode parentNode)
        {
            return xmlDoc.GetOrCreateNode(elementName, parentNode);
        }
    }
}
