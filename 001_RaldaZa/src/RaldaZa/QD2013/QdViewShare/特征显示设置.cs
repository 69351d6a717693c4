/*
 * Work-feature display command for 工作特征2.显示设置, plus a helper that shows or hides the feature items
 * of a set of list items as one undoable change.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using RaldaZa.QD2013.Model;
using RaldaZa.QD2013.QDCommon;
using RaldaZa.Framework.Common;

namespace RaldaZa.QD2013.QdViewShare
{
    [Cmd("工作特征2.显示设置")]
    public class 特征显示设置 : WorkFeaturesViewAction
    {
        public 特征显示设置(WorkFeaturesFrm workFeaturesFrm) : base(workFeaturesFrm)
        {
        }

        public override IHistoryMemento PerformAction(IDocumentWorkspace workspace)
        {
            XmListType xmListType = XmListType.None;
            // Maps the active expansion view name to a list type: 清单视图 gives Fbfx, 措施项目 gives Cs,
            // and any other name leaves None.
            Action<XmListType> show = (type) =>
            {
                if (workspace.ActiveExpansionViewName == "清单视图")
                    xmListType = XmListType.Fbfx;
                else if (workspace.ActiveExpansionViewName == "措施项目")
                    xmListType = XmListType.Cs;
            };
            show.Invoke(xmListType);

            return null;
        }


        /// <summary>
        /// Returns a grouped memento only when at least one item changed, and null otherwise. The
        /// view is refreshed in both cases.
        /// </summary>
        public HistoryMemento ShowOrHideTz(System.Collections.Generic.List<XmItem> xmList, bool checkTz)
        {
            List<IMemento> mementos = new List<IMemento>();
            int mc = 0;//实际修改的数量
            foreach (var qdItem in xmList)
            {
                // Items without an XmTz are skipped and add nothing to the count.
                if (qdItem.XmTz != null)
                {
                    if (!checkTz)
                    {
                        foreach (var item in qdItem.XmTz.XmTzItems)
                        {
                            // When hiding, only items currently shown get a memento. With one
                            // shown and one hidden item, mc ends at 1.
                            if (item.Shown == true)
                            {
                                // The memento is taken before Shown changes, while the item still
                                // holds its old value.
                                IMemento m = item.GenerateMemento(MementoKind.ChangedPropValue, new string[0]);
                                mementos.Add(m);
                                mc++;
                                item.Shown = false;
                            }
                        }
                    }
                    else
                    {
                        // When showing, every item gets a memento and is counted, even if it is
                        // already shown. With the same two items, mc ends at 2.
                        foreach (var item in qdItem.XmTz.XmTzItems)
                        {
                            IMemento m = item.GenerateMemento(MementoKind.ChangedPropValue, new string[0]);
                            mementos.Add(m);
                            mc++;
                            item.Shown = true;
                        }
                    }
                }
            }

            View.RefreshView(false);
            if (mc > 0)
                return new RaldaZa.QD2013.HistoryMementos.ElementHistoryMementoGroup("工作特性 - 显示隐藏", mementos);
            return null;
        }

    }
}
