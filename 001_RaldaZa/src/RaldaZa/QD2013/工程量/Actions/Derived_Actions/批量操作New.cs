/*
 * Four command actions for batch work on the bill-quantity view, each opening a modal form bound
 * to the document workspace. Delete and replace hand the current selection to their forms. Replace
 * refreshes only on OK and the composition update only when the form's IsRefresh flag is set,
 * while delete always recalculates the active catalog and redraws. Only the main-items action
 * returns a history memento, built from a list the form fills.
 */
using System.Collections.Generic;
using RaldaZa.QD2013.BillQuantity;
using RaldaZa.QD2013.Model;
using System.Windows.Forms;
using RaldaZa.QD2013.QDCommon;
using RaldaZa.QD2013.工程量.Forms;
using RaldaZa.QD2013.基础单价.右键菜单窗体;
using RaldaZa.QD2013.HistoryMementos;

namespace RaldaZa.QD2013.工程量.Actions.Derived_Actions
{
    [Cmd("工程量.批量删除")]
    public class 批量删除New:NewFbfxViewAction
    {
        public 批量删除New(BillQuantityForm billQuantityForm)
            : base(billQuantityForm)
        {
        }

        public override IHistoryMemento PerformAction(IDocumentWorkspace documentWorkspace)
        {
            // In IsShModel mode batch delete does nothing and shows no form.
            if (JjCommon.IsShModel)
            { return null; }

            using (BatchOperateXmForm form = new BatchOperateXmForm("批量删除"))
            {
                form.WorkSpace = documentWorkspace;
                form.SelectItem = SelectItem;
                form.Init();
                // The dialog result is not checked, so the catalog is recalculated and the view
                // redrawn even when the user cancels.
                form.ShowDialog();
            }

            View.CalcActiveCatalog(false);
            View.RefreshView(false);

            return null;
        }
    }

    [Cmd("工程量.批量更新综合价组成")]
    public class 批量更新综合价组成New:NewFbfxViewAction
    {
        public 批量更新综合价组成New(BillQuantityForm billQuantityForm)
            : base(billQuantityForm)
        {
        }

        public override IHistoryMemento PerformAction(IDocumentWorkspace workspace)
        {
            IHistoryMemento ret ;
            using (批量更新综合价组成窗体 form = new 批量更新综合价组成窗体())
            {
                form.WorkSpace = workspace;

                form.Init();
                form.ShowDialog();

                // The form's IsRefresh flag decides the refresh, not its DialogResult; both
                // branches end up returning null.
                if (form.IsRefresh)
                {
                    View.RefreshView(true);
                    View.RefreshActiveExpansionView(false);
                    return null;
                }
                
                ret  = null;
            }

            return ret;
        }
    }

    [Cmd("工程量.批量替换")]
    public class 批量替换New : NewFbfxViewAction
    {
        public 批量替换New(BillQuantityForm billQuantityForm)
            : base(billQuantityForm)
        {
        }

        public override IHistoryMemento PerformAction(IDocumentWorkspace documentWorkspace)
        {
            // A null selection, or one failing IsDex, skips the form and falls through to return
            // null.
            if (SelectItem != null)
            {
                if (SelectItem.IsDex())
                {
                    using (BatchReplaceXmForm form = new BatchReplaceXmForm())
                    {
                        form.WorkSpace = documentWorkspace;
                        form.OldDeItem = SelectItem;
                        form.Init();
                        if (form.ShowDialog() == System.Windows.Forms.DialogResult.OK)
                        {
                            View.RefreshView(true);
                            View.RefreshActiveExpansionView(false);
                        }
                    }
                }
            }

            return null;
        }
    }

    [Cmd("工程量.批量设置主要项目")]
    public class 批量设置主要项目New : NewFbfxViewAction
    {
        public 批量设置主要项目New(BillQuantityForm billQuantityForm)
            : base(billQuantityForm)
        {
        }

        public override IHistoryMemento PerformAction(IDocumentWorkspace documentWorkspace)
        {
            using (批量设置主要项目主要材料名称标识窗体 form = new 批量设置主要项目主要材料名称标识窗体())
            {
                // The catalog and memento list are given to the form only after it closes with OK,
                // so SetMainItems runs only then.
                if (form.ShowDialog() == System.Windows.Forms.DialogResult.OK)
                {
                    // The same list instance is assigned to MementoList and later wrapped in the
                    // group, so whatever the form adds to it during SetMainItems becomes part of
                    // the returned history entry.
                    List<IMemento> list = new List<IMemento>();

                    // The cast requires the active catalog to be a GcCatalog; any other type
                    // throws InvalidCastException.
                    form.SetCatalog((GcCatalog)documentWorkspace.ActiveCatalog);
                    form.MementoList = list;
                    form.SetMainItems();
                    documentWorkspace.RefreshActiveExpansionView(true);

                    // Returning inside the using block disposes the form only after the group has
                    // been built.
                    return new ElementHistoryMementoGroup("批量设置主要项目", list);
                }
            }
            return null;
        }
    }
}
