/*
 * Fills the tlMain tree with catalogs, lets the user mark units that share a ration, and expands
 * the marked units into their items. LoadXm adds Dxgc nodes with Dwgc children and marks Xz by
 * ration. SelectSameRation and the select-all checkbox set Xz and IsZj on each node's BzzjItem
 * tag. The expand button then reads Xz to pick which units get XmItem children.
 */
using System;
using System.Windows.Forms;
using RaldaZa.QD2013.工程量.Forms;

using RaldaZa.Framework.Extension;
using RaldaZa.QD2013.Model;
using RaldaZa.UIControl;
using DevExpress.XtraTreeList.Nodes;




namespace RaldaZa.QD2013.工程量.Forms
{
    /// <summary>
    /// 表头组合算法界面
    /// </summary>
    public partial class BzzjFrm : Form
    {
        /// <summary>
        /// 工程项目
        /// </summary>
        private void LoadXm(GcCatalog xm, TreeListNode projectNode)
        {
            // Elements that are not Dxgc are skipped, so only Dxgc nodes appear under the project
            // node.
            foreach (Element element in xm.Subs)
            {
                Dxgc dxgc = element as Dxgc;
                if (dxgc == null)
                {
                    continue;
                }
                TreeListNode dxgcNode = (TreeListNode)TreeListExtension.AppendObject(this.tlMain, projectNode, new BzzjItem(dxgc));
                dxgc.ForEachCatalogs(delegate(Dwgc dwgc)
                {
                    // firstDwgc is set only while null, so on later calls every unit is compared
                    // with the first unit of the first load.
                    if (this.firstDwgc == null)
                    {
                        this.firstDwgc = dwgc;
                    }
                    BzzjItem item = new BzzjItem(dwgc);
                    // A unit is pre-marked when its ration equals that reference, so the reference
                    // unit itself is always marked.
                    item.Xz = (dwgc.GetRealRation() == this.firstDwgc.GetRealRation());
                    TreeListNode node = (TreeListNode)TreeListExtension.AppendObject(this.tlMain, dxgcNode, item);
                }, false, true);
            }
            this.tlMain.ExpandToLevel(1);
        }
        /// <summary>
        /// 一键全选
        /// </summary>
        private void btnAllSelect_Click(object sender, EventArgs e)
        {
            bool state = this.cbAll.Checked;

            // Checking sets IsZj only on items already marked Xz, while unchecking clears IsZj on
            // every item.
            if (state)
            {
                this.tlMain.ForEachNode<BzzjItem>(delegate(TreeListNode p)
                {
                    if ((p.Tag as BzzjItem).Xz)
                    {
                        (p.Tag as BzzjItem).IsZj = true;
                    }
                });
            }
            else
            {
                this.tlMain.ForEachNode<BzzjItem>(delegate(TreeListNode p)
                {
                    (p.Tag as BzzjItem).IsZj = false;
                });
            }
        }
        /// <summary>
        /// 选中同一定额的单位工程
        /// </summary>
        private void SelectSameRation(BzzjItem bzzjItem, bool state)
        {
            this.tlMain.ForEachNode<BzzjItem>(delegate(TreeListNode p)
            {
                BzzjItem tag = (BzzjItem)p.Tag;
                // ration stays null when the node has no tag or no catalog, and such a node can
                // only pass the comparison if the clicked ration is also null, which the next
                // check rejects.
                string ration = null;
                if (tag != null)
                {
                    GcCatalog catalog = tag.GcCatalog;
                    if (catalog != null)
                    {
                        ration = catalog.GetRealRation();
                    }
                }
                if (ration != bzzjItem.GcCatalog.GetRealRation())
                {
                    return;
                }
                // A clicked item with no ration changes nothing, so units without a ration are
                // never grouped.
                if (!bzzjItem.GcCatalog.GetRealRation().IsNotNullOrEmpty())
                {
                    return;
                }
                if (p.Tag == null)
                {
                    return;
                }
                (p.Tag as BzzjItem).Xz = state;
                // With select-all on, newly marked units also get IsZj; with it off, marking
                // leaves IsZj as it was, and unmarking always clears it.
                if (this.cbAll.Checked && state)
                {
                    (p.Tag as BzzjItem).IsZj = true;
                    return;
                }
                if (!state)
                {
                    (p.Tag as BzzjItem).IsZj = false;
                }
            });
        }
        //扩展单位工程
        private void btnExpendX_Click(object sender, EventArgs e)
        {
            // The cache is cleared before and after, so the expansion starts and ends with an
            // empty cache.
            XmItemCache.Instance.Clear();
            string firstRation = "";
            XmListType type = this.type;
            this.dwgcName = null;
            this.tlMain.ForEachNode<BzzjItem>(delegate(TreeListNode p)
            {
                BzzjItem tag = (BzzjItem)p.Tag;
                Dwgc dwgc = (tag != null ? tag.GcCatalog : null) as Dwgc;
                if (dwgc == null)
                {
                    return;
                }
                if (!(p.Tag as BzzjItem).Xz)
                {
                    return;
                }
                // For example, marked units A, B, C with rations r1, r1, r2 set firstRation to r1
                // and dwgcName to C's name.
                if (firstRation == "")
                {
                    firstRation = dwgc.GetRealRation();
                }
                if (dwgc.GetRealRation() != firstRation)
                {
                    // If several units differ from firstRation, the name of the last one met is
                    // kept.
                    this.dwgcName = dwgc.Name;
                }
                // Each marked unit gets one child node per XmItem it yields for the current list
                // type.
                dwgc.ForEachXmItems(delegate(XmItem xmItem)
                {
                    BzzjItem item = new BzzjItem(xmItem);
                    TreeListNode node = (TreeListNode)TreeListExtension.AppendObject(this.tlMain, p, item);
                }, type, true, true);
            });
            XmItemCache.Instance.Clear();
        }
    }
}
