/*
 * Runs the 工日换算 action for a Dwgc or GcCatalog found from the focused tree node, then refreshes
 * the view. PerformAction finds the target catalog from the node's tag and passes it to
 * SetRateCalcVisibility. That method checks its guards, runs the action through the workspace
 * runner, and uses an ElementListCountChanger taken beforehand to tell the view whether XmList
 * changed size. The command returns null, so it adds no history memento of its own.
 */
using System.Windows.Forms;
using RaldaZa.Framework.Core;
using RaldaZa.QD2013.Model;
using RaldaZa.QD2013.HsUI.Actions;
using RaldaZa.QD2013.HistoryMementos;
using RaldaZa.QD2013.BillQuantity;
using RaldaZa.QD2013.QDCommon;
using RaldaZa.QD2013.工程量.Actions;
using RaldaZa.UIControl;
using DevExpress.XtraTreeList;
using DevExpress.XtraTreeList.Nodes;

namespace RaldaZa.QD2013.工程量.Actions四级.Derived_Actions
{
    [Cmd("工程量.记取安装费用")]
    public class 记取安装费用 : NewFbfxViewAction
    {

        public 记取安装费用(BillQuantityForm billQuantityForm)
            : base(billQuantityForm)
        {

        }

        /// <summary>
        /// Returns without acting when the document is read-only, gc is null or its TempleteInfo
        /// has an empty Ration; when flag is false no action is created, so the call also ends
        /// early.
        /// </summary>
        private void SetRateCalcVisibility(GcCatalog gc, bool flag = true)
        {
            if (Workspace != null && Workspace.Document != null && ((Document)Workspace.Document).IsReadOnly)
            {
                return;
            }
            if (gc == null)
            {
                return;
            }
            if (string.IsNullOrEmpty((string)((TempleteInfo)gc.Info).Ration))
            {
                return;
            }

            DocumentWorkspaceAction action = null;
            // Created before the action runs so HasChanged can compare XmList's count afterwards,
            // e.g. 5 entries before and 6 after makes RefreshView receive true.
            ElementListCountChanger changer = new ElementListCountChanger(XmList);
            if (flag)
            {
                action = new 工日换算();
            }
            if (action == null)
            {
                return;
            }
            // If the runner reports failure, the view is not refreshed.
            if (!Workspace.Runer.PerformAction(action))
            {
                return;
            }
            View.RefreshView(changer.HasChanged());
        }

        public override IHistoryMemento PerformAction(IDocumentWorkspace workspace)
        {
            cxTreeListPlus tree = OperatingTreeList;
            if (tree == null)
            {
                return null;
            }
            TreeListNode focusedNode = tree.FocusedNode as TreeListNode;
            if (focusedNode == null)
            {
                return null;
            }
            GcCatalog gcFocused = focusedNode.Tag as GcCatalog;
            XmItem xmFocused = focusedNode.Tag as XmItem;
            // An XmItem only triggers the action when it is a Qdx or Dex item or the Yunnan
            // setting is on, otherwise nothing happens; its flag is true only when XmHzType is
            // None.
            if (xmFocused != null)
            {
                if (xmFocused.IsQdx() || xmFocused.IsDex() || AppSetting.IsYunNanSheng())
                {
                    SetRateCalcVisibility(xmFocused.ReversalParent<Dwgc>(false), xmFocused.XmHzType == XmHzType.None);
                }
            }
            else if (gcFocused != null)
            {
                SetRateCalcVisibility(gcFocused, true);
            }
            else
            {
                // When the tag is neither type, the Dwgc ancestor of the workspace's active
                // catalog is used.
                SetRateCalcVisibility(((QObject)workspace.ActiveCatalog).ReversalParent<Dwgc>(true), true);
            }
            return null;
        }
    }
}
