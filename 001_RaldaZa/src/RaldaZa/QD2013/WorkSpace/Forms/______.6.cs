/*
 * Pushes a check state from a WinForms tree node into every item stored under that node and all
 * its descendants, matched by each node's Fxgc identifier. Afterwards it redraws the first column
 * of the DevExpress tree list so the updated values appear.
 */
using RaldaZa.CTV8;
using RaldaZa.GranFactory;
using RaldaZa.QD2013.Interface;
using RaldaZa.QD2013.Jason;
using RaldaZa.QD2013.LocalData;
using RaldaZa.QD2013.Model;
using RaldaZa.QD2013.Report;
using RaldaZa.QD2013.WorkSpace.Controls.TriStateTreeView;
using DevExpress.Utils;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraTreeList;
using DevExpress.XtraTreeList.Columns;
using DevExpress.XtraTreeList.Data;
using DevExpress.XtraTreeList.Nodes;
using rRichTextBox;
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using vPw2q850LA7QROqYe3X;

namespace RaldaZa.QD2013.WorkSpace.Forms
{
    public partial class 组价存档窗体 : Form
    {
        private void 同步树状选中目标(TreeNode node, bool isCheck)
        {
            // The variable is declared as null first so the anonymous method can call itself
            // recursively through it.
            Action<TreeNode> action = null;
            action = delegate(TreeNode current)
            {
                foreach (TreeNode child in current.Nodes)
                {
                    action(child);
                }
                Fxgc item = current.Tag as Fxgc;
                // Nodes without an Fxgc tag or without a dictionary entry are left alone, but
                // their children have already been visited above.
                if (item != null && this.UqBLKGMDich.ContainsKey(item.Ident))
                {
                    foreach (KeyValuePair<XmListType, List<xGloQS5RAm3nJlkZj2m>> pair in this.UqBLKGMDich[item.Ident])
                    {
                        // Sets XZ on every item in every list of the entry, whatever its list
                        // type.
                        pair.Value.ForEach(delegate(xGloQS5RAm3nJlkZj2m x)
                        {
                            x.XZ = isCheck;
                        });
                    }
                }
            };
            action(node);
            // Repaints column 0 for every node in the tree list, not only those in the changed
            // subtree, once all values are set.
            this.C4RLKhXtAeG.NodesIterator.DoOperation(delegate(TreeListNode x)
            {
                this.C4RLKhXtAeG.RefreshCell(x, this.C4RLKhXtAeG.Columns[0]);
            });
        }
    }
}
