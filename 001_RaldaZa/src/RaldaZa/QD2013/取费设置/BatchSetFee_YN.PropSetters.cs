/*
 * Applies batch edits to FlItem rates and supplies helpers for the form's tree-list display. A
 * setter finds an FlItem by trimmed name in a project's FlTable. It then writes either a parsed
 * number or, for blank input, the item's XtFl into Fl, on the item itself or on its sub-items for
 * one column. Every real change first adds a memento to the owning form's Mementoes and raises a
 * flag. Other helpers write an area string into Fxgc catalogs, compute band widths through cached
 * static delegates, and tint cells whose Fl differs from XtFl.
 */
using RaldaZa.QD2013.Common;
using RaldaZa.QD2013.Model;
using DevExpress.XtraTreeList;
using DevExpress.XtraTreeList.Columns;
using System;
using System.Collections;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;

namespace RaldaZa.QD2013.取费设置
{
    public partial class BatchSetFee_YN : Form
    {
        private sealed partial class FlItemPropSetter
        {
            /// <summary>
            /// Fl is only touched when the new value differs, so no-op edits add no memento and
            /// leave changed false. Each memento is added before the assignment, so it is taken
            /// while the old value is still in place.
            /// </summary>
            internal void rtb(Dwgc dwgc)
            {
                // The name filter delegate is built on first use and reused on later calls with
                // the same setter.
                if (this.flItemFilter == null)
                {
                    this.flItemFilter = new Func<FlItem, bool>(this.rtc);
                }
                FlItem fl = dwgc.FlTable.FindElement<FlItem>(this.flItemFilter, true);
                if (fl == null)
                    return;

                // With child set, the edit goes to every sub-item whose Mc equals colName, not to
                // the matched item itself.
                if (this.child)
                {
                    double childFL;
                    foreach (FlItem subFl in fl.Items)
                    {
                        if (subFl.Mc != this.colName)
                            continue;
                        // Example: with newVal "0.35", a sub-item with Fl 0.3 gets Fl 0.35. A
                        // blank newVal resets Fl to XtFl, and other non-numeric text changes
                        // nothing.
                        if (double.TryParse(this.newVal, out childFL))
                        {
                            if (subFl.Fl != childFL)
                            {
                                this.owner.Mementoes.Add(subFl.GenerateMemento(MementoKind.ChangedPropValue, new string[0]));
                                subFl.Fl = childFL;
                                this.changed = true;
                            }
                        }
                        else if (this.newVal.Trim() == "")
                        {
                            if (subFl.Fl != subFl.XtFl)
                            {
                                this.owner.Mementoes.Add(subFl.GenerateMemento(MementoKind.ChangedPropValue, new string[0]));
                                subFl.Fl = subFl.XtFl;
                                this.changed = true;
                            }
                        }
                    }
                    return;
                }

                double newFL;
                if (double.TryParse(this.newVal, out newFL))
                {
                    // This is an exact comparison, unlike the 1e-6 tolerance used when
                    // highlighting cells in rto.
                    if (fl.Fl != newFL)
                    {
                        this.owner.Mementoes.Add(fl.GenerateMemento(MementoKind.ChangedPropValue, new string[0]));
                        fl.Fl = newFL;
                        this.changed = true;
                    }
                }
                else if (this.newVal.Trim() == "")
                {
                    if (fl.Fl != fl.XtFl)
                    {
                        this.owner.Mementoes.Add(fl.GenerateMemento(MementoKind.ChangedPropValue, new string[0]));
                        fl.Fl = fl.XtFl;
                        this.changed = true;
                    }
                }
            }

            /// <summary>
            /// A null or empty Name never matches; otherwise the trimmed Name must equal bl
            /// exactly.
            /// </summary>
            internal bool rtc(FlItem flItem)
            {
                return !string.IsNullOrEmpty(flItem.Name) && flItem.Name.Trim() == this.bl;
            }
        }

        /// <summary>
        /// Holds state for one batch call: the area text to write, the form that receives the
        /// mementoes, and bModified, which reports whether any catalog was changed.
        /// </summary>
        private sealed class dsi
        {
            public string area;
            public bool bModified;
            public BatchSetFee_YN rtd;

            internal void rte(GcCatalog catalog)
            {
                // Catalogs that are not Fxgc are skipped.
                if (!(catalog is Fxgc))
                    return;
                // The predicate is cached in a static field on first use, and the first property
                // whose MC equals the AreaDw string is taken.
                GcProp disProp = catalog.ReversalProps(true).FirstOrDefault(BatchSetFee_YN.dsj.rtg ?? (BatchSetFee_YN.dsj.rtg = new Func<GcProp, bool>(BatchSetFee_YN.dsj.rtf.rtk)));
                if (disProp == null)
                    return;
                this.rtd.Mementoes.Add(disProp.GenerateMemento(MementoKind.ChangedPropValue, new string[0]));
                // The value is written even if it is unchanged, so bModified becomes true whenever
                // the property exists.
                disProp.Value = this.area;
                this.bModified = true;
            }
        }

        [Serializable]
        private sealed class dsj
        {
            /// <summary>
            /// This single shared instance backs the static delegate fields, which are filled
            /// lazily at their call sites.
            /// </summary>
            public static readonly BatchSetFee_YN.dsj rtf = new BatchSetFee_YN.dsj();
            public static Func<GcProp, bool> rtg;
            public static Func<TreeListBand, int> rth;
            public static Func<TreeListBand, int> rti;
            public static Action<Fxgc> rtj;

            internal bool rtk(GcProp x)
            {
                return x.MC == QD2013.决算设置.决算设置.DsfGcProp.AreaDw.GetStringValue();
            }

            /// <summary>
            /// A band with no child bands returns its first column's width. Otherwise it sums the
            /// first-column widths of its direct child bands only; for example, children of 80 and
            /// 120 give 200.
            /// </summary>
            internal int rtl(TreeListBand b)
            {
                if (((IEnumerable<TreeListBand>)b.Bands).Count() == 0)
                {
                    return b.Columns[0].Width;
                }
                return ((IEnumerable<TreeListBand>)b.Bands).Sum(BatchSetFee_YN.dsj.rth ?? (BatchSetFee_YN.dsj.rth = new Func<TreeListBand, int>(BatchSetFee_YN.dsj.rtf.rtm)));
            }

            internal int rtm(TreeListBand b1)
            {
                return b1.Columns[0].Width;
            }

            /// <summary>
            /// Stores the action on a fresh closure object, then invokes it once on the catalog's
            /// top-level FlItems cast to FlList.
            /// </summary>
            internal void rtn(Fxgc fx)
            {
                BatchSetFee_YN.dsm closure = new BatchSetFee_YN.dsm();
                closure.act = null;
                closure.act = new Action<FlList>(closure.rtq);
                closure.act((FlList)fx.FlTable.FlItems);
            }
        }

        private sealed partial class dsk
        {
            public GcCatalog cata;
            public CustomDrawNodeCellEventArgs e;

            /// <summary>
            /// Colours the cell being drawn when the item named bl, or its sub-item for this
            /// column, has Fl differing from XtFl.
            /// </summary>
            internal void rto(string bl)
            {
                BatchSetFee_YN.FlItemNameFilter closure = new BatchSetFee_YN.FlItemNameFilter();
                closure.bl = bl;
                FlItem fl = this.cata.FlTable.FindElement<FlItem>(new Func<FlItem, bool>(closure.Matches), true);
                if (fl == null)
                    return;

                if (fl.Items.Count > 0)
                {
                    // Only the first sub-item whose Mc matches the column's field name is checked,
                    // and the loop then stops.
                    foreach (FlItem subFl in fl.Items)
                    {
                        if (subFl.Mc != this.e.Column.FieldName)
                            continue;
                        // The tolerance avoids flagging rounding noise: XtFl 0.5 and Fl 0.5000005
                        // differ by 5e-7, so the cell stays uncoloured.
                        if (Math.Abs(subFl.XtFl - subFl.Fl) > 1E-06)
                        {
                            this.e.Appearance.BackColor = Color.FromArgb(255, 230, 153);
                        }
                        break;
                    }
                    return;
                }

                // An item without sub-items only colours the column whose field name equals its
                // own Mc.
                if (fl.Mc != this.e.Column.FieldName)
                    return;
                if (Math.Abs(fl.XtFl - fl.Fl) > 1E-06)
                {
                    this.e.Appearance.BackColor = Color.FromArgb(255, 230, 153);
                }
            }
        }
    }
}
