/*
 * Keeps a designer form's controls in step with a tree view whose nodes carry sUlDQuquJgsKjBuRKPI
 * entries in their Tag, and handles that tree's commands and events. UpdateButtons reads the
 * tree's node count, the selected node, its position among its siblings and the entry in its Tag,
 * then passes a flag or a reset value for each control to helper calls. AddChildColumn builds an
 * entry with default settings, adds it as a child node of the selection, and runs the node steps
 * between two paired handler calls. The check and expand handlers pass the node's checked state,
 * or true after expansion, to helpers along with the node's entry.
 */
using System;
using System.Windows.Forms;
using DevExpress.XtraEditors.Repository;

namespace RaldaZa.UIControl
{
    public partial class LayoutDesignerForm : System.Windows.Forms.Form
    {
        internal void HookUpdateButtons()
        {
            // Wraps UpdateButtons in a new EventHandler and hands it to kebvXEBKK5w40jTO1PF8.
            kebvXEBKK5w40jTO1PF8(new EventHandler(this.UpdateButtons));
        }

        /// <summary>
        /// Runs in two stages. The first stage sets flags from the tree's shape and the selection.
        /// The second stage sets xshZ9093lQ from the selected entry's type string, and returns
        /// early when there is no entry.
        /// </summary>
        void UpdateButtons(object a, EventArgs b)
        {
            m02l9XqbOB3EtKvE86H.sUlDQuquJgsKjBuRKPI d = null;
            m02l9XqbOB3EtKvE86H.sUlDQuquJgsKjBuRKPI e = null;
            RepositoryItem c = null;

            // With an empty tree every control gets false, and each value control is reset first.
            // tSkZPwXHK9 is reset to -1 rather than zero, and B9NZm7yDXL to index -1.
            if (this.IJuZnSp8cd.Nodes.Count == 0)
            {
                gjTUoABrMmwRLhaZpMc5(h95Zr5WK9e, false);
                gjTUoABrMmwRLhaZpMc5(HDKZBZlKlE, false);
                gjTUoABrMmwRLhaZpMc5(QC4ZD7D8Gg, false);
                gjTUoABrMmwRLhaZpMc5(k2rZLxJAcg, false);
                gjTUoABrMmwRLhaZpMc5(QF9ZU3Gfho, false);
                Mq725ZBKGtGCPMRS3iIj(WxdZVmhkPq, 0);
                gjTUoABrMmwRLhaZpMc5(WxdZVmhkPq, false);
                CDYih9BKMeeipVpNQbVQ(WxdZVmhkPq, sjXAZp5EZmyEY9VjtVe.AY40Ox5H1WEZHkJULQ7.Marsbs3Rmfa(149632));
                NXu4xHBcQk9sgtkBea00(CsiZtRsYLI, "");
                gjTUoABrMmwRLhaZpMc5(CsiZtRsYLI, false);
                NXu4xHBcQk9sgtkBea00(RjNZN9NE9g, "");
                gjTUoABrMmwRLhaZpMc5(RjNZN9NE9g, false);
                NXu4xHBcQk9sgtkBea00(ntiZStAEZp, "");
                gjTUoABrMmwRLhaZpMc5(ntiZStAEZp, false);
                QQeFWGBrSBjeSsLryrBJ(WWqZqlYpw0, decimal.Zero);
                gjTUoABrMmwRLhaZpMc5(WWqZqlYpw0, false);
                QQeFWGBrSBjeSsLryrBJ(tSkZPwXHK9, decimal.MinusOne);
                gjTUoABrMmwRLhaZpMc5(tSkZPwXHK9, false);
                fCgx6VBKFhNEM0GNTmfu(B9NZm7yDXL, -1);
                gjTUoABrMmwRLhaZpMc5(B9NZm7yDXL, false);
                nSDFbHBc9VPL9sGGUUjZ(jnHZEwbYBm, false);
                gjTUoABrMmwRLhaZpMc5(jnHZEwbYBm, false);
            }
            else
            {
                gjTUoABrMmwRLhaZpMc5(h95Zr5WK9e, this.IJuZnSp8cd.SelectedNode != null);
                gjTUoABrMmwRLhaZpMc5(HDKZBZlKlE, this.IJuZnSp8cd.SelectedNode != null);
                gjTUoABrMmwRLhaZpMc5(QC4ZD7D8Gg, true);
                // Only a selection that is not first among its siblings gets true. With three
                // siblings, index 0 gives false here and true on the next flag, because 0 != 2.
                // Index 2 gives the reverse. A single child gives false for both.
                gjTUoABrMmwRLhaZpMc5(k2rZLxJAcg, this.IJuZnSp8cd.SelectedNode != null && this.IJuZnSp8cd.SelectedNode.Index != 0);
                if (this.IJuZnSp8cd.SelectedNode != null)
                {
                    // Root nodes have no Parent, so their siblings are the tree's own Nodes
                    // collection.
                    System.Windows.Forms.TreeNodeCollection tl = this.IJuZnSp8cd.SelectedNode.Level == 0 ? this.IJuZnSp8cd.Nodes : this.IJuZnSp8cd.SelectedNode.Parent.Nodes;
                    gjTUoABrMmwRLhaZpMc5(QF9ZU3Gfho, !(this.IJuZnSp8cd.SelectedNode.Index == tl.Count - 1));
                }
                else
                {
                    gjTUoABrMmwRLhaZpMc5(QF9ZU3Gfho, false);
                }
                // Only a selected root node enables WxdZVmhkPq. A child node or no selection gets
                // value 0 and the same string as the empty tree.
                if (this.IJuZnSp8cd.SelectedNode == null || this.IJuZnSp8cd.SelectedNode.Level != 0)
                {
                    Mq725ZBKGtGCPMRS3iIj(WxdZVmhkPq, 0);
                    CDYih9BKMeeipVpNQbVQ(WxdZVmhkPq, sjXAZp5EZmyEY9VjtVe.AY40Ox5H1WEZHkJULQ7.Marsbs3Rmfa(149632));
                    gjTUoABrMmwRLhaZpMc5(WxdZVmhkPq, false);
                }
                else
                {
                    gjTUoABrMmwRLhaZpMc5(WxdZVmhkPq, true);
                    d = this.IJuZnSp8cd.SelectedNode.Tag as m02l9XqbOB3EtKvE86H.sUlDQuquJgsKjBuRKPI;
                    // A root whose Tag is not an entry is treated like an entry for which
                    // UlVCcJBKmfKj3JhGYode returns true, so both get value 1 and the alternate
                    // string.
                    if (d == null || UlVCcJBKmfKj3JhGYode(d))
                    {
                        Mq725ZBKGtGCPMRS3iIj(WxdZVmhkPq, 1);
                        CDYih9BKMeeipVpNQbVQ(WxdZVmhkPq, sjXAZp5EZmyEY9VjtVe.AY40Ox5H1WEZHkJULQ7.Marsbs3Rmfa(149642));
                    }
                    else
                    {
                        Mq725ZBKGtGCPMRS3iIj(WxdZVmhkPq, 0);
                        CDYih9BKMeeipVpNQbVQ(WxdZVmhkPq, sjXAZp5EZmyEY9VjtVe.AY40Ox5H1WEZHkJULQ7.Marsbs3Rmfa(149632));
                    }
                }
                // These value controls are only enabled here. Unlike the empty-tree branch, they
                // are not reset, so they keep whatever value they last held.
                gjTUoABrMmwRLhaZpMc5(CsiZtRsYLI, true);
                gjTUoABrMmwRLhaZpMc5(RjNZN9NE9g, true);
                gjTUoABrMmwRLhaZpMc5(ntiZStAEZp, true);
                gjTUoABrMmwRLhaZpMc5(this.WWqZqlYpw0, true);
                gjTUoABrMmwRLhaZpMc5(this.tSkZPwXHK9, true);
                gjTUoABrMmwRLhaZpMc5(this.B9NZm7yDXL, true);
                gjTUoABrMmwRLhaZpMc5(this.jnHZEwbYBm, true);
            }

            if (this.IJuZnSp8cd.SelectedNode != null)
            {
                e = this.IJuZnSp8cd.SelectedNode.Tag as m02l9XqbOB3EtKvE86H.sUlDQuquJgsKjBuRKPI;
            }
            // Also reached when the node count is zero, because SelectedNode is then null.
            if (e == null)
            {
                gjTUoABrMmwRLhaZpMc5(xshZ9093lQ, false);
                return;
            }

            // The == comparisons below are ordinal and case-sensitive. If f matches none of the
            // three strings, xshZ9093lQ is left as it was.
            string f = (string)mcn2MFBKrCerdnQsRqUg(BtOoPnBKcVUQ5p3MunqL(e));
            if (f == sjXAZp5EZmyEY9VjtVe.AY40Ox5H1WEZHkJULQ7.Marsbs3Rmfa(149654))
            {
                // Takes the first repository item whose mujxOTBcPNR5aJsW2BfR value equals the
                // entry's QEgo8SBrRP1qZM2SxlSF value. If none matches, c stays null and the
                // is-check below yields false.
                foreach (RepositoryItem cl in this.tThZTweemT.RepositoryItems)
                {
                    if (mujxOTBcPNR5aJsW2BfR(cl) == QEgo8SBrRP1qZM2SxlSF(e))
                    {
                        c = cl;
                        break;
                    }
                }
                gjTUoABrMmwRLhaZpMc5(xshZ9093lQ, c is RepositoryItemComboBox);
            }
            else if (f == sjXAZp5EZmyEY9VjtVe.AY40Ox5H1WEZHkJULQ7.Marsbs3Rmfa(149674))
            {
                // This comparison uses the current culture and ignores case, unlike the match on f
                // above.
                gjTUoABrMmwRLhaZpMc5(xshZ9093lQ, sVUBnnBrwAWvpEOVqm3v(QEgo8SBrRP1qZM2SxlSF(e), sjXAZp5EZmyEY9VjtVe.AY40Ox5H1WEZHkJULQ7.Marsbs3Rmfa(149696), StringComparison.CurrentCultureIgnoreCase));
            }
            else if (f == sjXAZp5EZmyEY9VjtVe.AY40Ox5H1WEZHkJULQ7.Marsbs3Rmfa(149684))
            {
                gjTUoABrMmwRLhaZpMc5(xshZ9093lQ, false);
            }
        }

        void OnResetLayout(object a, EventArgs b)
        {
            C9eIbrBK4nTCqCl37JFu(this.IJuZnSp8cd);
            // eTiBwdCZlb is only passed false when i9JtH0BcbrSUdldKeii3 returns true for the
            // default layout file name. Otherwise it is not touched.
            if (i9JtH0BcbrSUdldKeii3(this.DefaultLayoutFileName))
            {
                CE0I4HBcnxx2ZYQJ5VAm(this.eTiBwdCZlb, false);
            }
        }

        void AddChildColumn(object a, EventArgs b)
        {
            // Requires a selected node, because the new entry is added to the selection's
            // children. Without one, the method throws before anything is built.
            if (this.IJuZnSp8cd.SelectedNode == null)
            {
                throw new System.NullReferenceException();
            }

            string mx = iB8SNUibro();
            string nx = OjWSdh4MrM();

            // The new entry starts with fixed defaults: width-like value 75, index -1, two flags
            // true, one flag false and two empty strings.
            m02l9XqbOB3EtKvE86H.sUlDQuquJgsKjBuRKPI c = new m02l9XqbOB3EtKvE86H.sUlDQuquJgsKjBuRKPI();
            MRKAIeBrC471orfNGsTG(c, nx);
            pZ08G2BrkY1ErHlv6AK3(c, mx);
            OgRAa2BrncY9mUFc7MqK(c, sjXAZp5EZmyEY9VjtVe.AY40Ox5H1WEZHkJULQ7.Marsbs3Rmfa(149246));
            d35RKxBrp3R0bpWSBWHF(c, 75);
            h16q9XBr1DelYlYXtar7(c, sjXAZp5EZmyEY9VjtVe.AY40Ox5H1WEZHkJULQ7.Marsbs3Rmfa(147430));
            Lse4LyBrbCjuUEZ8ONn2(c, -1);
            l9QL5dBrfAelVCQd2vdy(c, true);
            LGayBEBrZWm2XB2cpBSG(c, true);
            HB0ZHGBrzy2833hsgYxC(c, sjXAZp5EZmyEY9VjtVe.AY40Ox5H1WEZHkJULQ7.Marsbs3Rmfa(147466));
            // Mt7T8tBKRkkygTlpYKas starts false on the new entry. The parent entry is set to true
            // inside the try block, the same call TreeView_AfterExpand makes for an expanded node.
            Mt7T8tBKRkkygTlpYKas(c, false);
            o8QQ8jBKUu9QADh0SXYQ(c, "");
            uheRkTBKBG2MefokbTGQ(c, sjXAZp5EZmyEY9VjtVe.AY40Ox5H1WEZHkJULQ7.Marsbs3Rmfa(149588));
            RvvQWnBK8jmT1ZyOtdNb(c, "");

            // The node text comes from UapcL8Bc0lCgRUbhXL7T on the entry, and the returned object
            // is cast to TreeNode.
            System.Windows.Forms.TreeNode n = (System.Windows.Forms.TreeNode)xrtcwmBcoXykJt1FXUEr(this.IJuZnSp8cd.SelectedNode.Nodes, UapcL8Bc0lCgRUbhXL7T(c));
            Pi4ugUBKvrfuQeCBcNlX(n, c);
            // Both handlers passed here are passed again, in reverse order, to the calls in the
            // finally block. That pairing still runs if a node step in between throws.
            qNIUT6Br4advorWNoibK(this.IJuZnSp8cd, new TreeViewEventHandler(this.TreeView_AfterExpand));
            oshcUoBrKjMgZiH93QKq(this.IJuZnSp8cd, new TreeViewEventHandler(this.TreeView_AfterCheck));
            try
            {
                T6w6eNBKxMjkp3Xiblky(n);
                m02l9XqbOB3EtKvE86H.sUlDQuquJgsKjBuRKPI d = this.IJuZnSp8cd.SelectedNode.Tag as m02l9XqbOB3EtKvE86H.sUlDQuquJgsKjBuRKPI;
                if (d != null)
                {
                    Mt7T8tBKRkkygTlpYKas(d, true);
                }
                cUpkujBKuXUoPBwq9Pe4(n, true);
            }
            finally
            {
                B1eICeBrAKkW9Hf0FeEE(this.IJuZnSp8cd, new TreeViewEventHandler(this.TreeView_AfterCheck));
                R4i2sMBrIJ9kkd5wF1bK(this.IJuZnSp8cd, new TreeViewEventHandler(this.TreeView_AfterExpand));
            }
            // Runs after the finally block, so it is skipped if a step in the try block throws.
            a5CPkmBKXaUBp1yMQq5G(this.IJuZnSp8cd, n);
        }

        void TreeView_NodeSelected(object a, TreeViewEventArgs b)
        {
            this.BWwSWfuaH0(b.Node);
        }

        /// <summary>
        /// Returns without action when the node or its Tag is null, or when the Tag is not an
        /// entry.
        /// </summary>
        void TreeView_AfterCheck(object a, TreeViewEventArgs b)
        {
            m02l9XqbOB3EtKvE86H.sUlDQuquJgsKjBuRKPI c = null;
            if (b.Node == null || b.Node.Tag == null)
            {
                return;
            }
            c = b.Node.Tag as m02l9XqbOB3EtKvE86H.sUlDQuquJgsKjBuRKPI;
            if (c == null)
            {
                return;
            }
            // The entry always receives the node's Checked value. g7pje2BKq7WwOCKPI5hd is only
            // called when rT1dG9BckPHpFX2EuUjL returns false for tThZTweemT.
            l9QL5dBrfAelVCQd2vdy(c, b.Node.Checked);
            if (rT1dG9BckPHpFX2EuUjL(this.tThZTweemT))
            {
                return;
            }
            g7pje2BKq7WwOCKPI5hd(c, false);
        }

        /// <summary>
        /// Nodes without an entry in their Tag are ignored. Nothing here ever passes false, so
        /// collapsing a node does not undo this.
        /// </summary>
        void TreeView_AfterExpand(object a, TreeViewEventArgs b)
        {
            m02l9XqbOB3EtKvE86H.sUlDQuquJgsKjBuRKPI c = null;
            if (b.Node != null)
            {
                c = b.Node.Tag as m02l9XqbOB3EtKvE86H.sUlDQuquJgsKjBuRKPI;
                if (c != null)
                {
                    Mt7T8tBKRkkygTlpYKas(c, true);
                }
            }
        }
    }
}
