using System.ComponentModel;
using System.Windows.Forms;
using DevExpress.XtraEditors.Repository;
using RaldaZa.QD2013.Model.工具类.ClHz;
using RaldaZa.UIControl;

namespace RaldaZa.QD2013.材料汇总
{
    // The page's layout, written from the controls that the built pieces use (ZGJClTableForm.cs
    // holds their fields): the provisional-price materials above, the associated summary rows and
    // the linked ones in tabs below, and the handlers the pieces hold wired to the events their
    // names say.
    partial class ZGJClTableForm
    {
        private void InitializeComponent()
        {
            components = new Container();
            GlCBRZyClItems = new System.Collections.Generic.List<ClHzItem>();
            glClHzItems = new System.Collections.Generic.List<ClHzItem>();
            panel1 = new Panel { Dock = DockStyle.Fill };
            splitter1 = new Splitter { Dock = DockStyle.Bottom };
            panel2 = new Panel { Dock = DockStyle.Fill };
            tabControl1 = new TabControl { Dock = DockStyle.Bottom, Height = 200 };
            tabPage1 = new TabPage("关联材料");
            tabPage2 = new TabPage("已关联材料");
            panel4 = new Panel { Dock = DockStyle.Top, Height = 30 };
            panel5 = new Panel { Dock = DockStyle.Fill };
            panel3 = new Panel { Dock = DockStyle.Fill };
            label1 = new Label { Text = "当前材料", AutoSize = true, Dock = DockStyle.Left };
            textBox1 = new TextBox { Dock = DockStyle.Left, Width = 160 };
            cxButton4 = new Button { Text = "刷新", Dock = DockStyle.Left };
            treeListCbrClHz = new cxTreeList { Name = "treeListCbrClHz", Dock = DockStyle.Fill };
            gllist = new cxTreeList { Name = "gllist", Dock = DockStyle.Fill };
            glDetaillist = new cxTreeList { Name = "glDetaillist", Dock = DockStyle.Fill };
            repositoryItemComboBox1 = new RepositoryItemComboBox();
            contextMenuStrip_QDT = new ContextMenuStrip(components);
            toolStripSeparator1 = new ToolStripSeparator();
            自动计算工料ToolStripMenuItem = new ToolStripMenuItem("自动计算工料");

            var band = treeListCbrClHz.AddBand(null, "暂估价材料");
            foreach (string[] c in new[]
            {
                new[] { "XH", "序号" }, new[] { "bh", "编码" }, new[] { "MC", "名称" }, new[] { "GG", "规格" },
                new[] { "DW", "单位" }, new[] { "SL", "数量" }, new[] { "DJ", "单价" }, new[] { "HSZGJ", "含税暂估价" },
                new[] { "Djexp", "关联数量" }, new[] { "BZ", "备注" },
            })
                treeListCbrClHz.AddColumn(band, c[1], "", c[0], false, "默认", -1, true, 0);
            foreach (cxTreeList list in new[] { gllist, glDetaillist })
            {
                var glBand = list.AddBand(null, "工料机");
                foreach (string[] c in new[]
                {
                    new[] { "IsGl", "关联" }, new[] { "bh", "编码" }, new[] { "clmc", "名称" }, new[] { "GG", "规格" },
                    new[] { "dw", "单位" }, new[] { "Sl", "数量" }, new[] { "DJ", "单价" }, new[] { "bz", "备注" },
                })
                    list.AddColumn(glBand, c[1], "", c[0], false, "默认", -1, true, 0);
            }
            treeListCbrClHz.RepositoryItems.Add(repositoryItemComboBox1);
            contextMenuStrip_QDT.Items.AddRange(new ToolStripItem[] { toolStripSeparator1, 自动计算工料ToolStripMenuItem });
            treeListCbrClHz.ContextMenuStrip = contextMenuStrip_QDT;

            treeListCbrClHz.FocusedNodeChanged += treeListCbrClHz_FocusedNodeChanged;
            treeListCbrClHz.ShowingEditor += treeListCbrClHz_CellValueChanging;
            treeListCbrClHz.DoubleClick += treeListCbrClHz_MouseDoubleClick;
            repositoryItemComboBox1.Closed += ColumnChanged;
            cxButton4.Click += cxButton4_Click;
            自动计算工料ToolStripMenuItem.Click += 自动计算工料ToolStripMenuItem_Click;

            panel4.Controls.Add(cxButton4);
            panel4.Controls.Add(textBox1);
            panel4.Controls.Add(label1);
            panel5.Controls.Add(gllist);
            tabPage1.Controls.Add(panel5);
            tabPage1.Controls.Add(panel4);
            panel3.Controls.Add(glDetaillist);
            tabPage2.Controls.Add(panel3);
            tabControl1.TabPages.Add(tabPage1);
            tabControl1.TabPages.Add(tabPage2);
            panel2.Controls.Add(treeListCbrClHz);
            panel1.Controls.Add(panel2);
            panel1.Controls.Add(splitter1);
            panel1.Controls.Add(tabControl1);
            Controls.Add(panel1);
            Text = 主要材料价格表.Resource1.发包人主要材料表;
        }
    }

    /// <summary>暂估价材料页的呈现者（written from its one caller, the page's constructor, which hands it the page）</summary>
    public class ZGJClTablePresenter
    {
        public ZGJClTablePresenter(主要材料价格表.IZyclPriceView view)
        {
            View = view;
        }

        public 主要材料价格表.IZyclPriceView View { get; }
    }
}
