using System.Windows.Forms;
using DevExpress.XtraEditors;
using RaldaZa.UIControl;

namespace RaldaZa.QD2013.取费设置
{
    // The designer piece (BatchSetFee_YN.Designer.cs) is the other version's (its controls only BatchSetFee_YN.9.cs
    // uses): the controls the built pieces use, plainly laid out, with the pieces' handlers wired to the events
    // their names say (the menu items their names name carry them).
    partial class BatchSetFee_YN
    {
        private void InitializeComponent()
        {
            components = new System.ComponentModel.Container();
            panelControl1 = new PanelControl { Dock = DockStyle.Top, Height = 32 };
            checkEdit5 = new CheckEdit { Left = 8, Top = 6, Width = 120 };
            checkEdit7 = new CheckEdit { Left = 136, Top = 6, Width = 120 };
            panelControl1.Controls.Add(checkEdit5);
            panelControl1.Controls.Add(checkEdit7);

            tlBatchConfigs = new cxTreeList { Dock = DockStyle.Fill, Name = "tlBatchConfigs" };
            tlBatchConfigs.CustomDrawNodeCell += tlBatchConfigs_CustomDrawNodeCell;
            tlBatchConfigs.CustomDrawBandHeader += tlBatchConfigs_CustomDrawBandHeader;
            tlBatchConfigs.OnQueryCellOptionsValue += tlBatchConfigs_QueryCellOptionsValue;
            var treeMenu = new ContextMenuStrip(components);
            treeMenu.Items.Add("从其他工程复制", null, 从其他工程复制ToolStripMenuItem_Click);
            treeMenu.Items.Add("同步工程数据", null, 同步工程数据ToolStripMenuItem_Click);
            treeMenu.Items.Add("打开模板", null, 打开模板ToolStripMenuItem_Click);
            treeMenu.Items.Add("初始化", null, 初始化ToolStripMenuItem_Click);
            tlBatchConfigs.ContextMenuStrip = treeMenu;
            panelControl2 = new PanelControl { Dock = DockStyle.Fill };
            panelControl2.Controls.Add(tlBatchConfigs);

            // the settings (levels) whose columns are shown
            chkListLevels = new CheckedListBox { Dock = DockStyle.Fill, CheckOnClick = true };
            var levelMenu = new ContextMenuStrip(components);
            levelMenu.Items.Add("应用到同类工程", null, 应用到同类工程ToolStripMenuItem_Click);
            chkListLevels.ContextMenuStrip = levelMenu;
            panel2 = new Panel { Dock = DockStyle.Right, Width = 200 };
            panel2.Controls.Add(chkListLevels);
            splitter1 = new Splitter { Dock = DockStyle.Right };

            // 工程取费设置 choices
            cxTree1 = new cxTreeList { Dock = DockStyle.Bottom, Height = 120, Visible = false };
            cxBTJ2 = cxTree1.Columns.Add();
            cxBTJ2.FieldName = "colName";
            cxBTJ2.Caption = "名称";
            cxBTJ11 = cxTree1.Columns.Add();
            cxBTJ11.FieldName = "ZLZL";
            cxBTJ11.Caption = "ZLZL";

            panel1 = new Panel { Dock = DockStyle.Bottom, Height = 36 };
            button1 = new Button { Text = "确定", Top = 6, Left = 520, Anchor = AnchorStyles.Top | AnchorStyles.Right };
            button2 = new Button { Text = "取消", Top = 6, Left = 600, Anchor = AnchorStyles.Top | AnchorStyles.Right };
            button1.Click += buttonX1_Click;
            button2.Click += buttonX2_Click;
            panel1.Controls.AddRange(new Control[] { button1, button2 });

            Load += BatchSetFee_YN_Load;
            Shown += BatchSetFee_Shown;

            Controls.Add(panelControl2);
            Controls.Add(splitter1);
            Controls.Add(panel2);
            Controls.Add(cxTree1);
            Controls.Add(panelControl1);
            Controls.Add(panel1);
            ClientSize = new System.Drawing.Size(700, 460);
            StartPosition = FormStartPosition.CenterParent;
            Text = "批量取费设置";
            Name = "BatchSetFee_YN";
        }
    }
}
