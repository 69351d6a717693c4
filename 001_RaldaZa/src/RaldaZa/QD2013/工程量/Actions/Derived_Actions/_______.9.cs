/*
 * Adjusts the quantity expression (SlExp) of the items picked in a dialog. It either appends the
 * dialog's attached expression to each existing expression or replaces the expression with the
 * dialog's quantity value. A recursive delegate walks the picked items and, when child nodes are
 * included, descends into items not priced by DjFs. Each item's prior state is captured before it
 * changes, and all captures become one undo group after the active catalog is recalculated.
 */
using RaldaZa.QD2013.Model;
using RaldaZa.QD2013.基础单价.右键菜单窗体;
using RaldaZa.QD2013.BillQuantity;
using RaldaZa.QD2013.HistoryMementos;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text.RegularExpressions;
using System.Windows.Forms;

namespace RaldaZa.QD2013.工程量.Actions.Derived_Actions
{
    [Cmd("工程量.工程量系数调整")]
    public class 工程量系数调整 : FbfxViewAction
    {
        public 工程量系数调整(BillQuantityForm billQuantityForm)
            : base(billQuantityForm)
        {
        }

        /// <summary>
        /// Returns null, so no undo entry is made, when the dialog is not closed with OK or when no
        /// items were picked.
        /// </summary>
        public override IHistoryMemento PerformAction(IDocumentWorkspace workspace)
        {
            工程量系数调整窗体 form = null;
            form = new 工程量系数调整窗体();
            try
            {
                form.WorkSpace = (IDocumentWorkspace)workspace;
                form.Init();
                if (form.ShowDialog() != DialogResult.OK)
                {
                    return null;
                }
                List<XmItem> elements = form.SelectElements;
                if (elements.Count <= 0)
                {
                    return null;
                }
                List<IMemento> mtlist = new List<IMemento>();
                // Declared as null first so the anonymous method assigned next can call itself for
                // the recursive descent.
                Action<List<XmItem>> changeElementsJss = null;
                changeElementsJss = delegate (List<XmItem> xmItems)
                {
                    foreach (XmItem element in xmItems)
                    {
                        // An item whose parent is also in the same list is skipped here.
                        if (!xmItems.Contains(element.ParentAs<XmItem>()))
                        {
                            if (form.haveXs)
                            {
                                // The memento is taken before SlExp changes, so undo restores the
                                // old expression.
                                mtlist.Add(element.GenerateMemento(MementoKind.ChangedPropValue));
                                Regex regex = new Regex(ResourceStrings.ResourceStrings.GetString(531100));
                                string text = element.SlExp;
                                // An empty expression is left unchanged in this branch.
                                if (!string.IsNullOrEmpty(text))
                                {
                                    // When the existing expression matches the resource pattern,
                                    // it is first passed through a resource format template; the
                                    // attached expression is then appended as plain text.
                                    if (regex.IsMatch(text))
                                    {
                                        text = string.Format(ResourceStrings.ResourceStrings.GetString(228394), text);
                                    }
                                    text += form.AttachedExpression;
                                    element.SlExp = text;
                                }
                            }
                            else
                            {
                                mtlist.Add(element.GenerateMemento(MementoKind.ChangedPropValue));
                                // Without the attached-expression mode, the expression is replaced
                                // outright by the dialog's quantity as text; for example, Sl of
                                // 2.5 becomes "2.5" under a culture that uses a dot.
                                element.SlExp = form.Sl.ToString();
                            }
                            // Marks the item, and with upward set also its ancestors, as needing
                            // recalculation.
                            element.SetCalced(calced: false, upward: true);
                            // Children of items priced by DjFs are not visited, even when child
                            // nodes are included.
                            if (form.IncludeChildNodes && element.ZJFS != XmZjfs.DjFs)
                            {
                                changeElementsJss(element.XmItems.ToList());
                            }
                        }
                    }
                };
                changeElementsJss(elements);
                // The catalog is flagged as not calculated before the recalculation, so the new
                // expressions are evaluated before the tree is refreshed.
                workspace.ActiveCatalog.SetCalcState(state: false);
                CalcActiveCatalog(false);
                this.OperatingTreeList.Refresh();
                // Mementos from every recursion level are returned together as a single undo step.
                return new ElementHistoryMementoGroup(ResourceStrings.ResourceStrings.GetString(505728), mtlist);
            }
            finally
            {
                if (form != null)
                {
                    form.Dispose();
                }
            }
        }
    }
}
