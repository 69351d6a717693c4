using System;
using System.Collections.Generic;
using DevExpress.XtraTreeList;
using DevExpress.XtraTreeList.Nodes;

namespace RaldaZa.Framework.Extension
{
    public static class ForEachExtension
    {
        public static void ForEach<T>(this IEnumerable<T> source, Action<T> action)
        {
            foreach (T item in source)
                action(item);
        }
    }

    public static class TreeNodeExtension
    {
        /// <summary>Every node of the tree, parents before their children.</summary>
        public static List<TreeListNode> GetNodes(this TreeList treeList)
        {
            return treeList.GetNodeList();
        }

        /// <summary>Every node below this one, parents before their children.</summary>
        public static IEnumerable<TreeListNode> GetAllChildren(this TreeListNode node)
        {
            foreach (TreeListNode child in node.Nodes)
            {
                yield return child;
                foreach (TreeListNode sub in child.GetAllChildren())
                    yield return sub;
            }
        }

        public static T NodeTagAs<T>(this TreeListNode node) where T : class
        {
            return node?.Tag as T;
        }
    }
}
