/*
 * Runs a whole-project price adjustment. After the document checks and an optional control-price
 * conversion, it asks whether to lock one fee. It then rewrites fee formulas in every Fxgc
 * catalog, pins unit prices on items with negative values, and finally shows AutoAdjustForm with
 * the lock choice. Rewritten formulas become either a rate "H=x%" or a fixed amount taken from
 * control-price totals. Each formula change is announced through MementoMonitorVistor before it is
 * made.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Text.RegularExpressions;
using RaldaZa.QD2013;
using RaldaZa.QD2013.Actions;
using RaldaZa.QD2013.Model;
using RaldaZa.QD2013.WorkSpace.Forms;
using RaldaZa.Framework;
using RaldaZa.Framework.Extension;
using VELMENEX.RaldaZa.Framework.Common;
using ResourceStrings;

namespace PriceAdjustment
{
    /// <summary>
    /// 工程自动调价
    /// </summary>
    [Cmd("工程.工程自动调价")]
    [DisableAutoSave]
    internal class AutoAdjustCommand : DocumentWorkspaceAction
    {
        public override IHistoryMemento PerformAction(IDocumentWorkspace document)
        {
            if (document == null)
                throw new ArgumentNullException(StringTable.lCt3WjtfUFd(245430));
            document.Test99858();
            document.Test5456232();

            var root = (GcCatalog)document.Document;
            var hasFxgc = false;
            // hasFxgc is set through the ref argument when some child catalog is an Fxgc not yet
            // marked IsKZJ.
            GcCatalogUtils.ChildCatalogs(root, catalog => catalog is Fxgc && !catalog.IsKZJ, ref hasFxgc);

            if (hasFxgc)
            {
                // Any answer other than Yes stops the command with no changes. After the
                // control-price action runs, adjusting continues only if IsToKZJ is true.
                if (SysUtils.CxMsgYesNoCancel(StringTable.lCt3WjtfUFd(420524), StringTable.lCt3WjtfUFd(139552)) != DialogResult.Yes)
                    return null;
                var kzj = new 工程控制价();
                kzj.PerformAction(document);
                if (!kzj.IsToKZJ)
                    return null;
            }

            var isLockAqwmsgf = SysUtils.CxMsgQuestion(StringTable.lCt3WjtfUFd(420668), StringTable.lCt3WjtfUFd(139552)) == DialogResult.Yes;
            // The same answer is stored on the document, passed to every AdjustCatalog call and
            // handed to the form, so all three agree.
            document.Document.Jjyj.LockAqwmsgf = isLockAqwmsgf;
            root.ForEachCatalogs<Fxgc>(fxgc => AdjustCatalog(fxgc, isLockAqwmsgf), true, true);
            // Items are adjusted only after all catalogs have been processed.
            root.ForEachXmItems(AdjustXmItem, true, true);

            using (var frm = new AutoAdjustForm(document))
            {
                frm.isLockAqwmsgf = isLockAqwmsgf;
                frm.ShowDialog();
            }

            // Every path returns null.
            return null;
        }

        /// <summary>
        /// 锁定时按控制价重写费率计算式，并处理各费用表
        /// </summary>
        private static void AdjustCatalog(Fxgc fxgc, bool isLockAqwmsgf)
        {
            if (isLockAqwmsgf)
            {
                var item = (FyItem)fxgc.FyTables.FyCs().FindZjxByBl(StringTable.lCt3WjtfUFd(231992));
                // Both checks keep the rate computation from dividing by zero or producing a zero
                // rate.
                if (item != null && item.KZJ.HJ.IsNotEqZero() && item.FL.IsNotEqZero())
                {
                    MementoMonitorVistor.Notify(() => ElementExpansion.GenerateMementoEx(item, m => m.JSS));
                    // The rate is the control total as a percentage of FL. For example, KZJ.HJ 500
                    // and FL 10000 give 500 / 10000 / 0.01 = 5, so JSS becomes "H=5%".
                    double hsl = CnMath.Round(item.KZJ.HJ / item.FL / 0.01, 2);
                    item.JSS = "H=" + hsl.ToString() + "%";
                    item.SetCalcState(false);
                }
            }
            RemoveBDD((FyTable)fxgc.FyTables.Zlj());
            RemoveBDD((FyTable)fxgc.FyTables.Zygczgj());
        }

        /// <summary>
        /// 数量、单价或合价为负时重新设定单价
        /// </summary>
        private static void AdjustXmItem(XmItem xmItem)
        {
            if (xmItem.SL < 0d || xmItem.DJ < 0d || xmItem.HJ < 0d
                || xmItem.KZJ.SL < 0d || xmItem.KZJ.DJ < 0d || xmItem.KZJ.HJ < 0d)
            {
                // The item's current DJ is set as its custom unit price whenever any own or
                // control quantity, price or total is negative.
                xmItem.SetCustomDj(xmItem.DJ);
            }
        }

        /// <summary>
        /// 重写费用表中各费用项的计算式
        /// </summary>
        /// <param name="table"></param>
        private static void RemoveBDD(FyTable table)
        {
            if (table == null)
                return;
            var fyitems = table.FyItems;
            RemoveBDD(fyitems);
        }
        /// <summary>
        /// 重写费用项的计算式
        /// </summary>
        /// <param name="fyitems"></param>
        private static void RemoveBDD(IEnumerable<FyItem> fyitems)
        {
            using (var enu = fyitems.GetEnumerator())
            {
                while (enu.MoveNext())
                {
                    var item = enu.Current;
                    // The control-price total is used when it exists and is non-zero; otherwise
                    // the item's own HJ is used.
                    var jj = item.KZJ != null && item.KZJ.HJ.IsNotEqZero() ? item.KZJ.HJ : item.HJ;
                    if (jj.IsNotEqZero())
                    {
                        MementoMonitorVistor.Notify(() => ElementExpansion.GenerateMementoEx(item, m => m.JSS));
                        // Only formulas free of letters, operators and the listed symbols, such as
                        // plain numbers, are rewritten. The memento above is generated even when
                        // this test fails.
                        if (!Regex.IsMatch(item.JSS, @"[a-zA-Z*%/()（）;；【¥\\、！@#$^&*_+—]"))
                        {
                            if (item.FL.IsNotEqZero())
                            {
                                // For example, jj 300 and FL 6000 give 300 / 6000 * 100 = 5, so
                                // JSS becomes "H=5%".
                                double hsl = CnMath.Round(jj / item.FL * 100, 2);
                                item.JSS = "H=" + hsl + "%";
                            }
                            else
                            {
                                // With a zero FL, the amount itself becomes the formula text.
                                item.JSS = jj + "";
                            }
                            item.SetCalcState(false);
                        }
                    }
                    // Child items are processed recursively whether or not the parent was
                    // rewritten.
                    if (item.HasChild())
                        RemoveBDD(item.FyItems);
                }
            }
        }
    }
}
