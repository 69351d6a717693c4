/*
 * Opens a display settings dialog for the current list items and, when it closes with OK, shows or
 * hides the entries under each item, recording each changed entry as a memento. The list type
 * given to the dialog is picked from the name of the workspace's active expansion view.
 * ShowOrHideTz applies the change and returns one grouped history entry, or null when nothing
 * changed; PerformAction then refreshes the active view.
 */
using RaldaZa.QD2013;
using RaldaZa.QD2013.HistoryMementos;
using RaldaZa.QD2013.Model;
using RaldaZa.QD2013.Model.项目;
using System;
using System.Collections.Generic;
using System.Windows.Forms;

namespace 工作内容.Actions.Derived_Actions
{
    [Cmd("工作内容.内容显示设置")]
    public class 内容显示设置 : GznrViewAction
    {
        public 内容显示设置(GzNrLstForm view)
            : base(view)
        {
        }

        public override IHistoryMemento PerformAction(IDocumentWorkspace workspace)
        {
            var xmListType = XmListType.None;
            // Sets the captured xmListType from the active view name; any other name leaves it as
            // None, and InitData then receives None.
            Action<XmListType> ses = (type) =>
            {
                if (workspace.ActiveExpansionViewName == "database_findlists")
                {
                    xmListType = XmListType.Fbfx;

                }
                else if (workspace.ActiveExpansionViewName == "databasecs_findlists")
                {
                    xmListType = XmListType.Cs;

                }
            };
            ses(xmListType);


            var c = new 工作特征和工作内容.WorkContentDisplaySettings2();
            c.Workspace = workspace;
            // The finally block disposes the dialog whether it is confirmed, cancelled or throws.
            try
            {
                c.InitData(workspace, xmListType);
                if (c.ShowDialog() == DialogResult.OK)
                {
                    bool checkTz = c._checkNr;
                    List<XmItem> current = null;
                    current = c.GetCurentItem();
                    var ret = ShowOrHideTz(current, checkTz);
                    workspace.ActiveExpansionView.RefreshView(true);
                    return ret;
                }
            }
            finally
            {
                if (c != null)
                {
                    c.Dispose();
                }
            }
            // Reached on cancel, so no history entry is recorded.
            return null;
        }


        /// <summary>
        /// Hiding takes a memento only for entries that are currently shown, so count counts real
        /// changes: three entries with two shown give two mementos. Showing takes one for every
        /// entry, even one already shown. Items whose XmTz is null are skipped, and each memento is
        /// taken before Shown is set.
        /// </summary>
        public HistoryMemento ShowOrHideTz(List<XmItem> xmList, bool checkTz)
        {
            List<IMemento> list = new List<IMemento>();
            int count = 0;
            foreach (var item in xmList)
            {
                if (item.XmTz != null)
                {
                    if (checkTz == false)
                    {
                        foreach (GzNrItem a in item.GZNRS.GzNrItems)
                        {
                            if (a.Shown == true)
                            {
                                IMemento memento = a.GenerateMemento(MementoKind.ChangedPropValue);
                                list.Add(memento);
                                count++;
                                a.Shown = false;
                            }
                        }
                        continue;
                    }
                    foreach (GzNrItem a in item.GZNRS.GzNrItems)
                    {
                        IMemento memento = a.GenerateMemento(MementoKind.ChangedPropValue);
                        list.Add(memento);
                        count++;
                        a.Shown = true;
                    }
                }
            }

            View.RefreshView(false);
            if (count > 0)
            {
                return new ElementHistoryMementoGroup("内容显示设置", list);
            }
            return null;
        }
    }
}
