/*
 * Keeps the category tree under treeView3's "category" node in step with each category's check
 * state. Checking a category finds matching elements, clones the node of the same text from a
 * labelled branch of treeView1, tags the clone with the resolved document or element, sets its
 * icon by catalog kind, and inserts it at category level or under the previous clone. Each
 * insertion unchecks the category nodes positioned after the new clone. Unchecking removes the
 * node linked to the category. findNode1 locates source nodes by a depth-first text search.
 */
using System.Windows.Forms;
using System;
using System.Collections.Generic;
using System.Linq;
using DevExpress.XtraBars.Docking2010.Views.Widget;
using RaldaZa.Win;
using RaldaZa.Win.Forms;
using RaldaZa.Win.Controls;
using RaldaZa.Win.Helpers;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Grid;
using DevExpress.XtraGrid.Views.Layout;
using RaldaZa.QD2013.Model;
using RaldaZa.QD2013.BLL;
using RaldaZa.WPF;
using DevExpress.Spreadsheet;
using RaldaZa.Win.Properties;
using RaldaZa.Reports;


namespace RaldaZa.QD2013.WorkSpace.Forms
{
    public partial class 组价存档窗体 : Form
    {
        public void UpdateCategoryNode(DocumentTreeCategory node, bool isCheck)
        {
            // Index of the latest clone among the category node's children; children after this
            // index are unchecked.
            int removeIndex = 0;
            // Previous clone in this call; null means the next clone goes straight under the
            // category node.
            TreeNode current = null;
            // Sets both ImageIndex and SelectedImageIndex so the icon stays the same when
            // selected: Document 0, Dxgc 1, Dwgc 2, Fxgc 3; any other tag keeps the cloned icon.
            Action<System.Windows.Forms.TreeNode> action = new Action<System.Windows.Forms.TreeNode>((System.Windows.Forms.TreeNode newNode) =>
            {
                if (newNode.Tag is GcCatalog)
                {
                    GcCatalog catalog = (GcCatalog)newNode.Tag;
                    if (catalog is Document)
                    {
                        newNode.ImageIndex = 0;
                        newNode.SelectedImageIndex = 0;
                    }
                    else if (catalog is Dxgc)
                    {
                        newNode.ImageIndex = 1;
                        newNode.SelectedImageIndex = 1;
                    }
                    else if (catalog is Dwgc)
                    {
                        newNode.ImageIndex = 2;
                        newNode.SelectedImageIndex = 2;
                    }
                    else if (catalog is Fxgc)
                    {
                        newNode.ImageIndex = 3;
                        newNode.SelectedImageIndex = 3;
                    }
                }
            });
            if (isCheck)
            {
                // The "as Document" cast yields null when the source is not a Document; a source
                // found in docList goes to CheckDocumentNode instead of the element scan.
                if (m.docList.Contains(node.source as Document))
                {
                    CheckDocumentNode(node, 0);
                    return;
                }
                foreach (IElement element in m.modelList)
                {
                    // Fxgc elements never produce clones here.
                    if (element is Fxgc) continue;
                    // The source is either a calculator-keyed dictionary (looked up in the
                    // element's FxCacheValue), a string-to-long dictionary (passed to
                    // GetFeesValue), or otherwise treated as an XmList in the else branch.
                    Dictionary<IFxCalculator, List<KmCacheValue>> o = node.source as Dictionary<IFxCalculator, List<KmCacheValue>>;
                    Dictionary<string, long> v = node.source as Dictionary<string, long>;
                    Dictionary<string, long> value = null;
                    if (o != null)
                    {
                        value = element.FxCacheValue[o];
                    }
                    else if (v != null)
                    {
                        value = element.GetFeesValue(v);
                    }

                    if (v != null || o != null)
                    {
                        foreach (KeyValuePair<string, long> xq in value)
                        {
                            // Dictionary keys are unique, so each element yields at most one clone
                            // for this category.
                            if (xq.Key == node.Tag.ToString())
                            {
                                TreeNode newNode = action1(element.Ident.ToString(), node.Text);

                                if (newNode != null)
                                {
                                    if (current != null)
                                    {
                                        current.Nodes.Remove(newNode);
                                        newNode.Remove();
                                    }
                                    if (newNode.Parent == null)
                                    {
                                        if (current != null)
                                        {
                                            // Count - 1 places the clone before the last child:
                                            // with 3 children it goes to index 2 and the former
                                            // last child moves to index 3.
                                            current.Nodes.Insert(current.Nodes.Count - 1, newNode);
                                        }
                                        else
                                        {
                                            treeView3.Nodes["category"].Nodes.Insert(treeView3.Nodes["category"].Nodes.Count - 1, newNode);
                                        }
                                    }
                                    // The linked node is what the unchecked branch later removes;
                                    // later clones are nested under the first one.
                                    if (current == null)
                                        node.LinkedNode = newNode;
                                    action(newNode);

                                    current = newNode;
                                    // IndexOf returns -1 once current is nested under an earlier
                                    // clone, and the removeIndex >= 0 check then skips the
                                    // unchecking loop.
                                    removeIndex = treeView3.Nodes["category"].Nodes.IndexOf(current);
                                    foreach (TreeNode item in treeView3.Nodes["category"].Nodes)
                                    {
                                        if (removeIndex >= 0 && treeView3.Nodes["category"].Nodes.IndexOf(item) > removeIndex)
                                        {
                                            // The unchecked call removes the LinkedNode of each
                                            // category that sits after the new clone.
                                            UpdateCategoryNode(item.Tag as DocumentTreeCategory, false);
                                        }
                                    }
                                }
                            }
                        }
                    }
                    else
                    {
                        // Only the element that owns the XmList gets a clone.
                        if ((node.source as XmList).Owner == element)
                        {
                            TreeNode newNode = action1(element.Ident.ToString(), node.Text);
                            if (newNode != null)
                            {
                                if (newNode.Parent == null)
                                {
                                    if (current != null)
                                    {
                                        current.Nodes.Remove(newNode);
                                        newNode.Remove();
                                        current.Nodes.Insert(current.Nodes.Count - 1, newNode);
                                    }
                                    else
                                    {
                                        treeView3.Nodes["category"].Nodes.Insert(treeView3.Nodes["category"].Nodes.Count - 1, newNode);
                                    }
                                }
                                // Unlike the dictionary branch, this overwrites LinkedNode on
                                // every match, so the last matching clone is the one removed on
                                // uncheck.
                                node.LinkedNode = newNode;
                                action(newNode);
                                current = newNode;
                                removeIndex = treeView3.Nodes["category"].Nodes.IndexOf(current);
                                foreach (TreeNode item in treeView3.Nodes["category"].Nodes)
                                {
                                    // With no lower bound here, a removeIndex of -1 (clone nested
                                    // under current) makes every child's index larger, so every
                                    // child of the category node is unchecked.
                                    if (treeView3.Nodes["category"].Nodes.IndexOf(item) > removeIndex)
                                    {
                                        UpdateCategoryNode(item.Tag as DocumentTreeCategory, false);
                                    }
                                }
                            }
                        }
                    }
                }
            }
            else
            {
                // This local m shadows the field m for the rest of the branch.
                TreeNode m = node.LinkedNode;
                if (m != null)
                {
                    // Only an attached node is detached; the link itself is kept.
                    if (m.Parent != null)
                    {
                        m.Remove();
                    }
                }
            }


        }
        /// <summary>
        /// Builds a clone of the node whose text is name, searched in treeView1's labelled branch,
        /// and tags it with the document or element identified by guid; returns null if no node
        /// matches.
        /// </summary>
        TreeNode action1(string guid, string name)
        {
            object result = null;
            for (int i = 0; i < treeView1.Nodes.Count; i++)
            {
                // Only the first top-level node with this label is searched.
                if (treeView1.Nodes[i].Text == "清单文档")
                {
                    result = findNode1(treeView1.Nodes[i], name);
                    break;
                }
            }

            if (result is TreeNode)
            {
                TreeNode node = (TreeNode)result;
                // Clone copies the node with its child nodes; the Tag is then replaced.
                TreeNode newNode = (TreeNode)node.Clone();
                if (m.IsDocumentId(guid))
                {
                    newNode.Tag = m.GetDocument(guid);
                }
                else
                {

                    // A non-document id must be numeric or Convert.ToInt64 throws; FirstOrDefault
                    // gives a null Tag when no element has that Ident.
                    newNode.Tag = (from a in m.allElements where a.Ident == Convert.ToInt64(guid) select a).FirstOrDefault();
                }

                return newNode;
            }
            return null;
        }
        /// <summary>
        /// Same lookup and tagging as action1, but the labelled branch is taken from the children
        /// of treeView3's category node.
        /// </summary>
        TreeNode treeView3Action1(string guid, string name)
        {
            object result = null;
            for (int i = 0; i < treeView3.Nodes["category"].Nodes.Count; i++)
            {
                if (treeView3.Nodes["category"].Nodes[i].Text == "清单文档")
                {
                    result = findNode1(treeView3.Nodes["category"].Nodes[i], name);
                    break;
                }
            }

            if (result is TreeNode)
            {
                TreeNode node = (TreeNode)result;
                TreeNode newNode = (TreeNode)node.Clone();
                if (m.IsDocumentId(guid))
                {
                    newNode.Tag = m.GetDocument(guid);
                }
                else
                {
                    newNode.Tag = (from a in m.allElements where a.Ident == Convert.ToInt64(guid) select a).FirstOrDefault();
                }

                return newNode;
            }
            return null;
        }
        /// <summary>
        /// Preorder depth-first search: the node itself is tested before its children, and the
        /// first match wins; a non-TreeNode argument returns null.
        /// </summary>
        TreeNode findNode1(object node, string text)
        {
            if (node is TreeNode)
            {
                if ((node as TreeNode).Text == text)
                {
                    return node as TreeNode;
                }

                foreach (TreeNode item in (node as TreeNode).Nodes)
                {
                    TreeNode result = findNode1(item, text);

                    if (result != null)
                        return result;
                }
            }
            return null;
        }
    }



    #region 属性

    #endregion
}
