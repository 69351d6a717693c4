/*
 * Matches summary items to the material of the current tree node and moves matching items into the
 * main list (gllist) or the detail list (glDetaillist). Some add methods mark the item Selected
 * and others do not. QueryPriceMethod folds the Selected items of one group into a single ZYCL
 * price row, and XJKZMethod and XJKZFMethod set that row's XJ before adding it to
 * NewZyCLCbhz_Detail.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using RaldaZa.QD2013.Model;
using RaldaZa.Framework.Extension;
using RaldaZa.QD2013.材料汇总.主要材料价格表;
using RaldaZa.QD2013.材料汇总.主要材料价格表.Forms;
using DevExpress.XtraTreeList.Nodes;
using RaldaZa.Framework.Core;
using RaldaZa.QD2013.Model.工具类.ClHz;
using RaldaZa.UIControl;
using RaldaZa.Framework.Common;

namespace RaldaZa.QD2013.材料汇总 {
    public partial class NewZyClPriceTableFrom : BaseClExpansionForm, IZyclPriceView {
        #region ClHzFrmNifExpansionBase

        /// <summary>
        /// 查询选中材料
        /// </summary>
        /// <returns>true 选中</returns>
        private bool SCCL(ClHzItem a) {
            // An item matches only when its id is non-null and equals the current node's id. A
            // null id never matches, even if the node's id is also null. CurrentNodeData must be
            // set before this is called.
            return a.ZyCbrClID != null && a.ZyCbrClID == CurrentNodeData.ZyCbrClID;
        }

        /// <summary>
        /// 设置选中材料
        /// </summary>
        private void HZCL(ClHzItem a) {
            // Selected is set before the append, which lets QueryPriceMethod count the item, since
            // it sums only Selected items.
            a.Selected = true;
            gllist.AppendObject(null, a);
        }

        /// <summary>
        /// 查询选中材料
        /// </summary>
        /// <returns>true 选中</returns>
        private bool ZXCL(ClHzItem a) {
            return a.ZyCbrClID != null && a.ZyCbrClID == CurrentNodeData.ZyCbrClID;
        }

        /// <summary>
        /// 添加材料到明细
        /// </summary>
        private void DYSCCL(ClHzItem a) {
            glDetaillist.AppendObject(null, a);
        }

        /// <summary>
        /// 查询选中材料
        /// </summary>
        /// <returns>true 选中</returns>
        private bool SCCI(ClHzItem a) {
            return a.ZyCbrClID != null && a.ZyCbrClID == CurrentNodeData.ZyCbrClID;
        }

        /// <summary>
        /// 设置选中材料
        /// </summary>
        private void QZCL(ClHzItem a) {
            a.Selected = true;
            gllist.AppendObject(null, a);
        }

        /// <summary>
        /// 查询选中材料
        /// </summary>
        /// <returns>true 选中</returns>
        private bool isSelMatr(ClHzItem a) {
            return a.ZyCbrClID != null && a.ZyCbrClID == CurrentNodeData.ZyCbrClID;
        }

        /// <summary>
        /// 查询选中材料
        /// </summary>
        /// <returns>true 选中</returns>
        private bool isSelDetailMatr(ClHzItem a) {
            return a.ZyCbrClID != null && a.ZyCbrClID == CurrentNodeData.ZyCbrClID;
        }

        /// <summary>
        /// 添加材料到明细
        /// </summary>
        private void SetDetailMatr(ClHzItem a) {
            glDetaillist.AppendObject(null, a);
        }

        /// <summary>
        /// 查询选中材料
        /// </summary>
        /// <returns>true 选中</returns>
        private bool isMatchMatr(ClHzItem a) {
            return a.ZyCbrClID != null && a.ZyCbrClID == CurrentNodeData.ZyCbrClID;
        }

        /// <summary>
        /// 添加材料到列表
        /// </summary>
        private void DYXZCL(ClHzItem a) {
            // This does not set Selected, so QueryPriceMethod counts items added here only if they
            // are already selected.
            gllist.AppendObject(null, a);
        }

        #endregion

        #region 主要材料价格表委托

        private void QueryPriceMethod(ZYCL a, List<ClHzItem> clHzItems) {
            var hbsl = 0.0;
            var djXs = 0.0;
            var cl = "";
            var cd = "";
            var gg = "";
            var bz = "";
            var gylb = "";
            // Supplier, origin, remark and supply mode come from the first item whether or not it
            // is selected. The list must not be empty.
            gylb = clHzItems[0].ClCj;
            cd = clHzItems[0].ClCd;
            bz = clHzItems[0].BZ;
            gg = clHzItems[0].Gyfs;
            foreach (var item in clHzItems) {
                if (item.Selected) {
                    hbsl += item.SL;
                    // A Zhxs of zero is treated as a factor of 1. djXs is overwritten on each
                    // selected item, so the last one wins: DJ 10 with Zhxs 0, then DJ 5 with Zhxs
                    // 2, gives 10.
                    if (item.Zhxs == 0) {
                        djXs = item.DJ * 1.0;
                    }
                    else {
                        djXs = item.DJ * item.Zhxs;
                    }
                    // Codes are joined with "+", for example "A01+B02".
                    cl = string.IsNullOrEmpty(cl) ? item.BH : cl + "+" + item.BH;
                }
            }
            // If no item is selected, DJ and SL stay 0 and AssociatedMaBH stays empty.
            a.DJ = djXs;
            a.SL = hbsl;
            a.AssociatedMaBH = cl;
            a.ClCj = gylb;
            a.ClCd = cd;
            a.BZ = bz;
            a.IsAssociated = true;
            a.GLLB = GLLB.AllAssociate;
            a.Gyfs = gg;
            var je = workspace.ActiveCatalog.JE;
            // B is SHTBHJ's share of the catalog total JE, rounded to two places away from zero:
            // 1250 / 10000 = 0.125 becomes 0.13.
            a.B = Math.Round((a.SHTBHJ / je), 2, MidpointRounding.AwayFromZero);
        }
        private void XJKZMethod(ZYCL a) {
            // XJ takes the unit price before the row is added to the detail list.
            a.XJ = a.DJ;

            NewZyCLCbhz_Detail.AppendObject(null, a);
        }
        private void XJKZFMethod(ZYCL a) {
            // XJ is set to zero before the row is added to the detail list.
            a.XJ = 0.0;

            NewZyCLCbhz_Detail.AppendObject(null, a);
        }
        #endregion
    }
}
