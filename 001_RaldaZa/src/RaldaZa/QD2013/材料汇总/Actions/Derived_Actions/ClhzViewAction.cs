/*
 * Four context-menu commands for the material summary view, each bound to a key by its Cmd
 * attribute and run through PerformAction with the current workspace. The cost-analysis and
 * sub-item lookup commands fill a shared window instance, call Init, then bring it forward or show
 * it owned by the view. The integration command shows a modal dialog and refreshes the view on OK.
 * Batch select sets the XZ flag on the selected items and their extended-info entries, returning
 * the recorded changes as one group.
 */
using System.Collections.Generic;
using System.Linq;
using RaldaZa.QD2013.Model;
using RaldaZa.QD2013.Model.工具类.ClHz;
using RaldaZa.QD2013.HistoryMementos;
using RaldaZa.QD2013.材料汇总;

namespace RaldaZa.QD2013.材料汇总.Actions.Derived_Actions
{
    #region 右键菜单
    [Cmd("材料汇总.成本分析")]
    public class 成本分析 : ClhzViewAction
    {
        public 成本分析(MaterialSummaryYgForm materialSummaryForm)
            : base(materialSummaryForm)
        {

        }

        public override IHistoryMemento PerformAction(IDocumentWorkspace workspace)
        {
            // GetInstance hands back a shared window, so its properties are reassigned on every
            // run and Init must come after them.
            var form = (相关项目合计窗体)相关项目合计窗体.GetInstance();
            form.DocumentWorkspace = workspace;
            // The `as` cast leaves a null entry for any selected node whose Tag is not a ClHzItem.
            form.SelectItems = OperatingTreeList.GetSelectedNodes(false, false, false).Select(x => x.Tag as ClHzItem).ToList();
            form.Init();

            // A window that is already open is only activated, because calling Show on it again is
            // not wanted.
            if (form.Visible)
                form.Activate();
            else
                form.Show(View);

            return null;
        }
    }

    [Cmd("材料汇总.批量选择")]
    public class 批量选择 : ClhzViewAction
    {
        public 批量选择(MaterialSummaryYgForm materialSummaryForm)
            : base(materialSummaryForm)
        {

        }

        public override IHistoryMemento PerformAction(IDocumentWorkspace workspace)
        {

            CheckTreeList();

            var historyMementos = new List<IMemento>();

            try
            { 
                var hz = ((RaldaZa.QD2013.Model.Document)workspace.Document).HzCl;

                var finder = hz.GetFinder(false);

                // The tooltip text sets the direction: exactly that string marks items selected,
                // and any other text clears the flag.
                var isSelected = MenuToolTipText == "批量选h";

                foreach (var item in SelectedList)
                {
                    // Items already in the target state are skipped and record nothing, so three
                    // selected items with one already matching yield changes for two.
                    if (item.XZ != isSelected)
                    {
                        // The memento is taken before XZ is assigned, so the prior value is
                        // captured.
                        historyMementos.Add(item.GenerateMemento(MementoKind.ChangedPropValue));
                        item.XZ = isSelected;

                        RaldaZa.QD2013.Model.材料.HzClExtendInfo children = finder.FinItem(item.BH);
                        // When no extended entry exists for the item's BH, a new one is added and
                        // recorded as an Add. Otherwise the existing entry gets the item's XZ.
                        if (children == null)
                        {
                            children = hz.AddNewItem(item);
                            historyMementos.Add(children.GenerateMemento(MementoKind.Add));
                        }
                        else
                        {
                            historyMementos.Add(children.GenerateMemento(MementoKind.ChangedPropValue));
                            children.XZ = item.XZ;
                        }
                    }
                }

                // With no recorded changes the method returns null, so nothing goes onto the
                // history.
                if (historyMementos.Count > 0)
                    return new RaldaZa.QD2013.HistoryMementos.ElementHistoryMementoGroup(MenuToolTipText, historyMementos);
            }

            finally

            {
                // The tree is refreshed even if an exception escapes the loop.
                OperatingTreeList.Refresh();
            }


            return null;
        }
    }

    #region 机械一体化右键菜单
    [Cmd("材料汇总.机械一体化")]
    public class 机械一体化 : ClhzViewAction
    {
        public 机械一体化(MaterialSummaryYgForm materialSummaryForm)
            : base(materialSummaryForm)
        {

        }

        public override IHistoryMemento PerformAction(IDocumentWorkspace workspace)
        {
            {

                // The `using` block disposes the dialog once ShowDialog returns.
                using (var form = new 机械一体化窗体())
                {
                    form.Workspace  = workspace;
                    form.Init();
                    if (form.ShowDialog() == System.Windows.Forms.DialogResult.OK)
                    {
                        // The view reloads only when the dialog closes with OK.
                        View.RefreshData();

                    }
                }
            }

            return null;
        }
    }
    #endregion

    [Cmd("材料汇总.查询相关子目")]
    public class SearcheDeAction : ClhzViewAction
    {
        //查看对应子目


        public SearcheDeAction(MaterialSummaryYgForm materialSummaryForm)
            : base(materialSummaryForm)
        {

        }

        public override IHistoryMemento PerformAction(IDocumentWorkspace workspace)
        {
            #region
            // The window type depends on whether the active catalog has a parent element. Both
            // windows receive the same workspace, selected item and catalog before Init.
            if (workspace.ActiveCatalog.ParentAsElement() != null)
            {

                var zSform = (对应子目明细)对应子目明细.GetInstance();
                zSform.DocumentWorkspace = workspace;
                zSform.SelectItem = SelectItem;
                zSform.HzCatalog = workspace.ActiveCatalog; //当前活动的子目
                zSform.Init();
                if (zSform.Visible)
                    zSform.Activate();
                else
                    zSform.Show(View);
            }
            else
            {

                var zSform = (显示对应子目)显示对应子目.GetInstance();
                zSform.DocumentWorkspace = workspace;
                zSform.SelectItem = SelectItem;
                zSform.HzCatalog = workspace.ActiveCatalog; //当前活动的子目
                zSform.Init();
                if (zSform.Visible)
                    zSform.Activate();
                else
                    zSform.Show(View);
            }
            #endregion
            return null;
        }
    }


    #endregion
}
