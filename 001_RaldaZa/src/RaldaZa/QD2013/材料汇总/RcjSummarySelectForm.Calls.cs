using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Windows.Forms;
using DevExpress.XtraTreeList.Nodes;
using RaldaZa.QD2013.Model.工具类.ClHz;
using RaldaZa.UIControl;

namespace RaldaZa.QD2013.材料汇总
{
    // The scrambled names of the RcjSummarySelectForm pieces, named by what their call sites and
    // the plain members beside them show, the handlers that its InitializeComponent (RcjSummarySelectForm.Designer.cs) wires
    // under other names, and the plainly named members that no file declares.
    partial class RcjSummarySelectForm
    {
        // The list is repainted after the marks change (picked: RefreshDataSource).
        static void RefreshTreeData(cxTreeList tree) => tree.RefreshDataSource();
        // The list's nodes are cleared before it is filled again (picked: Nodes, Clear).
        static TreeListNodes GetListNodes(cxTreeList tree) => tree.Nodes;
        static void ClearListNodes(TreeListNodes nodes) => nodes.Clear();

        // The handlers InitializeComponent wires: the all box, the five mark buttons (their text is the
        // mark SetCheckedState tests), the check editor, OK and the two close buttons.
        private void sumLineCheckBox_CheckedChanged(object sender, EventArgs e) => AllCheckBox_CheckedChanged(sender, e);
        private void button1_Click(object sender, EventArgs e) => SetCheckedState(((Control)sender).Text);
        private void importButton_Click(object sender, EventArgs e) => SetCheckedState(((Control)sender).Text);
        private void editableButton_Click(object sender, EventArgs e) => SetCheckedState(((Control)sender).Text);
        private void readExcelButton_Click(object sender, EventArgs e) => SetCheckedState(((Control)sender).Text);
        private void button5_Click(object sender, EventArgs e) => SetCheckedState(((Control)sender).Text);
        private void exportButton_Click(object sender, EventArgs e) => OkButtonClick(sender, e);
        private void button7_Click(object sender, EventArgs e) => CancelButtonClick(sender, e);
        private void closeButton_Click(object sender, EventArgs e) => CancelButtonClick(sender, e);

        /// <summary>勾选列：选中或取消当前行的材料</summary>
        private void checkEdit_CheckedChanged(object sender, EventArgs e)
        {
            var item = gllist.FocusedNode?.DataAs<ClHzItem>();
            var edit = sender as CheckBox;
            if (item != null && edit != null)
                item.Selected = edit.Checked;
        }

        // The filter menu's marks go through SetCheckedState as the buttons' do (picked).
        private void ApplyFilter(string type) => SetCheckedState(type);

        /// <summary>按类别勾选框与过滤文字重列材料</summary>
        private void RefreshData()
        {
            SetBand();
            gllist.Nodes.Clear();
            BandList.Where(FindMaterialNode).ToList().ForEach(AddSelectMaterial);
            gllist.RefreshDataSource();
        }

        // The listed rows go back into the list one by one (AddSelectMaterial of RcjSummarySelectForm.SelectMaterial.cs).
        private void RestoreBandItem(ClHzItem item) => AddSelectMaterial(item);
        private void ShowBandItem(ClHzItem item) => AddSelectMaterial(item);
        private void ShowMatchedBandItem(ClHzItem item) => AddSelectMaterial(item);
        private void ShowOtherBandItem(ClHzItem item) => AddSelectMaterial(item);
        private bool IsMatchedBandItem(ClHzItem item) => FindMaterialNode(item);
        private bool IsOtherBandItem(ClHzItem item) => !FindMaterialNode(item);

        private bool IsSelectedItem(ClHzItem item) => item.Selected;

        private static void FillBigItemRow(cxTreeList tree, TreeListNode parent, ClHzItem item) => tree.AppendObject(parent, item);
    }
}
