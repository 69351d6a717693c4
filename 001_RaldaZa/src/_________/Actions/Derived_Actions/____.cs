/*
 * Replaces every work-feature item of the current view with the items read from the clipboard. It
 * records a Delete memento for each old item and an Add memento for each pasted one. It rebuilds
 * the tree list between BeginUnboundLoad and EndUnboundLoad and returns all mementos as one
 * history group named 覆盖粘贴.
 */
using System.Collections.Generic;
using System.Linq;
using RaldaZa.Framework.Common;
using RaldaZa.Framework.Core;
using RaldaZa.UIControl;
using DevExpress.XtraTreeList;
using DevExpress.XtraTreeList.Nodes;
using RaldaZa.QD2013;
using RaldaZa.QD2013.HistoryMementos;
using RaldaZa.QD2013.Model;
using RaldaZa.QD2013.QDCommon;

namespace 工作特征和工作内容.Actions.Derived_Actions
{
    [Cmd("工作特征2.覆盖粘贴")]
    public class 覆盖黏贴 : WorkFeaturesViewAction
    {
        public 覆盖黏贴(WorkFeaturesAndWorkContentsFrm workFeaturesFrm)
            : base(workFeaturesFrm)
        {
        }

        public override IHistoryMemento PerformAction(IDocumentWorkspace workspace)
        {
            if (((ConfigRw)AppSetting.ConfigRw).ValueAs<bool>("em060h"))
            {
                SysUtils.ShowCxMsg("em06fo", "em08wx");
                return null;
            }
            if (workspace.Document.FrozenZbQd && View.QdItem.IsQdx())
            {
                SysUtils.ShowCxMsg("em06g3", "em08wx");
                return null;
            }
            CheckTzTreeList();

            List<IMemento> mems = new List<IMemento>();
            OperatingTzTreeList.BeginUnboundLoad();
            TreeListNode node = null;
            try
            {
                GList<XmTzItem> tzitems = View.XmTzItems;
                if (tzitems != null)
                {
                    // Delete mementos are generated before anything is cleared, walking from the
                    // last item to the first.
                    for (int i = (tzitems.Count - 1); i >= 0; i--)
                    {
                        mems.Add(tzitems[i].GenerateMemento(MementoKind.Delete, new string[0]));
                    }
                    #region Clear
                    // Node tags are cleared before the nodes and the model list are emptied.
                    TreeListToolV3.ClearNodeTags(OperatingTzTreeList);
                    OperatingTzTreeList.ClearNodes();
                    tzitems.Clear();
                    #endregion

                    IEnumerable<XmTzItem> item = ClipboardUtils.ReadFromClipboardAs<XmTzItem>();
                    // An empty or null clipboard still leaves the old items removed, so the group
                    // then holds only Delete mementos.
                    if (item != null && item.Any())
                    {
                        foreach (XmTzItem tzitem in item)
                        {
                            tzitems.Add(tzitem);
                            tzitem.AfterPaste();
                            mems.Add(tzitem.GenerateMemento(MementoKind.Add, new string[0]));
                            // Each item is appended at root level, and node keeps the last one
                            // appended.
                            node = OperatingTzTreeList.AppendObject(null, tzitem);
                        }
                    }
                }
            }
            finally
            {
                // Because this runs in finally, the tree leaves unbound-load mode even if reading
                // the clipboard throws; focus goes to the last pasted node, or null when nothing
                // was pasted.
                OperatingTzTreeList.EndUnboundLoad();
                FocuseTzNode(node);
                FocuseTzList();
            }

            // With 3 old items and 2 pasted items, the group holds 5 mementos; with no old items
            // and nothing pasted, or a null item list, it returns null and skips the refresh.
            if (mems.Count > 0)
            {
                workspace.RefreshView(true);
                return new ElementHistoryMementoGroup("覆盖粘贴", mems);
            }
            return null;
        }
    }
}
