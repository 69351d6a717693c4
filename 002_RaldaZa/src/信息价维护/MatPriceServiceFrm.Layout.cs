using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.XtraTreeList.Columns;
using RaldaZa.UIControl;

namespace 信息价维护
{
    // The window's layout, written from the controls the built pieces use (MatPriceServiceFrm.cs
    // holds their fields): the area and file boxes and the file commands on the toolbar, the
    // category tree on the left, the price grid on the right; handlers wired to the controls
    // their names and jobs say.
    partial class MatPriceServiceFrm
    {
        private ToolStripLabel ssVer;

        private void InitializeComponent()
        {
            components = new Container();
            panel1 = new Panel { Dock = DockStyle.Top, Height = 28 };
            panel2 = new Panel { Dock = DockStyle.Fill };
            panel3 = new Panel { Dock = DockStyle.Fill };
            panel4 = new Panel { Dock = DockStyle.Fill };
            panel9 = new Panel { Dock = DockStyle.Top, Height = 24 };
            panel10 = new Panel { Dock = DockStyle.Top, Height = 26 };
            splitContainer1 = new SplitContainer { Dock = DockStyle.Fill, SplitterDistance = 220 };
            label20 = new Label { AutoSize = true, Dock = DockStyle.Left };
            label21 = new Label { AutoSize = true, Dock = DockStyle.Left, Text = "路径：" };
            label22 = new Label { AutoSize = true, Dock = DockStyle.Left, Text = "查找：" };
            label23 = new Label { AutoSize = true, Dock = DockStyle.Left, Text = "类别：" };
            label24 = new Label { AutoSize = true, Dock = DockStyle.Left };
            textBox1 = new TextBox { Dock = DockStyle.Fill };
            tvwMat = new TreeView { Dock = DockStyle.Fill, FullRowSelect = true, HideSelection = false };
            cxTreeList1 = new cxTreeList { Name = "cxTreeList1", Dock = DockStyle.Fill };

            treeListColumn1 = Column("BH", "编码");
            treeListColumn2 = Column("MC", "名称");
            treeListColumn3 = Column("GG", "规格型号");
            treeListColumn4 = Column("DW", "单位");
            treeListColumn5 = Column("DJ", "单价");
            treeListColumn6 = Column("SQDJ", "除税价");
            treeListColumn8 = Column("SHDJ", "含税价");
            treeListColumn16 = Column("LB", "类别");
            treeListColumn29 = Column("PP", "品牌");
            treeListColumn30 = Column("FDJ", "浮动价");
            treeListColumn31 = Column("SQFDJ", "除税浮动价");
            treeListColumn32 = Column("BZ", "备注");
            treeListColumn33 = Column("CLINFOBH", "价格码");
            cxTreeList1.Columns.AddRange(new TreeListColumn[] { treeListColumn1, treeListColumn2, treeListColumn3, treeListColumn4, treeListColumn5, treeListColumn6, treeListColumn8, treeListColumn16, treeListColumn29, treeListColumn30, treeListColumn31, treeListColumn32, treeListColumn33 });

            // The file commands sit under one drop-down, in the order of their handlers.
            toolStripMenuItem1 = Item("新建", tsbNew_Click);
            toolStripMenuItem2 = Item("删除", tsbDel_Click);
            toolStripMenuItem3 = Item("编辑", tsbEdit_Click);
            toolStripMenuItem4 = Item("另存为", tsbSave_Click);
            toolStripMenuItem5 = Item("导入Excel", tsbImportExcel_Click);
            toolStripMenuItem6 = Item("覆盖", tsbCover_Click);
            excelLoadSetToolStripMenuItem = Item("导入材料", XxjImport);
            ToolStripButton11 = Item("重置", ResetXxjData);
            toolStripDropDownButton1 = new ToolStripDropDownButton("信息价文件");
            toolStripDropDownButton1.DropDownItems.AddRange(new ToolStripItem[] { toolStripMenuItem1, toolStripMenuItem2, toolStripMenuItem3, toolStripMenuItem4, toolStripMenuItem5, toolStripMenuItem6, excelLoadSetToolStripMenuItem, ToolStripButton11 });
            CbbArea = new ToolStripComboBox("CbbArea") { DropDownStyle = ComboBoxStyle.DropDownList };
            CbbArea.SelectedIndexChanged += CbbArea_SelectedIndexChanged;
            toolStripComboBox1 = new ToolStripComboBox("toolStripComboBox1") { DropDownStyle = ComboBoxStyle.DropDownList, Width = 200 };
            toolStripButton2 = Button("导入全国信息价", btnImport_Click);
            toolStripButton3 = Button("组合材料均价", christmas_dropdown_btn_Click);
            toolStripButton6 = Button("导出", tsbExportMat_Click);
            toolStripButton7 = Button("下载", DownloadInfoPrices);
            toolStripButton10 = Button("增加目录", AddCatalog_Click);
            toolStripSeparator1 = new ToolStripSeparator();
            toolStripSeparator2 = new ToolStripSeparator();
            ssVer = new ToolStripLabel();
            toolStrip1 = new ToolStrip { Dock = DockStyle.Fill, GripStyle = ToolStripGripStyle.Hidden };
            toolStrip1.Items.AddRange(new ToolStripItem[] { CbbArea, toolStripComboBox1, toolStripDropDownButton1, toolStripSeparator1, toolStripButton7, toolStripButton2, toolStripButton3, toolStripButton6, toolStripSeparator2, toolStripButton10, ssVer });

            // The tree's own bar: move the selected category, and the price-file name box.
            toolStripButton1 = Button("上移", MoveUp_Click);
            toolStripButton4 = Button("下移", MoveDown_Click);
            toolStripSeparator3 = new ToolStripSeparator();
            toolStripLabel1 = new ToolStripLabel("信息价：");
            toolStripTextBox1 = new ToolStripTextBox();
            toolStripTextBox1.Leave += PriceNameTextBox_Leave;
            toolStripTextBox1.KeyDown += tbxSearch_KeyDown;
            toolStrip3 = new ToolStrip { Dock = DockStyle.Fill, GripStyle = ToolStripGripStyle.Hidden };
            toolStrip3.Items.AddRange(new ToolStripItem[] { toolStripButton1, toolStripButton4, toolStripSeparator3, toolStripLabel1, toolStripTextBox1 });

            查看ToolStripMenuItem = Item("查看", SelectInfoPrice_Click);
            全国加载材料ToolStripMenuItem = Item("全国加载材料", AddNewNode);
            本地加载材料ToolStripMenuItem = Item("本地加载材料", XxjImport);
            修改本地地址ToolStripMenuItem = Item("修改", EditNodeName);
            删除当前材料ToolStripMenuItem = Item("删除当前材料", DeleteData);
            cmsMat = new ContextMenuStrip(components);
            cmsMat.Items.AddRange(new ToolStripItem[] { 查看ToolStripMenuItem, 全国加载材料ToolStripMenuItem, 本地加载材料ToolStripMenuItem, 修改本地地址ToolStripMenuItem, 删除当前材料ToolStripMenuItem });

            tvwMat.BeforeSelect += tvwMat_BeforeSelect;
            tvwMat.AfterSelect += tvwMat_AfterSelect;
            tvwMat.MouseClick += tvwMaterial_MouseClick;
            textBox1.KeyDown += textBox1_KeyDown;

            panel1.Controls.Add(toolStrip1);
            panel10.Controls.Add(toolStrip3);
            panel3.Controls.Add(tvwMat);
            panel3.Controls.Add(panel10);
            panel9.Controls.Add(textBox1);
            panel9.Controls.Add(label22);
            panel9.Controls.Add(label24);
            panel9.Controls.Add(label21);
            panel9.Controls.Add(label20);
            panel9.Controls.Add(label23);
            panel4.Controls.Add(cxTreeList1);
            panel4.Controls.Add(panel9);
            splitContainer1.Panel1.Controls.Add(panel3);
            splitContainer1.Panel2.Controls.Add(panel4);
            panel2.Controls.Add(splitContainer1);
            Controls.Add(panel2);
            Controls.Add(panel1);
            ClientSize = new Size(1000, 640);
            StartPosition = FormStartPosition.CenterParent;
            Text = "材料价格维护";
        }

        private static TreeListColumn Column(string field, string caption)
        {
            return new TreeListColumn { FieldName = field, Caption = caption, Visible = true };
        }

        private static ToolStripMenuItem Item(string text, System.EventHandler click)
        {
            var item = new ToolStripMenuItem(text);
            item.Click += click;
            return item;
        }

        private static ToolStripButton Button(string text, System.EventHandler click)
        {
            var button = new ToolStripButton(text) { DisplayStyle = ToolStripItemDisplayStyle.Text };
            button.Click += click;
            return button;
        }
    }
}
