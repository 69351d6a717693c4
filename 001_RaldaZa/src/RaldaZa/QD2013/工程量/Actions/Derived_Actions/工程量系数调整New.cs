/*
 * Adjusts the quantity of selected bill items from a dialog and returns an undo group for the
 * change. On OK, each selected item either gets the dialog's attached expression appended to SlExp
 * and SLBDS (when haveXs is set) or has both overwritten from Sl. Every visited item adds a
 * memento to one shared list before being edited, and pushes its new quantity to up to two linked
 * measure items. The active catalog is recalculated once after the walk.
 */
using RaldaZa.Framework.Core;
using RaldaZa.Framework.Core.Parsers;
using RaldaZa.Framework.Extension;
using RaldaZa.Framework.Helper;
using RaldaZa.QD2013.BillQuantity;
using RaldaZa.QD2013.HistoryMementos;
using RaldaZa.QD2013.Model;
using RaldaZa.QD2013.QDBusiness;
using RaldaZa.QD2013.QDCommon;
using RaldaZa.QD2013.基础单价.右键菜单窗体;
using DevExpress.XtraTreeList.Nodes;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text.RegularExpressions;
using System.Windows.Forms;

namespace RaldaZa.QD2013.工程量.Actions.Derived_Actions
{
    [Cmd("工程量.工程量系数调整")]
    public class 工程量系数调整New : NewFbfxViewAction
    {
        public 工程量系数调整New(BillQuantityForm billQuantityForm)
            : base(billQuantityForm)
        {
        }

        /// <summary>
        /// Returns the numeric prefix of a unit as a divisor, so "100m2" gives 100; an empty unit,
        /// or a prefix that parses to 0, yields 1 so callers never divide by zero.
        /// </summary>
        private double GetDWBS(string DW)
        {
            double BS = 0;
            if (string.IsNullOrEmpty(DW))
                return 1;
            Regex reg = new Regex(@"([\d|\.]*)");
            string strDw = reg.Match(DW).Groups[1].ToString();
            BS = strDw.ToParseDouble();
            if (BS == 0)
                return 1;
            return BS;
        }

        /// <summary>
        /// Returns null when the dialog is cancelled or nothing is selected; the finally block
        /// disposes the form on every path.
        /// </summary>
        public override IHistoryMemento PerformAction(IDocumentWorkspace workspace)
        {
            var form = new 工程量系数调整窗体();
            try
            {
                form.WorkSpace = workspace;
                form.Init();
                if (form.ShowDialog() == DialogResult.OK)
                {
                    var selectElements = form.SelectElements;
                    if (selectElements.Count > 0)
                    {
                        var mtlist = new List<IMemento>();
                        // Assigned after declaration so the delegate can call itself for children;
                        // mtlist is shared across all recursion levels.
                        Action<List<XmItem>> changeElementsJss = null;
                        changeElementsJss = delegate (List<XmItem> elements)
                        {
                            foreach (var item in elements)
                            {
                                // Skips an item whose parent is also in the list; recursive lists
                                // hold one item's children, so this only filters the top-level
                                // selection.
                                if (!elements.Contains(item.ParentAs<XmItem>()))
                                {
                                    if (form.haveXs)
                                    {
                                        mtlist.Add(item.GenerateMemento(MementoKind.ChangedPropValue));
                                        #region 更新表达式


                                        // Matches expressions built only from digits, signs, dots,
                                        // brackets, commas and operators, and also an empty
                                        // string.
                                        Regex r = new Regex(@"^[\-0-9\.\[\](),*+/]*$");
                                        var slExp = item.SlExp;
                                        // Items with no quantity expression keep it, but their memento is already
                                        // recorded; their children are still adjusted below.
                                        if (!string.IsNullOrEmpty(slExp))
                                        {
                                            // Wraps a purely numeric expression before a purely
                                            // numeric suffix is added, so "2+3" with "*1.1"
                                            // becomes "（2+3）*1.1".
                                            if (r.IsMatch(slExp) && Regex.IsMatch(form.AttachedExpression, @"^[\-0-9\.\[\](),*+/]*$"))
                                                slExp = string.Format("（{0}）", slExp);
                                            var dw = GetDWBS(item.DW);
                                            // An expression referencing I3 (any case) gets the
                                            // parent's SL substituted and no suffix appended; the
                                            // whole expression is uppercased.
                                            if (slExp.ToUpper().Contains("I3") && item.ParentXm != null)
                                            {
                                                slExp = slExp.ToUpper().Replace("I3", item.ParentXm.SL.ToStr());
                                            }
                                            else
                                                slExp = AppendExpression(slExp, form.AttachedExpression, dw);
                                            item.SlExp = slExp;
                                            // SLBDS receives the attached expression verbatim,
                                            // without the unit division AppendExpression applies
                                            // to SlExp.
                                            var slbds = item.SLBDS ?? "";
                                            if (string.IsNullOrEmpty(slExp))
                                                continue;
                                            if (r.IsMatch(slbds))
                                            {
                                                slbds = string.Format("（{0}）", slbds);
                                            }
                                            // When IsDex is true and SLBDS references I3, only
                                            // directly selected items get the suffix, not children
                                            // reached by recursion.
                                            if (item.IsDex() && slbds.ToUpper().Contains("I3"))
                                            {
                                                if (selectElements.Contains(item))
                                                    slbds += form.AttachedExpression;
                                            }
                                            else
                                                slbds += form.AttachedExpression;
                                            item.SLBDS = slbds;
                                        }
                                        #endregion
                                    }
                                    else
                                    {
                                        // Sl replaces the quantity outright; SLBDS is Sl divided
                                        // by the unit multiplier, e.g. 500 with DW "100m2" gives
                                        // "5".
                                        mtlist.Add(item.GenerateMemento(MementoKind.ChangedPropValue));

                                        item.SlExp = form.Sl.ToString();
                                        double DWBS = 1;
                                        DWBS = GetDWBS(item.DW);
                                        item.SLBDS = (form.Sl / DWBS).ToString();
                                        item.SlExp = form.Sl.ToString();

                                    }

                                    if (JjCommon.IsShModel)
                                    {
                                        MultiDocumentHelper.SetItemChangeType(item, mtlist);
                                        item.SetShTypeCalced(false, true);
                                    }
                                    item.SetCalced(false, true);
                                    // Children are revisited only with IncludeChildNodes and a
                                    // ZJFS other than DjFs, each getting its own memento.
                                    if (form.IncludeChildNodes && item.ZJFS != XmZjfs.DjFs)
                                    {
                                        changeElementsJss(item.XmItems.ToList());
                                    }
                                    var xm2s = workspace.ActiveCatalog.ReversalParent<Dwgc>(true)?.GetXmItems(true, true);
                                    UpdateMeasureItems(xm2s, item, item.SlExp);
                                }
                            }
                        };
                        changeElementsJss(selectElements);
                        // Items were only marked uncalculated above; recalculation happens here
                        // once for the whole catalog.
                        workspace.ActiveCatalog.SetCalcState(false);
                        CalcActiveCatalog(false);
                        OperatingTreeList.Refresh();
                        return new ElementHistoryMementoGroup("", mtlist);
                    }
                }
            }
            finally
            {
                if (form != null)
                    form.Dispose();
            }
            return null;
        }


        /// <summary>
        /// A suffix starting with 元 or % keeps its prefix but has its number divided by bs, so
        /// "%10" with bs 100 appends "%0.1"; others are appended unchanged.
        /// </summary>
        private string AppendExpression(string info, string expression, double bs)
        {
            var lx = "";
            if (expression.StartsWith("元") || expression.StartsWith("%"))
            {
                lx = expression.Remove(0, 1);
                lx = (lx.ToParseDouble() / bs).ToStr();
                info += expression.FirstOrDefault().ToString() + lx;
            }
            else
            {
                info += expression;
            }
            return info;
        }

        /// <summary>
        /// Finds the items whose Ident equals CsMbItem1Identy and CsMbItem2Identy, evaluates slExp
        /// to d (0 when empty), and for a nonzero coefficient sets SL to d times coefficient over
        /// that item's unit multiplier while SLBDS keeps the undivided product: d 200, CsXs 0.5, DW
        /// "10m" gives SL 10 and SLBDS "100".
        /// </summary>
        private void UpdateMeasureItems(List<XmItem> items, XmItem xm, string slExp)
        {
            var xm1 = items.FirstOrDefault(i => i.Ident == xm.CsMbItem1Identy);
            var xm2 = items.FirstOrDefault(i => i.Ident == xm.CsMbItem2Identy);

            double d = 0;
            if (!string.IsNullOrEmpty(slExp))
            {
                CalcUtils.Calculate(slExp, out d, false);
            }
            double bs = 0;
            if (xm1 != null)
            {
                bs = GetDWBS(xm1.DW);
                if (xm.CsXs != 0)
                {
                    xm1.SL = (d * xm.CsXs) / bs;
                    xm1.SLBDS = (d * xm.CsXs).ToString();
                    xm1.SetCalced(false, true);
                }
            }
            // A zero CsXs2 leaves the second item untouched.
            if (xm2 != null && xm.CsXs2 != 0)
            {
                bs = GetDWBS(xm2.DW);
                xm2.SL = (d * xm.CsXs2) / bs;
                xm2.SLBDS = (d * xm.CsXs2).ToString();
                xm2.SetCalced(false, true);
            }


        }
    }
}
