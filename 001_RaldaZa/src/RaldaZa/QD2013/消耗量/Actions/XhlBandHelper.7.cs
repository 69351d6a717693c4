/*
 * Edits and replaces consumption rows (HLItem) in the consumption band. ChangeXhl checks lock,
 * read-only, type and option rules, evaluates the entered text, applies the value and recalculates
 * the row and a matching XmItem ancestor. ReplaceHl looks up a material by code, asks the user to
 * create a custom one if it is not found, and swaps it into the old row's position. Each edit runs
 * inside a GenAndSetMementoMonitor, so the changes it records become one undo/redo history entry,
 * and the monitor is disposed in a finally block.
 */
using RaldaZa.Framework.Core.Parsers;
using RaldaZa.QD2013.Consumption.Forms;
using RaldaZa.QD2013.Data.Core.Material;
using RaldaZa.QD2013.DataProcess;
using RaldaZa.QD2013.Model;
using DevExpress.XtraBars;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraTab;
using DevExpress.XtraTreeList;
using DevExpress.XtraTreeList.Columns;
using DevExpress.XtraTreeList.Nodes;
using System;
using System.Collections.Generic;
using System.Windows.Forms;

namespace RaldaZa.QD2013.消耗量.Actions
{
    public partial class XhlBandHelper : ElementListBandHelper<ConsumeCompositionsFrm>
    {
        /// <summary>
        /// Applies the text typed into a consumption cell to hl. Guards run in a fixed order: lock,
        /// read-only, "类型1" rules, "类型2" main-material rule, disabled. Every refusal except
        /// read-only shows the same message box.
        /// </summary>
        private void ChangeXhl(HLItem hl, string val)
        {
            if (hl.IsLocked)
            {
                ShowMessageBox("不允许执行该操作！", "提示");
                return;
            }
            if (hl.IsReadOnly)
            {
                // Read-only rows are skipped silently, unlike the other refusals.
                return;
            }
            if (hl.LX == "类型1")
            {
                // When any of the three edit options is on, "类型1" rows that came from the De are
                // refused.
                if (QdOptions.AllowEditRgXhl || QdOptions.AllowEditClXhl || QdOptions.AllowEditJxXhl)
                {
                    if (hl.IsFromDe)
                    {
                        ShowMessageBox("不允许执行该操作！", "提示");
                        return;
                    }
                }
                // Unless the band edits the "系数" value type, "类型1" rows also need AllowEditJxXhl.
                if (ValueType != "系数" && !QdOptions.AllowEditJxXhl)
                {
                    ShowMessageBox("不允许执行该操作！", "提示");
                    return;
                }
            }
            // Main-material rows (IsZc) of "类型2" that came from the De are refused when any edit
            // option is on.
            if ((QdOptions.AllowEditRgXhl || QdOptions.AllowEditClXhl || QdOptions.AllowEditJxXhl)
                && hl.IsZc && hl.LX == "类型2" && hl.IsFromDe)
            {
                ShowMessageBox("不允许执行该操作！", "提示");
                return;
            }
            if (hl.IsDisabled)
            {
                ShowMessageBox("不允许执行该操作！", "提示");
                return;
            }
            GenAndSetMementoMonitor mementos = new GenAndSetMementoMonitor();
            try
            {
                double oldValue = hl.BaseData;
                // Blank or whitespace input is treated as "0", so clearing a cell sets the value
                // to zero.
                string expression = !val.IsNullOrWhiteSpace() ? val : "0";
                double nval;
                if (CalcUtils.TryToCalc(expression, out nval, false))
                {
                    // Recovery runs before the equality check, so the undo flags are cleared even
                    // when the value ends up unchanged.
                    if (QdOptions.AutoRecoverOnEdit)
                    {
                        UndoRedoHelper.SetIsUndo(hl, false);
                        this.RecoverCl(hl);
                    }
                    // Example: BaseData 1.5 and input "1.5" give equal values, so nothing is
                    // recalculated.
                    if (!oldValue.Equals(nval))
                    {
                        hl.ChangeValue(nval, View.Precision, false);
                        // Only "类型3"/"类型4" rows without a formula are synced, and only when
                        // SyncZcXhl is on and the edited column is "消耗量".
                        if (string.IsNullOrWhiteSpace(hl.Formula)
                            && (hl.LX == "类型3" || hl.LX == "类型4")
                            && QdOptions.SyncZcXhl
                            && EditColumn == "消耗量")
                        {
                            hl.SyncValue(nval);
                        }
                        hl.Recalculate(false, true);
                        // Finds an XmItem ancestor whose type's GLHSCalculType is XZTZ_XHL, which
                        // depends on this consumption. That ancestor is recalculated after the
                        // row.
                        XmItem parent = hl.ReversalParent<Element, XmItem>(true, (XmItem rhl) => rhl.Type().GLHSCalculType() == GLHSCalculTypes.XZTZ_XHL);
                        if (parent != null)
                        {
                            parent.Calculate();
                        }
                    }
                }
                View.PerformAction((IDocumentWorkspace workspace) => mementos.CreateHistoryMemento(hl), false);
            }
            finally
            {
                if (mementos != null)
                {
                    mementos.Dispose();
                }
            }
        }

        /// <summary>
        /// Clears the undo flag on hl and up to three levels above it. If hl sits under another
        /// HLItem, the chain is that HLItem, its XmItem and that item's ParentItem. Otherwise it is
        /// the XmItem and its ParentItem.
        /// </summary>
        private void RecoverCl(HLItem hl)
        {
            try
            {
                UndoRedoHelper.SetIsUndo(hl, false);
                if (hl.ParentAs<HLItem>() != null)
                {
                    UndoRedoHelper.SetIsUndo(hl.ParentAs<HLItem>(), false);
                    XmItem parent = hl.ParentAs<HLItem>().ParentAs<XmItem>();
                    UndoRedoHelper.SetIsUndo(parent, false);
                    if (parent.ParentItem != null)
                    {
                        UndoRedoHelper.SetIsUndo(parent.ParentItem, false);
                    }
                }
                else if (hl.ParentAs<XmItem>() != null)
                {
                    XmItem parent = hl.ParentAs<XmItem>();
                    UndoRedoHelper.SetIsUndo(parent, false);
                    if (parent.ParentItem != null)
                    {
                        UndoRedoHelper.SetIsUndo(parent.ParentItem, false);
                    }
                }
            }
            catch (Exception ex)
            {
                // Any failure is rethrown with the "补回消耗量失败！" message and the original exception
                // as inner.
                throw new Exception("补回消耗量失败！", ex);
            }
        }

        /// <summary>
        /// Replaces hl with the material whose code is val. Lookup order: the document summary's
        /// GcClItems, then the custom material library by trimmed code, then a dialog that creates
        /// a new custom material. If the dialog is cancelled or the insert returns no code, newhl
        /// stays null and hl is left untouched.
        /// </summary>
        private void ReplaceHl(HLItem hl, string val)
        {
            using (HsOprHelper operHelper = new HsOprHelper())
            {
                // HsXs and LX are captured before replacement and written back onto newhl after
                // recalculation, so the row keeps its coefficient and, when one was set, its type.
                double patrentYHL = hl.HsXs;
                string oldLx = hl.LX;
                GcClItem outhl = hl.Document.Summary.GcClItems.FindByBM(val) as GcClItem;
                IMaterialData materail = null;
                HLItem newhl = null;
                if (outhl == null)
                {
                    materail = (IMaterialData)Builder.Navigator.GetCustomCl().ByBM(val.Trim());
                    if (materail == null)
                    {
                        MaterialNavigationManager _operate = new MaterialNavigationManager();
                        _operate.GetMaterialCatalog();
                        _operate.GetCustomCl();
                        AddCustomMaterialFrm addCus = new AddCustomMaterialFrm
                        {
                            parentId = 1,
                            operate = _operate
                        };
                        if (addCus.ShowDialog() == DialogResult.OK && addCus.customCl != null)
                        {
                            string code = _operate.InsertCustomMaterial(addCus.customCl);
                            if (!code.IsNullOrEmpty())
                            {
                                // The returned code becomes the material id, parsed to a long with
                                // 0 as fallback.
                                addCus.customCl.SetId(code.GetSafeLong(0L));
                                _operate.InsertAtCustomMaterialZcs(new System.Collections.Generic.List<RaldaZa.QD2013.Data.Core.Material.Model.BaseModel>
                                {
                                    addCus.customCl
                                });
                                double val2;
                                // The result of TryParse is ignored. If CLDJ does not parse,
                                // BaseData becomes 0.
                                double.TryParse(Convert.ToString(addCus.customCl.CLDJ), out val2);
                                newhl = new HLItem
                                {
                                    Name = addCus.customCl.GetBM(),
                                    BaseData = val2,
                                    Value = addCus.customCl.XHLZL,
                                    Ispart = addCus.customCl.IsPart,
                                    LX = addCus.customCl.LX,
                                    IsRepeat = addCus.customCl.IsRepeat,
                                    Unit = addCus.customCl.Unit
                                };
                            }
                            else
                            {
                                return;
                            }
                        }
                    }
                    else
                    {
                        newhl = new HLItem();
                        Builder.AddMaterialToHl(newhl, materail, false, false);
                    }
                }
                else
                {
                    // A summary hit copies Unit, BaseData and HsXs from the existing summary item
                    // on top of what AddMaterialToHl sets.
                    newhl = new HLItem();
                    Builder.AddMaterialToHl(newhl, outhl, false, false);
                    newhl.Unit = outhl.Unit;
                    newhl.BaseData = outhl.BaseData;
                    newhl.HsXs = outhl.HsXs;
                }
                if (newhl != null)
                {
                    GenAndSetMementoMonitor mementos = new GenAndSetMementoMonitor();
                    try
                    {
                        // The owner is either an XmItem or an HLItem. Inserting at the old index
                        // before removing hl keeps the row's position. Each insert and removal is
                        // reported to MementoMonitorVistor for undo.
                        object owner = hl.Parent;
                        if (owner is XmItem)
                        {
                            XmItem parent = owner as XmItem;
                            parent.Items.Insert(parent.Items.IndexOf(hl), newhl);
                            MementoMonitorVistor.Notify(() => newhl.CreateMemento());
                            parent.Items.Remove(hl);
                            MementoMonitorVistor.Notify(() => hl.CreateMemento());
                        }
                        else
                        {
                            HLItem parentHl = owner as HLItem;
                            parentHl.Items.Insert(parentHl.Items.IndexOf(hl), newhl);
                            MementoMonitorVistor.Notify(() => newhl.CreateMemento());
                            parentHl.Items.Remove(hl);
                            MementoMonitorVistor.Notify(() => hl.CreateMemento());
                        }
                        // The new row is registered in the summary before it is recalculated and
                        // refreshed.
                        newhl.Document.Summary.GcClItems.AddHl(newhl, null, false, false, 0d);
                        newhl.ResetFields(new string[] { "字段" });
                        newhl.Recalculate(false, true);
                        newhl.RefreshState(false, true);
                        // Clears the undo flag on newhl and on the HLItems beneath it.
                        newhl.ForEachElements<HLItem>((HLItem item) => UndoRedoHelper.SetIsUndo(item, false), true, true, true);
                        newhl.HsXs = patrentYHL;
                        if (!string.IsNullOrEmpty(oldLx))
                        {
                            newhl.LX = oldLx;
                        }
                        // A history entry is created only when the monitor recorded changes,
                        // unlike ChangeXhl, which always requests one.
                        if (mementos.Count > 0)
                        {
                            ((IRuner)base.Form).PerformAction((IDocumentWorkspace workspace) => mementos.CreateHistoryMemento(), false);
                        }
                    }
                    finally
                    {
                        if (mementos != null)
                        {
                            mementos.Dispose();
                        }
                    }
                }
            }
        }
    }
}
