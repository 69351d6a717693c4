/*
 * Two undoable actions for the work-features view. The first derives a list type from the active
 * expansion view and opens the feature display settings dialog. If the user confirms, it marks the
 * chosen items' feature entries shown or hidden, recording a memento per changed entry. The second
 * inserts clipboard feature entries into the selected feature list and tree, either after the
 * selected entry or at the end. Each action returns a memento group for undo, or null when nothing
 * changed.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using RaldaZa.Framework.Common;
using RaldaZa.QD2013;
using RaldaZa.QD2013.HistoryMementos;
using RaldaZa.QD2013.Model;
using RaldaZa.QD2013.QDCommon;
using RaldaZa.UIControl;

namespace 工作特征和工作内容.Actions.Derived_Actions
{
    [Cmd("工作特征2.显示设置")]
    public class 特征显示设置 : WorkFeaturesViewAction
    {
        public 特征显示设置(WorkFeaturesAndWorkContentsFrm view) : base(view)
        {

        }

        public override IHistoryMemento PerformAction(IDocumentWorkspace workspace)
        {
            // Set by the immediately invoked lambda below: the estimation view maps to Cs, the
            // Fbfx view to Fbfx, and any other view to None; the lambda's argument is not read.
            XmListType xmListType = XmListType.None;
            
                new Action<XmListType>(type =>
                                       {
                                           if (workspace.ActiveExpansionViewName ==
                                               ViewName.ExpansionView.Estimation)
                                           {
                                               xmListType = XmListType.Cs;
                                           }
                                           else if (workspace.ActiveExpansionViewName ==
                                                    ViewName.ExpansionView.Fbfx)
                                           {
                                               xmListType = XmListType.Fbfx;
                                           }
                                           else
                                           {
                                               xmListType = XmListType.None;
                                           }
                                       })(XmListType.None);

            FeatureDisplaySettings fs = new FeatureDisplaySettings();
            fs.Workspace = workspace;

            // The dialog is disposed in the finally block whether the user confirms, cancels or an
            // exception occurs.
            try
            {
                fs.InitData(workspace, xmListType);
                fs.ShowDialog();

                if (fs.DialogResult == System.Windows.Forms.DialogResult.OK)
                {
                    bool checkTz = fs._checkTz;
                    List<XmItem> xmList = fs.GetCurentItem();
                    var tm = ShowOrHideTz(xmList, checkTz);
                    ((IBaseExpansionView)((IBaseDocumentWorkspace)workspace).ActiveExpansionView).RefreshView(true);
                    return tm;
                }
            }
            finally
            {
                fs?.Dispose();
            }

            return null;
        }

        /// <summary>
        /// With checkTz true, every entry of each item is recorded and set shown, even if it was
        /// already shown. With false, only entries currently shown are recorded and hidden. Items
        /// whose XmTz is null are skipped.
        /// </summary>
        public HistoryMemento ShowOrHideTz(List<XmItem> xmList, bool checkTz)
        {
            var mementos = new List<IMemento>();
            int num = 0;
            foreach (XmItem item in xmList)
            {
                if (item.XmTz != null)
                {
                    if (checkTz)
                    {
                        foreach (XmTzItem tzItem in item.XmTz.XmTzItems)
                        {
                            // The memento is generated before Shown is assigned, so it is taken
                            // while the entry still has its earlier value.
                            var memento = tzItem.GenerateMemento(MementoKind.ChangedPropValue);
                            mementos.Add(memento);
                            num++;
                            tzItem.Shown = true;
                        }
                    }
                    else
                    {
                        foreach (XmTzItem tzItem in item.XmTz.XmTzItems)
                        {
                            if (tzItem.Shown)
                            {
                                var memento = tzItem.GenerateMemento(MementoKind.ChangedPropValue);
                                mementos.Add(memento);
                                num++;
                                tzItem.Shown = false;
                            }
                        }
                    }
                }
            }
            View.RefreshView(false);
            // num counts the recorded entries; when it is zero, null is returned and no undo step
            // is created.
            if (num > 0)
            {
                return new ElementHistoryMementoGroup("设置工作特征，影响行:", mementos);
            }
            return null;
        }
    }

    [Cmd("工作特征2.粘贴")]
    public class PasteAction : WorkFeaturesViewAction
    {
        public PasteAction(WorkFeaturesAndWorkContentsFrm workFeaturesFrm) : base(workFeaturesFrm)
        {
        }

        #region IAction Members

        public override IHistoryMemento PerformAction(IDocumentWorkspace workspace)
        {
            List<IMemento> mementos;
            // Pasting is refused while the "pastemergecode" setting is on, with a message and no
            // change.
            if (AppSetting.ConfigRw.ValueAs<bool>("pastemergecode"))
            {
                SysUtils.ShowCxMsg("已开启相同编码覆盖，此功能暂不可用。如需使用请关闭相同编码覆盖功能", "粘贴");
                return null;
            }
            // A frozen document blocks pasting only when the current bill item passes IsQdx.
            if (workspace.Document.FrozenZbQd && View.QdItem.IsQdx())
            {
                SysUtils.ShowCxMsg("清单已冻结，不能粘贴工作特征", "粘贴");
                return null;
            }
            CheckTzTreeList();
            mementos = new List<IMemento>();
            // Tree updates are batched between BeginUnboundLoad and EndUnboundLoad; the finally
            // block always ends the batch, even if an insert throws.
            OperatingTzTreeList.BeginUnboundLoad();
            DevExpress.XtraTreeList.Nodes.TreeListNode selectnode = null;
            try
            {
                RaldaZa.QD2013.Model.GcKeyValueList<XmTzItem> list;
                DevExpress.XtraTreeList.Nodes.TreeListNode localselectnode;
                XmTzItem localselectTzItem;
                if (GetSelectTzObj(out localselectnode, out list, out localselectTzItem))
                {
                    var clip = ClipboardUtils.ReadFromClipboardAs<XmTzItem>();
                    if (clip != null && clip.Any())
                    {
                        if (localselectnode != null)
                        {
                            // Clipboard entries are inserted in reverse, each one directly after
                            // the selected entry, so the final order matches the clipboard. For
                            // clipboard A, B, C: C goes in first, then B before it, then A, giving
                            // selected, A, B, C in both the list and the tree.
                            for (int num = clip.Count() - 1; num >= 0; num--)
                            {
                                XmTzItem current = clip.ElementAt(num);
                                list.Insert(localselectTzItem.IndexInList() + 1, current);
                                current.AfterPaste();
                                mementos.Add(current.GenerateMemento(MementoKind.Add));
                                // After the loop, selectnode holds the last inserted node, which
                                // is the first clipboard entry.
                                selectnode = OperatingTzTreeList.InsertObject(localselectnode, current, InsertNodePosition.inpAfter);
                            }
                        }
                        else
                        {
                            // With no selected node, entries are appended in clipboard order, and
                            // selectnode ends on the last one.
                            foreach (XmTzItem current in clip)
                            {
                                list.Add(current);
                                current.AfterPaste();
                                mementos.Add(current.GenerateMemento(MementoKind.Add));
                                selectnode = OperatingTzTreeList.AppendObject(null, current);
                            }
                        }
                    }
                }
            }
            finally
            {
                OperatingTzTreeList.EndUnboundLoad();
                // selectnode stays null when nothing was pasted.
                FocuseTzNode(selectnode);
                FocuseTzList();
            }
            // The workspace is refreshed and an undo group returned only when at least one entry
            // was pasted.
            if (mementos.Count > 0)
            {
                workspace.RefreshView(true);
                return new ElementHistoryMementoGroup("粘贴", mementos);
            }
            return null;
        }

        #endregion
    }
}
