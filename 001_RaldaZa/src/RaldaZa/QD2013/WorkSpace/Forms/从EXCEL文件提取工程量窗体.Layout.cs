using System.Windows.Forms;
using DevExpress.XtraTreeList.Columns;
using RaldaZa.UIControl;

namespace RaldaZa.QD2013.WorkSpace.Forms
{
    // The designer piece (.3) is another version's: the controls the built pieces use, plainly laid out.
    public partial class 从EXCEL文件提取工程量窗体
    {
        private void InitializeComponent()
        {
            components = new System.ComponentModel.Container();
            panel1 = new Panel { Dock = DockStyle.Top, Height = 30 };
            label2 = new Label { Text = "期数", AutoSize = true, Dock = DockStyle.Left };
            cbPeriodSelector = new ComboBox { DropDownStyle = ComboBoxStyle.DropDownList, Dock = DockStyle.Left, Width = 160 };
            label3 = new Label { Text = "匹配字段", AutoSize = true, Dock = DockStyle.Left };
            cbFieldNames = new ComboBox { DropDownStyle = ComboBoxStyle.DropDownList, Dock = DockStyle.Left, Width = 120 };
            cbFieldNames.Items.AddRange(new object[] { "BH", "MC" });
            label4 = new Label { Text = "写入", AutoSize = true, Dock = DockStyle.Left };
            WNwLmF9tQWy = new ComboBox { DropDownStyle = ComboBoxStyle.DropDownList, Dock = DockStyle.Left, Width = 100 };
            WNwLmF9tQWy.Items.AddRange(new object[] { "审定数量", "报审数量" });
            WNwLmF9tQWy.SelectedIndex = 0;
            button3 = new Button { Text = "自动匹配设置", AutoSize = true, Dock = DockStyle.Left };
            button3.Click += OnMatchSettingClick;
            panel1.Controls.AddRange(new Control[] { button3, WNwLmF9tQWy, label4, cbFieldNames, label3, cbPeriodSelector, label2 });

            splitContainer1 = new SplitContainer { Dock = DockStyle.Fill, Orientation = Orientation.Vertical };
            splitContainer2 = new SplitContainer { Dock = DockStyle.Fill, Orientation = Orientation.Horizontal };
            YqTree = new cxTreeList { Dock = DockStyle.Fill };
            清单树_区域 = new cxTreeList { Dock = DockStyle.Fill };
            PreviewYqTree = new cxTreeList { Dock = DockStyle.Fill };
            treeListBand1 = Band(YqTree, "名称"); treeListColumn1 = Column(YqTree, treeListBand1, "名称", "Name");
            treeListBand2 = Band(YqTree, "编码"); treeListColumn2 = Column(YqTree, treeListBand2, "编码", "BH");
            treeListBand3 = Band(YqTree, "单位"); treeListColumn3 = Column(YqTree, treeListBand3, "单位", "DW");
            treeListBand4 = Band(YqTree, "工程量"); treeListColumn4 = Column(YqTree, treeListBand4, "工程量", "SL");
            treeListBand5 = Band(清单树_区域, "名称"); treeListColumn5 = Column(清单树_区域, treeListBand5, "名称", "Name");
            treeListBand6 = Band(清单树_区域, "编码"); treeListColumn6 = Column(清单树_区域, treeListBand6, "编码", "BH");
            treeListBand7 = Band(清单树_区域, "单位"); treeListColumn7 = Column(清单树_区域, treeListBand7, "单位", "DW");
            treeListBand8 = Band(清单树_区域, "工程量"); treeListColumn8 = Column(清单树_区域, treeListBand8, "工程量", "SL");
            treeListBand9 = Band(PreviewYqTree, "编码"); treeListColumn9 = Column(PreviewYqTree, treeListBand9, "编码", "BH");
            treeListBand10 = Band(PreviewYqTree, "名称"); treeListColumn10 = Column(PreviewYqTree, treeListBand10, "名称", "MC");
            treeListBand11 = Band(PreviewYqTree, "单位"); treeListColumn11 = Column(PreviewYqTree, treeListBand11, "单位", "DW");
            treeListBand12 = Band(PreviewYqTree, "工程量"); treeListColumn12 = Column(PreviewYqTree, treeListBand12, "工程量", "SL");
            treeListBand13 = Band(PreviewYqTree, "工作内容"); treeListColumn13 = Column(PreviewYqTree, treeListBand13, "工作内容", "WorkContent");
            repositoryItemCheckEdit1 = new DevExpress.XtraEditors.Repository.RepositoryItemCheckEdit();
            repositoryItemCheckEdit1.EditValueChanging += CigLm2fjAdG;
            splitContainer2.Panel1.Controls.Add(PreviewYqTree);
            splitContainer2.Panel2.Controls.Add(清单树_区域);
            splitContainer1.Panel1.Controls.Add(YqTree);
            splitContainer1.Panel2.Controls.Add(splitContainer2);

            panel4 = new Panel { Dock = DockStyle.Bottom, Height = 34 };
            button1 = new Button { Text = "确定", DialogResult = DialogResult.OK, Dock = DockStyle.Right };
            button2 = new Button { Text = "取消", DialogResult = DialogResult.Cancel, Dock = DockStyle.Right };
            button1.Click += OnOkClick;
            button2.Click += jxgLmpCHDwV;
            panel4.Controls.AddRange(new Control[] { button1, button2 });

            Controls.Add(splitContainer1);
            Controls.Add(panel4);
            Controls.Add(panel1);
            AcceptButton = button1;
            CancelButton = button2;
            Text = "从EXCEL文件提取工程量";
            Name = "从EXCEL文件提取工程量窗体";
            StartPosition = FormStartPosition.CenterParent;
        }

        private static TreeListBand Band(cxTreeList tree, string caption)
        {
            var band = new TreeListBand { Caption = caption };
            tree.Bands.Add(band);
            return band;
        }

        private static TreeListColumn Column(cxTreeList tree, TreeListBand band, string caption, string fieldName)
        {
            var column = tree.Columns.Add();
            column.Caption = caption;
            column.FieldName = fieldName;
            column.Visible = true;
            band.Columns.Add(column);
            return column;
        }
    }
}
