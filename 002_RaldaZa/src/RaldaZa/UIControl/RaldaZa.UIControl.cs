/*
 * Event handlers and helpers for a layout designer that keeps its items as LayoutItem objects in
 * the Tag of nodes in the tree view IJuZnSp8cd. The edit handlers copy one editor control's value
 * into the LayoutItem of the selected node, and return silently when nothing is selected or the
 * Tag is not a LayoutItem. Add and insert build a new item from generated names:
 * GetNewVariableName and GetNewName scan every node at every depth. CreateItem fills defaults, and
 * the node joins the selected node's sibling list, is checked without firing INqS8UQTw5, and
 * becomes the selection.
 */
using DevExpress.XtraTreeList;
using DevExpress.XtraTreeList.Columns;
using DevExpress.XtraTreeList.Nodes;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using QDDocument;
using System.Drawing.Printing;

namespace RaldaZa.UIControl
{
    public partial class LayoutDesignerForm
    {
        private void TextInput_TextChanged(object a, EventArgs b)
        {
            if (IJuZnSp8cd.SelectedNode == null)
            {
                return;
            }
            LayoutItem d = IJuZnSp8cd.SelectedNode.Tag as LayoutItem;
            if (d == null)
            {
                return;
            }
            // An empty box falls back to the same default text that CreateItem uses, so an item's
            // Text is never left empty by this handler.
            if (string.IsNullOrEmpty(RjNZN9NE9g.Text))
            {
                d.Text = "表格";
            }
            else
            {
                d.Text = RjNZN9NE9g.Text;
            }
        }

        private void WidthInput_ValueChanged(object a, EventArgs b)
        {
            if (IJuZnSp8cd.SelectedNode == null)
            {
                return;
            }
            LayoutItem d = IJuZnSp8cd.SelectedNode.Tag as LayoutItem;
            if (d == null)
            {
                return;
            }
            d.Width = Convert.ToInt32(WWqZqlYpw0.Value);
        }

        private void TextAlignInput_TextChanged(object a, EventArgs b)
        {
            if (IJuZnSp8cd.SelectedNode == null)
            {
                return;
            }
            LayoutItem d = IJuZnSp8cd.SelectedNode.Tag as LayoutItem;
            if (d == null)
            {
                return;
            }
            d.TextAlign = B9NZm7yDXL.Text;
        }

        private void MaxLengthInput_ValueChanged(object a, EventArgs b)
        {
            if (IJuZnSp8cd.SelectedNode == null)
            {
                return;
            }
            LayoutItem d = IJuZnSp8cd.SelectedNode.Tag as LayoutItem;
            if (d == null)
            {
                return;
            }
            d.MaxLength = Convert.ToInt32(tSkZPwXHK9.Value);
        }

        private void ReadonlyInput_CheckedChanged(object a, EventArgs b)
        {
            if (IJuZnSp8cd.SelectedNode == null)
            {
                return;
            }
            LayoutItem d = IJuZnSp8cd.SelectedNode.Tag as LayoutItem;
            if (d == null)
            {
                return;
            }
            d.Readonly = jnHZEwbYBm.Checked;
        }

        private void DeleteButton_Click(object a, EventArgs b)
        {
            if (IJuZnSp8cd.SelectedNode == null)
            {
                return;
            }
            // Remove detaches the node together with all its child nodes, and their LayoutItems go
            // with them. Nothing else is updated here.
            IJuZnSp8cd.SelectedNode.Remove();
        }

        /// <summary>
        /// Returns the first numbered name not already used as a VariableName anywhere in the tree.
        /// Gaps are reused: if only number 2 is taken, number 1 comes back.
        /// </summary>
        private string GetNewVariableName()
        {
            string arg = "";
            Func<string, TreeNodeCollection, bool> find = null;
            // The lambda is declared before it is assigned so that it can call itself on each
            // node's children, giving a depth-first search.
            find = (name, nodes) =>
            {
                foreach (TreeNode node in nodes)
                {
                    LayoutItem item = node.Tag as LayoutItem;
                    if (item != null && item.VariableName == name)
                    {
                        return true;
                    }
                    if (find(name, node.Nodes))
                    {
                        return true;
                    }
                }
                return false;
            };

            // The loop has no upper bound and stops at the first free number. That number always
            // exists, because the tree holds a finite count of names.
            for (int i = 1; ; i++)
            {
                arg = string.Format("数据库表名{0}", i);
                if (!find(arg, IJuZnSp8cd.Nodes))
                {
                    break;
                }
            }

            return arg;
        }

        /// <summary>
        /// A caption that matches a column in tThZTweemT returns that column's FieldName. Otherwise
        /// it returns the first numbered name found neither in CifZHLssQC nor as any column's
        /// FieldName. Example: the first name is in CifZHLssQC, the second is a column field, so
        /// the third comes back.
        /// </summary>
        private string GetNewColumnName(string caption = null)
        {
            string lstColmuName = "";

            if (!string.IsNullOrEmpty(caption))
            {
                foreach (TreeListColumn item in tThZTweemT.Columns)
                {
                    if (item.Caption != caption)
                    {
                        continue;
                    }
                    lstColmuName = item.FieldName;
                    break;
                }
            }

            if (!string.IsNullOrEmpty(lstColmuName))
            {
                return lstColmuName;
            }

            int i = 1;
            while (true)
            {
                lstColmuName = string.Concat("值", i.ToString());

                if (CifZHLssQC.Contains(lstColmuName))
                {
                    i++;
                    continue;
                }

                bool used = false;
                foreach (TreeListColumn item in tThZTweemT.Columns)
                {
                    if (item.FieldName == lstColmuName)
                    {
                        used = true;
                        // The counter is advanced before breaking, so the outer loop retries with
                        // the next number instead of testing the same one again.
                        i++;
                        break;
                    }
                }

                if (!used)
                {
                    return lstColmuName;
                }
            }
        }

        /// <summary>
        /// Compares the name against the selected node's siblings only, with both sides trimmed and
        /// compared ignoring case in the current culture. Passing excludeSelected lets a rename
        /// keep its own text without matching itself.
        /// </summary>
        private bool NameExists(string name, bool excludeSelected)
        {
            bool ret = false;

            TreeNodeCollection list = null;
            // Level 0 nodes have no Parent, so their siblings come from the tree's root collection
            // instead.
            if (IJuZnSp8cd.SelectedNode.Level == 0)
            {
                list = IJuZnSp8cd.Nodes;
            }
            else
            {
                list = IJuZnSp8cd.SelectedNode.Parent.Nodes;
            }

            for (int i = 0; i < list.Count; i++)
            {
                TreeNode currentNode = list[i];

                if (excludeSelected && currentNode == IJuZnSp8cd.SelectedNode)
                {
                    continue;
                }

                if (!string.Equals(name.Trim(), currentNode.Text.Trim(), StringComparison.CurrentCultureIgnoreCase))
                {
                    continue;
                }

                ret = true;
                break;
            }

            return ret;
        }

        /// <summary>
        /// Defaults for a new item: width 75, MaxLength -1, selectable and read-only, and empty
        /// strings for the other text fields.
        /// </summary>
        private LayoutItem CreateItem(string name, string variableName)
        {
            LayoutItem e = new LayoutItem();
            e.Name = name;
            e.VariableName = variableName;
            e.Text = "表格";
            e.Width = 75;
            e.TextAlign = "";
            e.MaxLength = -1;
            e.Selectable = true;
            e.Readonly = true;
            e.AltType = "";
            e.Required = false;
            e.Note = "";
            e.DataType = "";
            e.CellValue = "";
            return e;
        }

        private void AddButton_Click(object a, EventArgs b)
        {
            TreeView treeView1 = IJuZnSp8cd;

            TreeNode item = null;

            string variableName = GetNewVariableName();
            string Text = GetNewName();

            LayoutItem e = CreateItem(Text, variableName);

            TreeNodeCollection result = null;
            // With no selection, or a root-level selection, the new node goes to the end of the
            // roots. Otherwise it goes to the end of the selected node's siblings, never under it
            // as a child.
            if (treeView1.SelectedNode == null || treeView1.SelectedNode.Level == 0)
            {
                result = treeView1.Nodes;
            }
            else
            {
                result = treeView1.SelectedNode.Parent.Nodes;
            }

            item = result.Add(e.Name);
            item.Tag = e;

            // The AfterCheck handler is detached around the programmatic check so that INqS8UQTw5
            // does not run for this node's initial checked state. It is then re-attached for user
            // clicks.
            treeView1.AfterCheck -= INqS8UQTw5;
            item.Checked = true;
            treeView1.AfterCheck += INqS8UQTw5;

            // Selecting the new node makes it the target of the edit handlers above.
            treeView1.SelectedNode = item;
        }

        /// <summary>
        /// Works like GetNewVariableName, but tests node Text instead of VariableName. Because
        /// CreateItem copies this value into Name and the node text is taken from Name, new nodes
        /// stay unique by text across the whole tree.
        /// </summary>
        private string GetNewName()
        {
            string arg = "";
            Func<string, TreeNodeCollection, bool> find = null;
            find = (name, nodes) =>
            {
                foreach (TreeNode node in nodes)
                {
                    if (node.Text == name)
                    {
                        return true;
                    }
                    if (find(name, node.Nodes))
                    {
                        return true;
                    }
                }
                return false;
            };

            for (int i = 1; ; i++)
            {
                arg = string.Format("表格{0}", i);
                if (!find(arg, IJuZnSp8cd.Nodes))
                {
                    break;
                }
            }

            return arg;
        }

        private void InsertButton_Click(object a, EventArgs b)
        {
            TreeView treeView1 = IJuZnSp8cd;

            // Unlike adding, inserting needs a selection, since the new node is positioned
            // relative to it.
            if (treeView1.SelectedNode == null)
            {
                return;
            }

            TreeNode item = null;

            string variableName = GetNewVariableName();
            string Text = GetNewName();

            LayoutItem e = CreateItem(Text, variableName);

            TreeNodeCollection result = null;
            if (treeView1.SelectedNode.Level != 0)
            {
                result = treeView1.SelectedNode.Parent.Nodes;
            }
            else
            {
                result = treeView1.Nodes;
            }

            // Inserting at the selected node's index puts the new node just before it. Example: if
            // the selection sits at index 2 among its siblings, the new node takes index 2 and the
            // selection moves to 3.
            item = result.Insert(treeView1.SelectedNode.Index, e.Name);
            item.Tag = e;

            treeView1.AfterCheck -= INqS8UQTw5;
            item.Checked = true;
            treeView1.AfterCheck += INqS8UQTw5;

            // Selection then moves from the old node to the newly inserted one.
            treeView1.SelectedNode = item;
        }
    }
}
