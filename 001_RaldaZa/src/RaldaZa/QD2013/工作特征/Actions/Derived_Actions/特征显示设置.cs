/*
 * Opens a feature display dialog for the active expansion view and, on OK, shows or hides the
 * feature items of the items the dialog returns. The list type given to the dialog depends on the
 * active view's name. ShowOrHideTz records a property-change memento for each feature item before
 * changing its Shown flag and groups these mementos into the returned history entry.
 */
using System;
using System.Collections.Generic;
using RaldaZa.QD2013;
using RaldaZa.QD2013.HistoryMementos;
using RaldaZa.QD2013.QdViewShare;
using RaldaZa.QD2013.Model;

namespace RaldaZa.QD2013.工作特征.Actions.Derived_Actions
{
    [Cmd("工作特征.显示设置")]
    public class 特征显示设置 : WorkFeaturesViewAction
    {
        public 特征显示设置(WorkFeaturesFrm view)
            : base(view)
        {
        }

        public override IHistoryMemento PerformAction(IDocumentWorkspace workspace)
        {
            XmListType xmListType = XmListType.None;
            // The lambda ignores its argument and sets the captured xmListType from the view name.
            // A name matching neither value leaves it None.
            Action<XmListType> sfi = pListType =>
            {
                string viewName = workspace.ActiveExpansionViewName;
                if (viewName == HwHp17KdMbb9H16exS3.H3gSDMKsHDQ8wrt746O.YOOnZ6LLN90(248006))
                {
                    xmListType = XmListType.Fbfx;
                }
                else if (viewName == HwHp17KdMbb9H16exS3.H3gSDMKsHDQ8wrt746O.YOOnZ6LLN90(340966))
                {
                    xmListType = XmListType.Cs;
                }
            };
            sfi(xmListType);
            using (FeatureDisplaySettings setings = new FeatureDisplaySettings())
            {
                setings.Workspace = workspace;
                setings.InitData(workspace,xmListType);
                // Any result other than OK returns null before any item is changed.
                if (setings.ShowDialog() != System.Windows.Forms.DialogResult.OK) return null;
                var xmListTmp = setings.GetCurentItem();
                bool checkTz = setings._checkTz;
                HistoryMemento his = ShowOrHideTz(xmListTmp, checkTz);
                // ShowOrHideTz refreshes only this action's own view, so the active expansion view
                // is refreshed here as well.
                workspace.ActiveExpansionView.RefreshView(true);
                return his;
            }
        }

        /// <summary>
        /// When checkTz is false, only items that are currently shown get a memento and are hidden.
        /// When it is true, every item gets a memento and is set shown, even if it was already
        /// shown. Items whose XmTz is null are skipped.
        /// </summary>
        public HistoryMemento ShowOrHideTz(List<XmItem> xmList, bool checkTz)
        {
            List<IMemento> memList = new List<IMemento>();
            int count = 0;
            foreach (XmItem xmItem in xmList)
            {
                if (xmItem.XmTz != null)
                {
                    if (!checkTz)
                    {
                        foreach (XmTzItem tzItem in xmItem.XmTz.XmTzItems)
                        {
                            if (tzItem.Shown == true)
                            {
                                // The memento is generated before Shown changes, so it holds the
                                // previous value.
                                IMemento Mem = tzItem.GenerateMemento(MementoKind.ChangedPropValue,
                            new string[0]);
                                memList.Add(Mem);
                                count++;
                                tzItem.Shown = false;
                            }
                        }
                    }
                    else
                    {
                        foreach (XmTzItem tzItem in xmItem.XmTz.XmTzItems)
                        {
                            IMemento Mem = tzItem.GenerateMemento(MementoKind.ChangedPropValue,
                        new string[0]);
                            memList.Add(Mem);
                            count++;
                            tzItem.Shown = true;
                        }
                    }
                }
            }
            View.RefreshView(false);
            // If nothing was recorded, for example when hiding and no item was shown, null is
            // returned instead of an empty group.
            if (count > 0)
            {
                return new ElementHistoryMementoGroup(HwHp17KdMbb9H16exS3.H3gSDMKsHDQ8wrt746O.YOOnZ6LLN90(350892),
                    memList);
            }
            return null;
        }
    }
}
