using System.Windows.Forms;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraTreeList.Data;
using RaldaZa.Framework.UIBase;
using RaldaZa.UIControl;

namespace RaldaZa.QD2013.费用编辑.Forms.措施费
{
    // No piece of the window holds its InitializeComponent: the controls its pieces use, plainly laid out.
    // The tree's columns read the template XML's attributes named by their tags (CommonGetNodeValue);
    // the check column's attribute is the selection mark the select-all closure (dan) writes.
    partial class ImportTemPlateFrm
    {
        private void InitializeComponent()
        {
            components = new System.ComponentModel.Container();
            panelFile = new Panel { Dock = DockStyle.Top, Height = 32 };
            lblFile = new Label { Text = "文件", AutoSize = true, Left = 8, Top = 8 };
            txtFile = new TextBox { ReadOnly = true, Left = 60, Top = 4, Width = 420, Anchor = AnchorStyles.Left | AnchorStyles.Top | AnchorStyles.Right };
            btnOpenFile = new Button { Text = "打开...", Top = 3, Left = 490, Anchor = AnchorStyles.Top | AnchorStyles.Right };
            panelFile.Controls.AddRange(new Control[] { lblFile, txtFile, btnOpenFile });

            treeViewOpenTemplates = new TreeView { Dock = DockStyle.Fill, HideSelection = false };
            toolStrip1 = new ToolStrip { Dock = DockStyle.Top };
            toolStripCheckBox1 = new ToolStripCheckBox();
            toolStripCheckBox1.AsControl.Text = "全选";
            toolStrip1.Items.Add(toolStripCheckBox1);
            treeListEquipment = new cxTreeList { Dock = DockStyle.Fill };
            repositoryItemCheckEdit1 = new RepositoryItemCheckEdit();
            treeListEquipment.RepositoryItems.Add(repositoryItemCheckEdit1);
            treeListColumn1 = treeListEquipment.Columns.Add();
            treeListColumn1.Caption = "选择";
            treeListColumn1.Tag = HwHp17KdMbb9H16exS3.H3gSDMKsHDQ8wrt746O.YOOnZ6LLN90(239734);
            treeListColumn1.UnboundType = UnboundColumnType.Boolean;
            treeListColumn1.ColumnEdit = repositoryItemCheckEdit1;
            treeListColumn1.Visible = true;
            treeListColumn2 = treeListEquipment.Columns.Add();
            treeListColumn2.Caption = "名称";
            treeListColumn2.Tag = "NAME";
            treeListColumn2.Visible = true;
            panelTree = new Panel { Dock = DockStyle.Fill };
            panelTree.Controls.Add(treeListEquipment);
            panelTree.Controls.Add(toolStrip1);

            splitContainer = new SplitContainer { Dock = DockStyle.Fill };
            splitContainer.Panel1.Controls.Add(treeViewOpenTemplates);
            splitContainer.Panel2.Controls.Add(panelTree);
            panelMain = new Panel { Dock = DockStyle.Fill };
            panelMain.Controls.Add(splitContainer);

            panelButtons = new Panel { Dock = DockStyle.Bottom, Height = 36 };
            chkMerge = new CheckBox { Text = "合并到现有费用", AutoSize = true, Left = 8, Top = 9 };
            btnSure = new Button { Text = "确定", Top = 6, Left = 420, Anchor = AnchorStyles.Top | AnchorStyles.Right };
            btnCancel = new Button { Text = "取消", Top = 6, Left = 500, Anchor = AnchorStyles.Top | AnchorStyles.Right };
            panelButtons.Controls.AddRange(new Control[] { chkMerge, btnSure, btnCancel });

            btnOpenFile.Click += btnOpenFile_Click;
            treeViewOpenTemplates.AfterSelect += treeViewOpenTemplates_AfterSelect;
            btnSure.Click += btnSure_Click;
            btnCancel.Click += btnCancel_Click;

            Controls.Add(panelMain);
            Controls.Add(panelFile);
            Controls.Add(panelButtons);
            ClientSize = new System.Drawing.Size(600, 420);
            StartPosition = FormStartPosition.CenterParent;
            Text = "导入措施费模板";
            Name = "ImportTemPlateFrm";
        }
    }
}
