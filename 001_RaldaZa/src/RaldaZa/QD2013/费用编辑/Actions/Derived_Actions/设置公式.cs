/*
 * Edits the calculation formula of the focused fee item in a dialog that is prefilled with its
 * current expression and lists the table's fee items. On OK, both the readable formula and its
 * converted form are stored and the tree is redrawn. Every path returns null, so the edit records
 * no undo entry.
 */
using RaldaZa.Framework.Core;
using RaldaZa.QD2013.Model;
using RaldaZa.QD2013.Properties;
using RaldaZa.QD2013.费用编辑.Forms.Shared;
using RaldaZa.UIControl;
using DevExpress.XtraEditors;
using DevExpress.XtraTreeList.Nodes;
using System.Windows.Forms;
using 费用编辑.Actions;
using 费用编辑.Forms;

namespace RaldaZa.QD2013.费用编辑.Actions.Derived_Actions
{
    [Cmd("费用编辑.设置公式")]
    public class 设置公式 : FeeViewAction<IBaseFeeFormExpansion>
    {
        public 设置公式(IBaseFeeFormExpansion baseFeeForm) : base(baseFeeForm)
        {
        }

        public override IHistoryMemento PerformAction(IDocumentWorkspace workspace)
        {
            CheckView();
            TreeListNode fNode = FyView.OperatingTreeList.FocusedNode as TreeListNode;

            if (fNode == null) return null;
            FyItem cExpItem = fNode.Tag as FyItem;

            if (cExpItem == null) return null;
            // A null expression opens the dialog as an empty string.
            CExpSettingFrm form = new CExpSettingFrm(cExpItem.CExp ?? "");
            try
            { 
                form.LoadTreeListNode(FyView.FyTable.FyItems); //将费用实例加入计算列表
                if (form.ShowDialog() == DialogResult.OK)
                {
                    cExpItem.CExp = form.MathStr_CN;
                    // JSS receives the converted form of the chosen formula, kept alongside the
                    // readable CExp.
                    cExpItem.JSS = form.CnMathStrToEnMathStr();
                    FyView.OperatingTreeList.Refresh();
                }
            }
            finally
            {
                // The finally block disposes of the dialog even if loading or showing it throws.
                form?.Dispose();
            }
            return null;
        }
    }
}
