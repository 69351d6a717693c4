/*
 * Replaces every work-content item of the current view with the items read from the clipboard, as
 * one undoable step. PerformAction clears the tree and the list and records a delete memento for
 * each old item. It then adds each clipboard item with an add memento and a new tree node. The
 * mementos are returned as one history group.
 */
using RaldaZa.Framework.Common;
using RaldaZa.Framework.Core;
using RaldaZa.QD2013.HistoryMementos;
using RaldaZa.QD2013.Model;
using RaldaZa.QD2013.Model.项目;
using RaldaZa.QD2013.QDCommon;
using RaldaZa.UIControl;
using DevExpress.XtraTreeList.Nodes;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using 工作内容;
using 工作内容.Actions;

namespace RaldaZa.QD2013.工作内容.Actions.Derived_Actions
{
    [Cmd("工作内容.覆盖粘贴")]
    public class 覆盖黏贴 : GznrViewAction
    {
        public 覆盖黏贴(GzNrLstForm workFeaturesFrm)
            : base(workFeaturesFrm)
        {
        }

        public override IHistoryMemento PerformAction(IDocumentWorkspace workspace)
        {
            if (!AppSetting.ConfigRw.ValueAs<bool>("允许文件模式下使用粘贴功能", true))
            {
                SysUtils.ShowCxMsg("请修改您的系统配置文件【允许文件模式下使用粘贴功能】", "提示");
                return null;
            }
            // Both conditions must hold to stop here; nothing changes, and null records no history
            // entry.
            if (workspace.Document.FrozenZbQd && View.QdItem.IsQdx())
            {
                SysUtils.ShowCxMsg("谨慎操作，操作完之后，需要你手动保存文件。", "提示");
                return null;
            }
            CheckTreeList();
            var mementos = new List<IMemento>();
            // EndUnboundLoad in the finally block ends this batch load even if clearing or pasting
            // throws.
            OperatingTreeList.BeginUnboundLoad();
            TreeListNode selectedNode = null;

            try
            {
                var gzNrItems = View.GzNrItems;
                if (gzNrItems != null)
                {
                    // Delete mementos are taken before the list is cleared; with three items they
                    // are recorded for indices 2, 1, 0.
                    for (var i = gzNrItems.Count - 1; i >= 0; i--)
                    {
                        var gzNrItem = gzNrItems[i];
                        mementos.Add(gzNrItem.GenerateMemento(MementoKind.Delete));
                    }
                    TreeListToolV3.ClearNodeTags(OperatingTreeList);
                    OperatingTreeList.ClearNodes();
                    gzNrItems.Clear();
                    var items = ClipboardUtils.ReadFromClipboardAs<GzNrItem>();
                    // With an empty clipboard the old items stay removed, and only their delete
                    // mementos are returned.
                    if (items != null && items.Any())
                    {
                        foreach (var gzNrItem in items)
                        {
                            gzNrItems.Add(gzNrItem);
                            gzNrItem.AfterPaste();
                            mementos.Add(gzNrItem.GenerateMemento(MementoKind.Add));
                            // selectedNode ends as the last pasted item's node, which is focused
                            // afterward; it stays null if nothing was pasted.
                            selectedNode = OperatingTreeList.AppendObject(null, gzNrItem);
                        }
                    }
                }
            }
            finally
            {
                OperatingTreeList.EndUnboundLoad();
                FocuseThisNode(selectedNode);
                FocuseThisList();
            }

            // Example: three old items and two pasted give five mementos in one group.
            if (mementos.Count > 0)
            {
                workspace.RefreshView(true);
                return new ElementHistoryMementoGroup("覆盖粘贴工作内容", mementos);
            }
            return null;
        }
    }
}
