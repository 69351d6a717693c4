/*
 * Two workspace actions for the quantity form. The first reorders the current item list by input
 * order and redraws the view, but only when that list holds Dex-type elements; it records no undo
 * step. The second shows a selection dialog and, for each chosen item, rebuilds its feature list
 * from the names of its child items. Every change is captured as a memento before or as it is
 * made, so the whole conversion can be undone as one group.
 */
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using RaldaZa.Framework.Common;
using RaldaZa.Framework.Core;
using RaldaZa.QD2013.Model;
using DevExpress.XtraGrid.Views.Base;
using DevExpress.XtraTreeList.Nodes;
using RaldaZa.QD2013.BillQuantity;
using RaldaZa.QD2013.HistoryMementos;
using RaldaZa.QD2013.基础单价.右键菜单窗体;
namespace RaldaZa.QD2013.工程量.Actions.Derived_Actions
{
    [Cmd("工程量.定额按编号排序")]
    public class 定额按输入顺序排序New : NewFbfxViewAction
    {
        public 定额按输入顺序排序New(BillQuantityForm billQuantityForm)
            : base(billQuantityForm)
        { }

        public override IHistoryMemento PerformAction(IDocumentWorkspace workspace)
        {
            if (XmList.XmType != XmElementType.Dex)
            {
                // Lists of any other element type are left untouched.
                return null;
            }
            XmList.SortByInput();

            // The view is redrawn only after the sort, so the grid reflects the new order.
            this.View.RefreshView(false);

            return null;
        }
    }

    [Cmd("工程量.定额项目转为项目特征")]
    public class 定额项目转为项目特征New : NewFbfxViewAction
    {
        public 定额项目转为项目特征New(BillQuantityForm billQuantityForm)
            : base(billQuantityForm)
        { }

        public override IHistoryMemento PerformAction(IDocumentWorkspace workspace)
        {
            if (Utils.IsQd2013(workspace.Document.GcInfo.JJLX)) return null;

            CheckTreeList();

            // The dialog is disposed when the block ends, on every return path.
            using (var form = new 基础单价.右键菜单窗体.DeMcQdTzCommonForm() { WorkSpace = workspace })
            {
                form.Init(ActionName.DemcConvertToQdtz);
                if (form.ShowDialog() == DialogResult.OK)
                {
                    var selectElements = form.SelectElements;
                    if (selectElements == null || selectElements.Count == 0)
                    {
                        SysUtils.ShowCxMsg("没有选择转换为可调子目的定额项目。");
                        return null;
                    }

                    List<IMemento> mementos = new List<IMemento>();
                    foreach (XmItem item in selectElements)
                    {
                        // Captured before UseText changes, so undo restores the previous value.
                        mementos.Add(item.XmTz.GenerateMemento(MementoKind.ChangedPropValue));
                        item.XmTz.UseText = false;

                        foreach (var child in item.XmTz.XmTzItems)
                        {
                            // Each existing feature gets a delete memento before Clear removes it,
                            // because it cannot be recorded afterwards.
                            mementos.Add(child.GenerateMemento(MementoKind.Delete));
                        }
                        item.XmTz.XmTzItems.Clear();

                        foreach (var child in item.XmItems)
                        {
                            // Zero-quantity children are skipped only when the dialog option asks
                            // for it.
                            if (child.SL == 0 && form.RemoveZeroDe)
                                continue;
                            // Names are de-duplicated: two children both named A yield one feature
                            // entry.
                            if (item.XmTz.XmTzItems.Any(x => x.Value == child.MC)) continue;

                            XmTzItem newChild = item.XmTz.XmTzItems.Add();
                            newChild.Value = child.MC;
                            mementos.Add(newChild.GenerateMemento(MementoKind.Add));
                        }
                    }

                    if (mementos.Count > 0)
                    {
                        View.RefreshActiveExpansionView(false);

                        // Grouping the mementos makes the conversion a single undo step.
                        return new ElementHistoryMementoGroup("定额项目转为项目特征", mementos);
                    }
                }
            }
            return null;
        }
    }
}
