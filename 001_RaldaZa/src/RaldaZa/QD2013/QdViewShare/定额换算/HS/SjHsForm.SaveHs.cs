/*
 * This part of SjHsForm works on the tlAdjustItems tree. CheckStatusWhenInitTree walks every node
 * and counts SjHs nodes that call for a notice. SaveHs walks the same tree and rebuilds the SjHs
 * conversions of each item. It reapplies each conversion through SjHsCalcHelper and adds the
 * resulting records to Mementoes, which the action reads after the dialog closes.
 */
using RaldaZa.QD2013;
using RaldaZa.QD2013.HistoryMementos;
using RaldaZa.QD2013.Model;
using RaldaZa.QD2013.Model.项目;
using RaldaZa.QD2013.QDBusiness;
using RaldaZa.QD2013.QDCommon;
using DevExpress.XtraTreeList.Nodes;
using DevExpress.XtraTreeList;
using System.Windows.Forms;
using RaldaZa.UIControl;

namespace RaldaZa.QD2013.QdViewShare.定额换算.HS
{
    public partial class SjHsForm : Form
    {
        #region "显示treelist"
        /// <summary>
        /// 统计需要提示的换算节点数量
        /// </summary>
        int CheckStatusWhenInitTree()
        {
            int i = 0;
            tlAdjustItems.NodesIterator.DoOperation(p =>
            {
                // A node with Sjsysj can add two here: one for province "130730" and one if any of
                // the four flags is true. For example, "130730" with IsXbsjQz adds 2. The return
                // skips the later rules.
                if (p.Tag is SjHs && TreeListExtension.DataAs<SjHs>(p).Sjsysj != null)
                {
                    if (AppSetting.CurProvince == "130730")
                    {
                        i++;
                    }
                    SjHs auhs = TreeListExtension.DataAs<SjHs>(p);
                    if (auhs.IsSbybsj == true || auhs.IsXbsjFqz == true
                            || auhs.IsXbsjQz == true || auhs.IsXbsjSz == true)
                    {
                        i++;
                    }
                    return;
                }
                // Without Sjsysj, the node counts once if Xbsj is set or IsSbsj or IsXbsj is true.
                if (p.Tag is SjHs)
                {
                    SjHs aSubHs = TreeListExtension.DataAs<SjHs>(p);
                    if (aSubHs.Xbsj != null || aSubHs.IsSbsj == true || aSubHs.IsXbsj == true)
                    {
                        i++;
                        return;
                    }
                }
                // Any other SjHs node counts only when IsNeiMengGu or IsYunNanSheng is true.
                if (p.Tag is SjHs && (AppSetting.IsNeiMengGu() || AppSetting.IsYunNanSheng()))
                {
                    i++;
                }
            });
            return i;
        }
        #endregion

        #region  数据保存
        /// <summary>
        /// 保存数据
        /// </summary>
        private void SaveHs()
        {
            tlAdjustItems.NodesIterator.DoOperation(t =>
            {
                XmItem xm = t.Tag as XmItem;
                // Only XmItem nodes that IsDex are rebuilt, and all other nodes are skipped.
                if (!(t.Tag is XmItem)) return;
                if (!xm.IsDex()) return;
                // Earlier SjHs conversions are cancelled and the list is emptied, so the loop
                // rebuilds the list only from the current child nodes.
                xm.CalcelAlltHs(HsType.SjHs);
                if (xm.SjHsList != null)
                    xm.SjHsList.Clear();
                var rdSjhsCalc = new SjHsCalcHelper(hsWorkspace, hsDocument, hsProject, hsConfig);
                SjHs shs;
                foreach (TreeListNode node in t.Nodes)
                {
                    if (!(node.Tag is SjHs)) continue;
                    string Lb = "";
                    SjHsItem item = new SjHsItem();
                    shs = TreeListExtension.DataAs<SjHs>(node);

                    // Each direct child SjHs gets a fresh SjHsItem. It goes back into SjHsList
                    // only when DoSjhs returns true.
                    if (rdSjhsCalc.DoSjhs(shs, item, Lb, Mementoes))
                    {
                        if (xm.SjHsList != null)
                            xm.SjHsList.Add(shs);
                    }
                }
            });
        }
        #endregion
    }
}
