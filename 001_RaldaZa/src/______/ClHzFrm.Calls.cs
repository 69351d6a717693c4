using System;
using System.Collections.Generic;
using System.Windows.Forms;
using RaldaZa.QD2013.QDCommon.Web;
using RaldaZa.QD2013.材料汇总;

namespace 材料汇总扩展
{
    // The scrambled names of the ClHzFrm pieces, named by what their call sites and the plain
    // members beside them show, the handlers its designer piece wires under other names, and the
    // plainly named members that no file declares.
    partial class ClHzFrm
    {
        // The search button Return presses and the search box it reads.
        Button IeKnrvhCm5g => btnFilter;
        TextBox UHInrf2YWHf => txtSel;
        // The materials of a class filtered by text: the request of JosnStr (picked: same arguments and result).
        string kwGnrdHyHmd(string token, string id, string filter) => JosnStr(token, id, filter);
        // RefreshData(filter) runs the query with that text (picked: queryclick).
        void yJwnr0YJBmd(string filter) => queryclick(filter ?? "");

        private void tvMain_AfterSelect(object sender, TreeViewEventArgs e) => treeView_AfterSelect(sender, e);
        private void txtSel_KeyDown(object sender, KeyEventArgs e) => frmXXJML_KeyDown(sender, e);
        private void btnFilter_Click(object sender, EventArgs e) => btn_query_Click(sender, e);
        private void btnRefresh_Click(object sender, EventArgs e) => ReFrRefreshTreeList();

        /// <summary>清除筛选文字，回到所选目录的材料</summary>
        private void btnClose_Click(object sender, EventArgs e)
        {
            txtSel.Text = "";
            queryclick("");
        }

        /// <summary>换了信息价类别：重取所选目录的材料</summary>
        private void cboFilter_SelectedIndexChanged(object sender, EventArgs e) => addNode(tvMain.SelectedNode);

        /// <summary>材料汇总的扩展页不对应费用表</summary>
        public string GetFyTableType() => string.Empty;

        private List<XQ_XXJ> GetCloudData() => m_ListCBType;
        private void SetCloudData(List<XQ_XXJ> types) => m_ListCBType = types;

        /// <summary>所在的材料汇总页（本页在其扩展页中）</summary>
        private MaterialSummaryYgForm ParentView
        {
            get
            {
                for (Control c = Parent; c != null; c = c.Parent)
                    if (c is MaterialSummaryYgForm view)
                        return view;
                return null;
            }
        }

        /// <summary>材料类别树：各目录一节点（Tag 为其编码），子目录在其下</summary>
        private void FillTypeTree(List<XQ_XXJ_ML> types)
        {
            tvMaterType.Nodes.Clear();
            if (types == null)
                return;
            foreach (XQ_XXJ_ML ml in types)
            {
                TreeNode node = tvMaterType.Nodes.Add(ml.mc);
                node.Tag = ml.id;
                AddXXJ(node, ml.children);
            }
        }

        private void SelectTypeNode(TreeNode node)
        {
            tvMaterType.SelectedNode = node;
        }

        /// <summary>
        /// 电缆价格的类别框与类别树：构造函数所用而设计器部分（另一版本）不建的控件，放在左侧目录之上
        /// </summary>
        private void InitializeTypeControls()
        {
            cbMaterType = new ComboBox { Dock = DockStyle.Top, DropDownStyle = ComboBoxStyle.DropDownList };
            tvMaterType = new TreeView { Dock = DockStyle.Top, Height = 120, HideSelection = false };
            cbMaterType.SelectedIndexChanged += cbMaterType_SelectedIndexChanged;
            pnlTree.Controls.Add(tvMaterType);
            pnlTree.Controls.Add(cbMaterType);
        }
    }

    /// <summary>电缆价格表的列字段（缺失的常量类：各常量以其名为值）</summary>
    internal static class RepeartMaterialTNWCol
    {
        public const string explain = "explain";
        public const string matName = "matName";
        public const string number = "number";
        public const string spec = "spec";
        public const string parameter = "parameter";
        public const string network = "network";
        public const string core = "core";
        public const string bronze = "bronze";
        public const string material = "material";
        public const string spare = "spare";
        public const string quantity = "quantity";
        public const string brand = "brand";
        public const string area = "area";
    }
}
