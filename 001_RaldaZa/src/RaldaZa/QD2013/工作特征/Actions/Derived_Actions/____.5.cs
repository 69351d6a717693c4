/*
 * Replaces every work-feature item in the view with the items read from the clipboard and returns
 * an undo group for the change. Two guards come first: the Select_Paste setting, or a frozen
 * document whose QdItem passes IsQdx(), each shows a message and returns null. After that, a
 * Delete memento is recorded for each existing item, and the tree and the list are emptied. Each
 * clipboard item is then added, finished with AfterPaste, recorded as an Add memento and appended
 * as a root node. Finally, the tree load ends, focus moves to the last appended node, and the view
 * refreshes.
 */
using RaldaZa.Framework.Common;
using RaldaZa.Framework.Core;
using RaldaZa.QD2013.HistoryMementos;
using RaldaZa.QD2013.Model;
using RaldaZa.QD2013.QDCommon;
using RaldaZa.QD2013.QdViewShare;
using RaldaZa.UIControl;
using DevExpress.XtraTreeList.Nodes;
using System.Collections.Generic;
using System.Linq;

namespace RaldaZa.QD2013.工作特征.Actions.Derived_Actions
{
    /// <summary>
    /// 覆盖粘贴
    /// </summary>
    [Cmd("工作特征.覆盖粘贴")]
    public class 覆盖黏贴 : WorkFeaturesViewAction
    {
        /// <summary>
        /// 构造函数。
        /// </summary>
        /// <param name="workFeaturesFrm"></param>
        public 覆盖黏贴(WorkFeaturesFrm workFeaturesFrm) : base(workFeaturesFrm) { }

        /// <summary>
        /// 执行粘贴操作。
        /// </summary>
        /// <param name="workspace"></param>
        /// <returns></returns>
        public override IHistoryMemento PerformAction(IDocumentWorkspace workspace)
        {
            if (((ConfigRw)AppSetting.ConfigRw).ValueAs<bool>(AppConfig.Select_Paste))
            {
                SysUtils.ShowCxMsg("当前项不支持粘贴。", "清单计价");
                return null;
            }
            if (workspace.Document.FrozenZbQd && View.QdItem.IsQdx())
            {
                SysUtils.ShowCxMsg("当前清单造价文件已锁定，无法执行粘贴操作。", "清单计价");
                return null;
            }
            // Throws before any item or node is touched if the view has no tree list.
            CheckTreeList();
            var mementos = new List<IMemento>();
            // The matching EndUnboundLoad sits in finally, so the tree leaves batch loading even
            // if the clipboard read or an add throws.
            OperatingTreeList.BeginUnboundLoad();
            // Ends up holding the last node appended; stays null when the list is null or nothing
            // is pasted.
            TreeListNode node = null;
            try
            {
                GcKeyValueList<XmTzItem> gcObj;
                gcObj = View.XmTzItems;
                if (gcObj != null)
                {
                    // Delete mementos are recorded from last to first, for example indexes 2, 1, 0
                    // for three items.
                    for (int i = gcObj.Count - 1; i >= 0; i--)
                    {
                        mementos.Add(gcObj[i].GenerateMemento(MementoKind.Delete));
                    }
                    TreeListToolV3.ClearNodeTags(OperatingTreeList);
                    OperatingTreeList.ClearNodes();
                    gcObj.Clear();
                    var items = ClipboardUtils.ReadFromClipboardAs<XmTzItem>();
                    // With an empty or null clipboard result the old items are still gone, and
                    // their Delete mementos still make a history group below.
                    if (items != null && items.Any())
                    {
                        foreach (var item in items)
                        {
                            // Each item joins the list before AfterPaste runs and before its Add
                            // memento is taken.
                            gcObj.Add(item);
                            item.AfterPaste();
                            mementos.Add(item.GenerateMemento(MementoKind.Add));
                            node = (TreeListNode)OperatingTreeList.AppendObject(null, item);
                        }
                    }
                }
            }
            finally
            {
                OperatingTreeList.EndUnboundLoad();
                this.FocuseThisNode(node);
                this.FocuseThisList();
            }
            // The list is empty here only when XmTzItems was null, or when it held no items and
            // nothing was pasted.
            if (mementos.Count > 0)
            {
                workspace.RefreshView(true);
                return new ElementHistoryMementoGroup("工作特征粘贴", mementos);
            }
            return null;
        }
    }
}
