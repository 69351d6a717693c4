/*
 * Converts the names of the child items of chosen bill entries into their feature lists, and does
 * so only when the document's pricing type is the literal "清单计价方式". A dialog picks the entries.
 * Each entry's feature list is switched off text mode, emptied, and refilled with one feature per
 * distinct child name, optionally skipping children whose SL is 0. Every change is recorded as a
 * memento before it is made, and the collected mementos are returned as one undoable group.
 */
using RaldaZa.Framework.Common;
using RaldaZa.QD2013.BillQuantity;
using RaldaZa.QD2013.Model;
using System.Collections.Generic;
using System.Windows.Forms;
using RaldaZa.QD2013.HistoryMementos;
using RaldaZa.QD2013.基础单价.右键菜单窗体;

namespace RaldaZa.QD2013.工程量.Actions.Derived_Actions
{
    [Cmd("工程量.定额项目转为项目特征")]
    public class 定额项目转为项目特征 : FbfxViewAction
    {
        public 定额项目转为项目特征(BillQuantityForm billQuantityForm) : base(billQuantityForm)
        {
        }

        public override IHistoryMemento PerformAction(IDocumentWorkspace workspace)
        {
            // Any other pricing type returns null, so no dialog is shown and nothing enters the
            // history.
            if (workspace.Document.GcInfo.JJLX != "清单计价方式")
            {
                return null;
            }
            CheckTreeList();
            DeMcQdTzCommonForm deMcQdTzCommonForm = new DeMcQdTzCommonForm
            {
                WorkSpace = workspace
            };
            try
            {
                deMcQdTzCommonForm.Init(ActionName.DemcConvertToQdtz);
                if (deMcQdTzCommonForm.ShowDialog() == DialogResult.OK)
                {
                    List<XmItem> selectElements = deMcQdTzCommonForm.SelectElements;
                    if (selectElements == null || selectElements.Count == 0)
                    {
                        SysUtils.ShowCxMsg("温馨提示", "请选择要转换的基础单价");
                        return null;
                    }
                    List<IMemento> list = new List<IMemento>();
                    foreach (var selectElement in selectElements)
                    {
                        // This snapshot is taken before UseText changes, so undo can restore the
                        // old mode.
                        list.Add(selectElement.XmTz.GenerateMemento(MementoKind.ChangedPropValue));
                        selectElement.XmTz.UseText = false;
                        foreach (var child3 in selectElement.XmTz.XmTzItems)
                        {
                            XmTzItem xmTzItem = child3;
                            // Delete mementos are made before Clear, while each old feature item
                            // still exists.
                            list.Add(xmTzItem.GenerateMemento(MementoKind.Delete));
                        }
                        selectElement.XmTz.XmTzItems.Clear();
                        foreach (var child4 in selectElement.XmItems)
                        {
                            XmItem child = child4;
                            if (child.SL == 0 && deMcQdTzCommonForm.RemoveZeroDe)
                            {
                                continue;
                            }
                            // Names already added are skipped, so children named A, A, B give the
                            // features A and B.
                            if (System.Linq.Enumerable.Any(selectElement.XmTz.XmTzItems, (XmTzItem x) => x.Value == child.MC))
                            {
                                continue;
                            }
                            XmTzItem xmTzItem2 = selectElement.XmTz.XmTzItems.Add();
                            xmTzItem2.Value = child.MC;
                            list.Add(xmTzItem2.GenerateMemento(MementoKind.Add));
                        }
                    }
                    if (list.Count > 0)
                    {
                        // The view is refreshed only when something was recorded.
                        View.RefreshActiveExpansionView(false);
                        return new ElementHistoryMementoGroup(ActionName.定额项目转为项目特征, list);
                    }
                }
            }
            finally
            {
                // The dialog is disposed on every path, including the early returns.
                if (deMcQdTzCommonForm != null)
                    deMcQdTzCommonForm.Dispose();
            }
            return null;
        }

    }
}
