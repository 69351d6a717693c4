/*
 * Runs the super-height vertical transport conversion for the focused tree node. The node's tag
 * must be an XmItem or an Fxgc, and the template name is read from the Info.Ration of its nearest
 * Dwgc ancestor. If that name matches, a 超高换算 action is handed to the workspace runner and the
 * view is refreshed. Every path returns null, so this method produces no history memento.
 */
using System;
using System.Linq;
using RaldaZa.QD2013.Model;
using RaldaZa.QD2013.HsUI.Actions;
using RaldaZa.QD2013.BillQuantity;
using RaldaZa.QD2013.QDCommon;
using RaldaZa.QD2013.工程量.Actions;
using RaldaZa.UIControl;
using DevExpress.XtraTreeList.Nodes;
using DevExpress.XtraTreeList;
namespace RaldaZa.QD2013.工程量.Actions四级.Derived_Actions
{
    [Cmd("工程量.超高垂直运输")]
    public class 超高垂直运输 : NewFbfxViewAction
    {
        public 超高垂直运输(BillQuantityForm billQuantityForm)
            : base(billQuantityForm)
        {
        }

        public override IHistoryMemento PerformAction(IDocumentWorkspace workspace)
        {
            #region 验证
            cxTreeListPlus treeList = OperatingTreeList;
            if (treeList == null)
                return null;
            TreeListNode node = treeList.FocusedNode as TreeListNode;
            if (node == null)
                return null;
            XmItem currentXm = node.Tag as XmItem;
            Fxgc fxgc = node.Tag as Fxgc;
            // Any other node tag ends the command.
            if (currentXm == null && fxgc == null)
                return null;
            string templateName = "";
            if (currentXm != null)
            {
                // For an XmItem, the template is read only when IsQdx or IsDex holds and the view
                // lists Fbfx, or whenever IsYunNanSheng is true. Otherwise templateName stays
                // empty, no name test below matches, and null is returned.
                if (((currentXm.IsQdx() || currentXm.IsDex()) && View.XmListType == XmListType.Fbfx) || AppSetting.IsYunNanSheng())
                {
                    // A read-only document is left untouched.
                    if (Workspace != null && Workspace.Document != null && ((Document)Workspace.Document).IsReadOnly)
                        return null;
                    Dwgc dwgc = currentXm.ReversalParent<Dwgc>(false);
                    if (dwgc == null)
                        return null;
                    templateName = dwgc.Info.Ration;
                    if (string.IsNullOrEmpty(templateName))
                        return null;
                }
            }
            else
            {
                if (Workspace != null && Workspace.Document != null && ((Document)Workspace.Document).IsReadOnly)
                    return null;
                Dwgc dwgc = fxgc.ReversalParent<Dwgc>(false);
                if (dwgc == null)
                    return null;
                templateName = dwgc.Info.Ration;
                if (string.IsNullOrEmpty(templateName))
                    return null;
            }
            DocumentWorkspaceAction action = null;
            // This is created before the action runs so that HasChanged can later report whether
            // XmList grew or shrank.
            ElementListCountChanger xmListCountChanger = new ElementListCountChanger(XmList);
            // A match on any one of the four substrings selects the conversion.
            if (templateName.Contains("超高垂直运输")
                || templateName.Contains("CHCZYS")
                || templateName.Contains(HwHp17KdMbb9H16exS3.H3gSDMKsHDQ8wrt746O.YOOnZ6LLN90(172156))
                || templateName.Contains(HwHp17KdMbb9H16exS3.H3gSDMKsHDQ8wrt746O.YOOnZ6LLN90(172004)))
            {
                if (AppSetting.CurProvince == ("安" + "徽"))
                    return null;
                // A "CHCZYS" template is skipped for one further province value.
                if (templateName.Contains("CHCZYS") && AppSetting.CurProvince == HwHp17KdMbb9H16exS3.H3gSDMKsHDQ8wrt746O.YOOnZ6LLN90(173108))
                    return null;
                action = new 超高换算();
            }
            if (action == null)
                return null;
            #endregion

            #region 执行
            // On failure the view is not refreshed.
            if (Workspace.Runer.PerformAction(action) == false)
                return null;
            View.RefreshView(xmListCountChanger.HasChanged());
            return null;
            #endregion
        }
    }
}
