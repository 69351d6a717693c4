/*
 * Adds a new, empty GzNrItem to both the tree list and the list returned by GetSelectObj, keeping
 * the two in the same order. It is placed before the selected row, or appended when nothing is
 * selected, and the addition is then passed to workspace.Runer. Two guards end the action with a
 * message: the Sys.AvailableZjFun setting, and a frozen document whose QdItem is IsQdx.
 */
using RaldaZa.Framework.Common;
using RaldaZa.QD2013.Model;
using RaldaZa.QD2013.Model.项目;
using RaldaZa.QD2013.QDCommon;
using RaldaZa.UIControl;
using DevExpress.XtraTreeList.Nodes;
using 工作内容;
using 工作内容.Actions;

namespace RaldaZa.QD2013.工作内容.Actions.Derived_Actions
{
    [Cmd("工作内容.插入")]
    public class InsertAction : GznrViewAction
    {
        public InsertAction(GzNrLstForm workFeaturesFrm) : base(workFeaturesFrm)
        {
        }

        public override IHistoryMemento PerformAction(IDocumentWorkspace workspace)
        {
            if (AppSetting.ConfigRw.ValueAs<bool>("Sys.AvailableZjFun"))
            {
                SysUtils.ShowCxMsg("请在非报价模式下使用此操作", "提示");
                return null;
            }
            if (workspace.Document.FrozenZbQd && View.QdItem.IsQdx())
            {
                SysUtils.ShowCxMsg("请把报价模式切换到报价模式操作", "提示");
                return null;
            }
            CheckTreeList();
            // The finally block always pairs this with EndUnboundLoad, so an exception cannot
            // leave the tree in load mode.
            OperatingTreeList.BeginUnboundLoad();
            TreeListNode node = null;
            GzNrItem obj;
            try
            {
                GcKeyValueList<GzNrItem> lst;
                TreeListNode selNode;
                GzNrItem selObj;
                // If this returns false, nothing is inserted and node stays null.
                if (GetSelectObj(out selNode, out lst, out selObj))
                {
                    obj = new GzNrItem();
                    if (selNode != null)
                    {
                        node = (TreeListNode) OperatingTreeList.InsertObject(
                            selNode, obj, InsertNodePosition.inpBefore);
                        // Inserting at selObj's IndexInList puts obj ahead of selObj in lst, just
                        // as its node sits before selNode.
                        lst.Insert(selObj.IndexInList(), obj);
                    }
                    else
                    {
                        node = (TreeListNode) OperatingTreeList.AppendObject(null, obj);
                        lst.Add(obj);
                    }
                    workspace.Runer.PerformElementAdd(obj);
                }
            }
            finally
            {
                OperatingTreeList.EndUnboundLoad();
                // Focus moves to the new node, or to null when nothing was inserted.
                FocuseThisNode(node);
                FocuseThisList();
            }
            return null;
        }
    }
}
