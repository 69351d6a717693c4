/*
 * Supplies display values for two trees on the local-summary form: one for material-summary rows
 * held as ClHzItem and one for fee-division rows held as FyItem or FyTable. Both methods take a
 * GetNodeValueEventArgs, use the column's Tag string as a field key, match it against the XName_
 * constants and write the answer into e.CellValue. When no key matches, or a guard returns early,
 * CellValue is left as it was. The material amount is rounded using settings read from QDChK. The
 * fee tree's number and name cells also depend on which page of tabControl2 is selected, so those
 * values change when the page changes.
 */
using System;
using System.Runtime.CompilerServices;
using System.Windows.Forms;
using RaldaZa.UIControl;
using RaldaZa.QD2013.Model;
using RaldaZa.QD2013.Model.工具类.ClHz;
using DevExpress.XtraTreeList.Columns;
using RaldaZa.QD2013.QD;
using RaldaZa.QD2013.QDCommon;

namespace RaldaZa.QD2013.WorkSpace.工程目录.Others
{
    /// <summary>
    /// 局部汇总
    /// </summary>
    public partial class 局部汇总窗体 : Form
    {
        /// <summary>
        /// 取人材机节点值
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        [MethodImpl(MethodImplOptions.NoInlining)]
        protected void DoGetNodeValueForGlj(object sender, RaldaZa.UIControl.GetNodeValueEventArgs e)
        {
            // With no node, no node Tag or no column there is nothing to look up, so the method
            // returns without touching CellValue.
            if (null == e.Node || null == e.Node.Tag || null == e.Column)
            {
                return;
            }
            TreeListColumn clm = (TreeListColumn)e.Column;
            // The column's Tag carries the field key. A null, empty or non-string Tag makes `as
            // string` give nothing usable, so such columns get no value.
            if (string.IsNullOrEmpty(clm.Tag as string))
            {
                return;
            }

            // Every case below reads itm without a null check, so this method relies on each
            // node's Tag being a ClHzItem.
            ClHzItem itm = e.Node.Tag as ClHzItem;
            string colName = (string)clm.Tag;

            switch (colName)
            {
                case XName_BH:
                    {
                        e.CellValue = itm.XGHZID;
                        break;
                    }
                case XName_Name:
                    {
                        e.CellValue = itm.XGHZNAME;
                        break;
                    }
                case XName_DW:
                    {
                        e.CellValue = itm.XGHZNUMG;
                        break;
                    }
                case XName_Type:
                    {
                        e.CellValue = itm.XGTYPE;
                        break;
                    }
                case XName_Price:
                    {
                        e.CellValue = itm.XGHZPRICE;
                        break;
                    }
                case XName_Sl:
                    {
                        e.CellValue = itm.XGHZMOUNT;
                        break;
                    }
                case XName_Je:
                    {
                        // The amount is price times quantity. When IsNoRound is set, the raw
                        // double product is shown.
                        if (QDChK.IsNoRound)
                        {
                            e.CellValue = itm.XGHZPRICE * itm.XGHZMOUNT;
                        }
                        else
                        {
                            // The number of decimal places comes from the rule's WsHlhj, which is
                            // passed through QDChK.GetWs when custom places are enabled. DlgGcRule
                            // must be a GcCalcWsRule for either cast to succeed.
                            int ws = QDChK.IsUseCustomWs
                                ? QDChK.GetWs("", "", "", ((GcCalcWsRule)QDChK.DlgGcRule).WsHlhj)
                                : ((GcCalcWsRule)QDChK.DlgGcRule).WsHlhj;
                            // Math.Round without a MidpointRounding argument rounds halves to
                            // even. For example, price 3.125, quantity 1 and ws 2 give 3.12, while
                            // 3.135 gives 3.14.
                            e.CellValue = Math.Round(itm.XGHZPRICE * itm.XGHZMOUNT, ws);
                        }
                        break;
                    }
                case XName_SbRate:
                    e.CellValue = itm.KFBFB;
                    break;
                case XName_ZssStatus:
                    e.CellValue = itm.ZSS;
                    break;
                case XName_Zcf://价格法
                    e.CellValue = itm.Zcf;
                    break;
                case XName_Zjr://中价
                    {
                        // A positive FSHRATE is a percentage, so 5 becomes 0.05 and ZJR is shown
                        // scaled by 1.05. Zero or a negative rate is used as given.
                        Double v = itm.FSHRATE;

                        if (v > 0)
                        {
                            v = v / 100;
                        }
                        // Worked example: ZJR 200 with FSHRATE 5 becomes 200 × 1.05 = 210. ZJR 200
                        // with FSHRATE -0.1 gives 200 × 0.9 = 180.
                        e.CellValue = itm.ZJR * (1 + v);
                        break;
                    }
                default:
                    // An unmatched key fails the assertion only in debug builds. In release builds
                    // it is ignored and the cell keeps its previous value.
                    System.Diagnostics.Debug.Assert(false, "没有处理的情况！");
                    break;
            }
        }

        /// <summary>
        /// 取费用划分节点值
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        [MethodImpl(MethodImplOptions.NoInlining)]
        protected void DoGetNodeValueForFy(object sender, RaldaZa.UIControl.GetNodeValueEventArgs e)
        {
            if (null == e.Node || null == e.Node.Tag || null == e.Column)
            {
                return;
            }
            TreeListColumn clm = (TreeListColumn)e.Column;
            if (string.IsNullOrEmpty(clm.Tag as string))
            {
                return;
            }
            string colName = (string)clm.Tag;

            // The fee tree holds two kinds of rows. Both casts are tried so that each case can
            // branch on whichever one succeeded. If neither cast succeeds, every case leaves the
            // cell unset.
            object treeData = e.Node.Tag;

            FyItem iNodeData = treeData as FyItem;
            FyTable iTableData = treeData as FyTable;

            switch (colName)
            {
                case XName_BH:
                    {
                        if (iNodeData == null)
                        {
                            break;
                        }
                        // The number column depends on the selected page. On tabPage5, FyId is
                        // shown when IsShowFyflId is set and BH is shown otherwise. On tabPage6,
                        // BH is always shown. On any other page the cell is left unset.
                        if (tabControl2.SelectedTab == tabPage5)
                        {
                            if (QDChK.IsShowFyflId)
                            {
                                e.CellValue = iNodeData.FyId;
                            }
                            else
                            {
                                e.CellValue = iNodeData.BH;
                            }
                        }
                        else if (tabControl2.SelectedTab == tabPage6)
                        {
                            e.CellValue = iNodeData.BH;
                        }
                        break;
                    }
                case XName_Name:
                    {
                        if (iNodeData != null)
                        {
                            e.CellValue = iNodeData.MC;
                        }
                        else if (iTableData != null)
                        {
                            // A table row has no name of its own, so it is blanked on both fee
                            // pages. On any other page the previous value stays.
                            if (tabControl2.SelectedTab == tabPage5)
                            {
                                e.CellValue = "";
                            }
                            else if (tabControl2.SelectedTab == tabPage6)
                            {
                                e.CellValue = "";
                            }
                        }
                        break;
                    }
                case XName_FeeLevel:
                    {
                        if (iNodeData != null)
                        {
                            e.CellValue = iNodeData.FyLb;
                        }
                        else if (iTableData != null)
                        {
                            // Only the fee-level and fee-rate columns have a value for table rows.
                            // Each comes from the FyTable's own property. Labour, base, amount and
                            // memo cells stay empty for table rows.
                            e.CellValue = iTableData.FeeLevel;
                        }
                        break;
                    }
                case XName_RengongFee:
                    {
                        if (iNodeData != null)
                        {
                            e.CellValue = iNodeData.RGFSR;
                        }
                        break;
                    }
                case XName_FeeRate:
                    {
                        if (iNodeData != null)
                        {
                            // FL is shown as stored, with no percentage scaling or rounding
                            // applied here.
                            e.CellValue = iNodeData.FL;
                        }
                        else if (iTableData != null)
                        {
                            e.CellValue = iTableData.FeeRate;
                        }
                        break;
                    }
                case XName_FeeBase:
                    {
                        if (iNodeData != null)
                        {
                            e.CellValue = iNodeData.Jsjc;
                        }
                        break;
                    }
                case XName_Je:
                    {
                        if (iNodeData != null)
                        {
                            // HJ is shown as stored, unlike the material amount, which is computed
                            // and rounded in the other method.
                            e.CellValue = iNodeData.HJ;
                        }
                        break;
                    }
                case XName_Memo:
                    {
                        if (iNodeData != null)
                        {
                            e.CellValue = iNodeData.Bz;
                        }
                        break;
                    }
                default:
                    // As in the material tree, an unknown key only trips the debug assertion.
                    System.Diagnostics.Debug.Assert(false, "没有处理的情况！");
                    break;
            }
        }
    }
}
