/*
 * Opens a display-settings dialog for work contents and, on OK, changes the Shown flag of the
 * contents of the chosen items, returning one grouped memento for the change. The list type passed
 * to the dialog comes from the active expansion view's name. ShowOrHideTz takes a memento of each
 * content before changing its flag, and builds a group only when at least one memento was
 * collected.
 */
using System;
using System.Collections.Generic;

using RaldaZa.Framework.Common;
using RaldaZa.QD2013;
using RaldaZa.QD2013.Model;
using RaldaZa.QD2013.QDCommon;
using RaldaZa.QD2013.HistoryMementos;
using RaldaZa.QD2013.Model.项目;
namespace 工作特征和工作内容.Actions.Derived_Actions
{
    [Cmd("工作内容2.内容显示设置2")]
    public class 工作内容内容显示设置 : WorkContentsViewAction
    {
        /// <summary>
        /// 依据数据编辑文档对象(FormWjView)构建各种与操作实际内容相关的操作对象
        /// <para> 最终构建的操作对象，由系统生成该操作的图标，可供用户调用 </para>
        /// </summary>
        /// <param name="view"></param>
        public 工作内容内容显示设置(WorkFeaturesAndWorkContentsFrm view)
            : base(view)
        {
        }

        /// <summary>
        /// 执行工作内容显示设置操作
        /// </summary>
        /// <param name="workspace"></param>
        /// <returns></returns>
        public override IHistoryMemento PerformAction(IDocumentWorkspace workspace)
        {
            XmListType xmListType = XmListType.None;

            // The lambda ignores its argument and writes the captured local: "Fbfx" gives Fbfx,
            // "Cs" gives Cs, and any other name leaves None.
            new Action<XmListType>(type =>
            {
                if (workspace.ActiveExpansionViewName == "Fbfx")
                {
                    xmListType = XmListType.Fbfx;
                }
                else if (workspace.ActiveExpansionViewName == "Cs")
                {
                    xmListType = XmListType.Cs;
                }

            })(xmListType);

            WorkContentDisplaySettings2 fm = new WorkContentDisplaySettings2();
            fm.Workspace = workspace;

            // The finally block disposes the form whether the dialog is cancelled, confirmed or
            // throws.
            try
            {
                fm.InitData(workspace, xmListType);
                if (fm.ShowDialog() == System.Windows.Forms.DialogResult.OK)
                {
                    //修改内容显示控制
                    bool checkTz = fm._checkNr;
                    List<XmItem> xmList = fm.GetCurentItem();

                    HistoryMemento memento = ShowOrHideTz(xmList, checkTz);

                    workspace.ActiveExpansionView.RefreshView(true);
                    return memento;
                }
            }
            finally
            {
                if (fm != null)
                {
                    fm.Dispose();
                }
            }
            return null;
        }

        public HistoryMemento ShowOrHideTz(List<XmItem> xmList, bool checkTz)
        {
            List<IMemento> mementos = new List<IMemento>();
            int count = 0;
            foreach (XmItem item in xmList)
            {
                // Items without XmTz are skipped entirely, even if they have contents.
                if (item.XmTz == null)
                {
                    continue;
                }
                // When unchecked, only contents that are currently shown are hidden; e.g. 3
                // contents with 2 shown yield 2 mementos.
                if (!checkTz)
                {
                    // 不选择 “调整工作内容”
                    // 那么只能隐藏当前调整内容
                    foreach (GzNrItem nr in item.GZNRS.GzNrItems)
                    {
                        if (nr.Shown)
                        {
                            //隐藏此组件
                            IMemento memento = nr.GenerateMemento(MementoKind.ChangedPropValue);
                            mementos.Add(memento);
                            count++;
                            nr.Shown = false;
                        }
                    }


                }
                else
                {
                    // 选择了 “调整工作内容”
                    // 那么隐藏或者显示所有
                    foreach (GzNrItem nr in item.GZNRS.GzNrItems)
                    {
                        // When checked, every content is set to shown and gets a memento whether
                        // or not it was already shown, so 3 contents always yield 3.
                        IMemento memento = nr.GenerateMemento(MementoKind.ChangedPropValue);
                        mementos.Add(memento);
                        count++;
                        nr.Shown = true;
                    }
                }

            }

            // This refresh comes before returning; PerformAction then refreshes the active
            // expansion view again.
            View.RefreshView(false);

            // With no memento collected, null is returned and no group is created.
            if (count > 0)
            {
                return new ElementHistoryMementoGroup("显示内容设置", mementos);
            }

            return null;
        }
    }
}
