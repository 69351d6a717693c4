using System.ComponentModel;
using System.Windows.Forms;
using DevExpress.XtraEditors.Repository;
using RaldaZa.QD2013.Model.工具类.ClHz;
using RaldaZa.QD2013.材料汇总.主要材料价格表;
using RaldaZa.UIControl;

namespace RaldaZa.QD2013.材料汇总
{
    // The page's constructor and layout, written from the controls that the built pieces use
    // (NewZyClPriceTableFrom.cs holds their fields): the price table above, the associated
    // materials and their composition in tabs below, and the handlers the pieces hold wired to the
    // events their names say.
    partial class NewZyClPriceTableFrom
    {
        private bool allowIgnoraNamesakeMerger;

        bool IZyclPriceView.AllowIgnoraNamesakeMerger
        {
            get { return allowIgnoraNamesakeMerger; }
            set { allowIgnoraNamesakeMerger = value; }
        }

        public NewZyClPriceTableFrom()
        {
            _clhz = new ClHzHelper();
            _glItmTemp = new System.Collections.Generic.List<ClHzItem>();
            GlCBRZyClItems = new System.Collections.Generic.List<ClHzItem>();
            InitializeComponent();
            InitGlTreeList();
            RepositoryItemLookUpEdit_EnableLinkColumn();
        }

        private void InitializeComponent()
        {
            components = new Container();
            panel1 = new Panel { Dock = DockStyle.Fill };
            panel2 = new Panel { Dock = DockStyle.Top, Height = 30 };
            splitter1 = new Splitter { Dock = DockStyle.Bottom };
            dgv_MainPanel = new Panel { Dock = DockStyle.Fill };
            tabControl1 = new TabControl { Dock = DockStyle.Bottom, Height = 200 };
            tabPage1 = new TabPage("关联材料");
            tabPage2 = new TabPage("组成明细");
            panel5 = new Panel { Dock = DockStyle.Top, Height = 30 };
            panel6 = new Panel { Dock = DockStyle.Fill };
            panel3 = new Panel { Dock = DockStyle.Fill };
            label2 = new Label { Text = "调差方式", AutoSize = true, Dock = DockStyle.Left };
            comboBoxPz = new ComboBox { Dock = DockStyle.Left, DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList };
            comboBox1 = new ComboBox { Dock = DockStyle.Left, DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList };
            comboBox1.Items.AddRange(new object[] { "显示小计", "不显示小计" });
            btnAppCsClHzToCbrClHz = new Button { Text = "全部材料", Dock = DockStyle.Left };
            lable_Dqsz = new Label { Text = "当前材料", AutoSize = true, Dock = DockStyle.Left };
            textBoxDqsz = new TextBox { Dock = DockStyle.Left, Width = 160 };
            btn_CbrClHzStatistics = new Button { Text = "显示材料汇总", Dock = DockStyle.Left };
            btn_Document = new Button { Text = "自动关联", Dock = DockStyle.Left };
            treeListCbrClHz = new cxTreeList { Name = "treeListCbrClHz", Dock = DockStyle.Fill };
            gllist = new cxTreeList { Name = "gllist", Dock = DockStyle.Fill };
            glDetaillist = new cxTreeList { Name = "glDetaillist", Dock = DockStyle.Fill };
            repositoryItemComboBoxCLLY = new RepositoryItemComboBox();
            contextMenuStrip1 = new ContextMenuStrip(components);

            var band = treeListCbrClHz.AddBand(null, "主要材料");
            foreach (string[] c in new[]
            {
                new[] { "JFCLH", "序号" }, new[] { "BH", "编码" }, new[] { "MC", "名称" }, new[] { "GG", "规格" },
                new[] { "DW", "单位" }, new[] { "SL", "数量" }, new[] { "DJ", "单价" }, new[] { "LinkNameStr", "关联方式" },
                new[] { "AssociatedMaBH", "关联材料" }, new[] { "B", "比例" }, new[] { "BZ", "备注" },
            })
                treeListCbrClHz.AddColumn(band, c[1], "", c[0], false, "默认", -1, true, 0);
            foreach (cxTreeList list in new[] { gllist, glDetaillist })
            {
                var glBand = list.AddBand(null, "工料机");
                foreach (string[] c in new[]
                {
                    new[] { "IsChecked", "关联" }, new[] { "BH", "编码" }, new[] { "MC", "名称" }, new[] { "GG", "规格" },
                    new[] { "DW", "单位" }, new[] { "SL", "数量" }, new[] { "DJ", "单价" }, new[] { "备注", "备注" },
                })
                    list.AddColumn(glBand, c[1], "", c[0], false, "默认", -1, true, 0);
            }
            treeListCbrClHz.RepositoryItems.Add(repositoryItemComboBoxCLLY);
            treeListCbrClHz.ContextMenuStrip = contextMenuStrip1;

            treeListCbrClHz.FocusedNodeChanged += treeListCbrClHz_FocusedNodeChanged;
            treeListCbrClHz.HiddenEditor += treeListCbrClHz_HiddenEditor;
            treeListCbrClHz.ShowingEditor += treeListCbrClHz_ShowingEditor;
            treeListCbrClHz.CustomNodeCellEdit += treeListCbrClHz_CustomNodeCellEdit;
            treeListCbrClHz.CustomDrawNodeCell += focus_point_CustomDrawNodeCell;
            treeListCbrClHz.NodeCellStyle += focus_point_GetCustomNodeCellStyle;
            treeListCbrClHz.Click += treeListCbrClHz_Click;
            repositoryItemComboBoxCLLY.Closed += RepositoryItemComboBox_GLLB_Closed;
            comboBoxPz.SelectedIndexChanged += AdjustmentModeComboBox_SelectedIndexChanged;
            btnAppCsClHzToCbrClHz.Click += btnAllCl_Click;
            btn_CbrClHzStatistics.Click += btn_CbrClHzStatistics_Click;
            btn_Document.Click += btnSDSX_Click;

            panel2.Controls.Add(comboBox1);
            panel2.Controls.Add(btnAppCsClHzToCbrClHz);
            panel2.Controls.Add(comboBoxPz);
            panel2.Controls.Add(label2);
            panel5.Controls.Add(btn_Document);
            panel5.Controls.Add(btn_CbrClHzStatistics);
            panel5.Controls.Add(textBoxDqsz);
            panel5.Controls.Add(lable_Dqsz);
            panel6.Controls.Add(gllist);
            tabPage1.Controls.Add(panel6);
            tabPage1.Controls.Add(panel5);
            panel3.Controls.Add(glDetaillist);
            tabPage2.Controls.Add(panel3);
            tabControl1.TabPages.Add(tabPage1);
            tabControl1.TabPages.Add(tabPage2);
            dgv_MainPanel.Controls.Add(treeListCbrClHz);
            panel1.Controls.Add(dgv_MainPanel);
            panel1.Controls.Add(splitter1);
            panel1.Controls.Add(tabControl1);
            panel1.Controls.Add(panel2);
            Controls.Add(panel1);
            Text = "承包人主要材料表";
        }
    }
}
