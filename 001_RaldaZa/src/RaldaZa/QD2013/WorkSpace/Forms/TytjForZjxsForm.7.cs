/*
 * Adjusts the MC value of HLItem entries for a price-adjustment form and collects checked
 * unit-project catalogs from a tree view. trans picks one setter from the calculation-type combo
 * box. It then skips items excluded by the checkboxes or already found in gclhzItems, and passes
 * each remaining item the number from the percent textbox that matches its LB category.
 * GetTreeNodeSelect walks the tree recursively and appends selected Dwgc catalogs to the form's
 * ifIsSelectAll collection.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using RaldaZa.QD2013.Model;
using RaldaZa.Framework.Extension;
using DevExpress.XtraTreeList.Nodes;
using DevExpress.XtraTreeList;
using RaldaZa.Framework.Core.Parsers;
using RaldaZa.QD2013.Model.工具类.ClHz;
using RaldaZa.QD2013.QDBusiness;
using RaldaZa.QD2013.QDCommon;
using NPOI.SS.Formula.PTG;

namespace RaldaZa.QD2013.WorkSpace.Forms
{
    /// <summary>
    /// 通用调价
    /// </summary>
    public partial class TytjForZjxsForm : Form 
    {
        /// <summary>
        /// 调价
        /// </summary>
        /// <param name="objs"></param>
        void trans(List<HLItem> objs)
        {
            // The setter chosen here decides which items may change and stores the parsed number
            // directly as the new MC; any combo text not listed, including "不调整", returns before
            // any item is touched.
            Action<HLItem, decimal> action = null; //工料机 计算方式{0不调整,1主/辅材,2人工费}
            switch (cbxCalcType.Text)
            {
                case "不调整":
                    return;
                case "主/辅材":
                    // Main-material items (IsZg) and LB "2" items take the value; action is still
                    // called for other items but leaves their MC unchanged.
                    action = (i, f) =>
                    {
                        if (i.IsZg) i.MC = f;
                        else if (i.LB == "2") i.MC = f;
                    };
                    break;
                case "主材":
                    action = (i, f) =>
                    {
                        if (i.IsZg) i.MC = f;
                    };
                    break;
                case "辅材":
                    action = (i, f) =>
                    {
                        if (i.LB == "2") i.MC = f;
                    };
                    break;
                case "人工费":
                    action = (i, f) =>
                    {
                        if (i.LB == "0") i.MC = f;
                    };
                    break;
                default:
                    return;
            }

            // A return inside this lambda skips only the current item, not the rest of the list.
            objs.ForEach(i =>
            {
                decimal f;

                #region 不调整的工料机
                if (ckxOne.Checked && i.Gysj == "甲供")
                    return;
                if (ckxTwo.Checked && i.IsZg)
                    return;
                if (ckxThree.Checked && i.Gysj == "甲定")
                    return;
                if (ckxFour.Checked && i.LB == "1")
                    return;
                // Items whose unit string TryCalc evaluates to 0 are excluded when the fifth box
                // is checked.
                if (ckxFive.Checked && TryCalc(i.DW) == 0)
                    return;
                #endregion

                #region 从工料机汇总表获取要调整的工料机
                bool haveHl = false;
                // A match in any summary row's HLRecList is enough to skip the item; the scan
                // still runs through every gclhzItems entry after a match.
                gclhzItems.ForEach(k =>
                {
                    if (k.HLRecList.FirstOrDefault(h => h.HlItem == i) != null)
                        haveHl = true;
                });
                if (haveHl)
                {
                    return;
                }
                #endregion

                #region 计算方式
                // These two checks are independent of each other and of the branches below, so an
                // item can receive action more than once and the last value written stays in MC.
                // Text that does not parse as decimal leaves MC untouched for that group.
                if (i.LB == "1" && decimal.TryParse(txtOnePercent.Text, out f))
                {
                    action(i, f);
                }
                if (i.IsJxtb() && decimal.TryParse(txtTwoPercent.Text, out f))
                {
                    action(i, f);
                }
                // At most one of these three branches runs per item; LB "0", "6", "7" and "8" all
                // use the third percent box.
                if (i.LB.In(new[] { "0", "6", "7", "8" }))
                {
                    if (decimal.TryParse(txtThreePercent.Text, out f))
                    {
                        action(i, f);
                    }
                }
                else if (i.LB == "2")
                {
                    if (decimal.TryParse(txtFourPercent.Text, out f))
                    {
                        action(i, f);
                    }
                }
                else if (i.LB == "3")
                {
                    if (decimal.TryParse(txtFivePercent.Text, out f))
                    {
                        action(i, f);
                    }
                }
                #endregion
            });
        }

        #region ---------- 视图操作 -----------------
        /// <summary>
        /// 获取视图选择情况
        /// </summary>
        /// <returns></returns>
        private IList<Dwgc> GetTreeNodeSelect(TreeList tree)
        {
            List<Dwgc> result = new List<Dwgc>();

            Action<List<TreeListNode>> action = null;
            // Declared as null first so the lambda can call itself through the variable. Children
            // are visited before the node's own Tag is checked, so descendants are added before
            // their parent.
            action = (nodes) =>
            {
                foreach (var item in nodes)
                {
                    if (item.HasChildren)
                        action(item.Nodes.ToList());
                    if (item.Tag is AdjustPriceCatalog)
                    {
                        if ((item.Tag as AdjustPriceCatalog).TzSelect)
                        {
                            if ((item.Tag as AdjustPriceCatalog).catalog is Dwgc)
                            {
                                // Only tags whose TzSelect is true and whose catalog is a Dwgc are
                                // added; every other node is passed over.
                                this.ifIsSelectAll.Add((item.Tag as AdjustPriceCatalog).catalog);
                            }
                        }
                    }
                }
            };
            #region 视图的选择情况的递归，该方法如果在子线程内 将出现 对一个dispose 窗体的调用，原因是没来得及将子线程结束 就已经将本窗体退出 所以出错

            action(tree.Nodes.ToList());
            #endregion
            return result;
        }

        #endregion
    }
}
