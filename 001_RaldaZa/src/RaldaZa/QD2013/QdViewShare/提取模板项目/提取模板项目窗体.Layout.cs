using System.Windows.Forms;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraTreeList.Columns;
using RaldaZa.QD2013.Model.提取模板项目;
using RaldaZa.UIControl;

namespace RaldaZa.QD2013.QdViewShare.提取模板项目
{
    // No piece of the window holds its InitializeComponent: the controls its pieces use, plainly laid out.
    // The column tags are the view model's field names, read by tlMain_GetNodeValue; the bill code sits in
    // the fourth column, where Init looks a parent row up (GetValue(3)).
    partial class 提取模板项目窗体
    {
        private void InitializeComponent()
        {
            components = new System.ComponentModel.Container();
            panelTop = new Panel { Dock = DockStyle.Top, Height = 32 };
            lbl_tqwz = new Label { Text = "提取位置", AutoSize = true, Left = 8, Top = 8 };
            cbg_tqwz = new ComboBox { DropDownStyle = ComboBoxStyle.DropDownList, Left = 80, Top = 4, Width = 160 };
            btn_Add = new Button { Text = "增加", Left = 260, Top = 3 };
            btn_Del = new Button { Text = "删除", Left = 340, Top = 3 };
            panelTop.Controls.AddRange(new Control[] { lbl_tqwz, cbg_tqwz, btn_Add, btn_Del });

            tlMain = new cxTreeList { Dock = DockStyle.Fill };
            repositoryItemComboBox1 = new RepositoryItemComboBox();
            repositoryItemButtonEdit1 = new RepositoryItemButtonEdit();
            repositoryItemMemoEdit1 = new RepositoryItemMemoEdit();
            tlMain.RepositoryItems.AddRange(new RepositoryItem[] { repositoryItemComboBox1, repositoryItemButtonEdit1, repositoryItemMemoEdit1 });

            treeListBand1 = Band("类型");
            treeListColumn1 = Column(treeListBand1, "类型", "Lx");
            treeListBand2 = Band("名称");
            treeListColumn2 = Column(treeListBand2, "名称", "MC");
            treeListBand3 = Band("单位");
            treeListColumn3 = Column(treeListBand3, "单位", "DW");
            treeListBand4 = Band("编号");
            treeListColumn4 = Column(treeListBand4, "编号", "BH");
            treeListBand5 = Band("工程量");
            treeListColumn5 = Column(treeListBand5, "工程量", "Gcl");
            treeListBand6 = Band("项目特征");
            treeListColumn6 = Column(treeListBand6, "项目特征", "Xmtz");
            treeListColumn6.ColumnEdit = repositoryItemMemoEdit1;
            colIsByJtcl = Band("提取位置");
            treeListColumn7 = Column(colIsByJtcl, "提取位置", "Jtwz");
            treeListBand7 = Band("模板类别");
            treeListColumn8 = Column(treeListBand7, "模板类别", PmiField.Cs);
            treeListBand8 = Band("模板编号");
            treeListColumn9 = Column(treeListBand8, "模板编号", PmiField.ValueCode);
            bandXs1 = Band("系数");
            treeListColumn10 = Column(bandXs1, "系数", PmiField.Value);
            bandXs2 = Band("提取量");
            treeListColumn11 = Column(bandXs2, "提取量", PmiField.AloneZj);
            bandXs3 = Band("默认系数");
            treeListColumn12 = Column(bandXs3, "默认系数", "DefXs");
            treeListColumn12.OptionsColumn.AllowEdit = false;
            treeListBand9 = Band("模板单位");
            Column(treeListBand9, "模板单位", "MbDw").OptionsColumn.AllowEdit = false;

            tlMain.CustomNodeCellEdit += tlMain_CustomNodeCellEdit;
            tlMain.FocusedNodeChanged += tlMain_FocusedNodeChanged;
            tlMain.CellValueChanged += tlMain_CellValueChanged;
            cbg_tqwz.SelectedIndexChanged += ChooseMbBgbh_CheckedChanged;
            cbg_tqwz.SelectedIndexChanged += cbxZYGCTM_SelectedIndexChanged;

            // the row menu: leave the row out, or pick its location by hand
            var menu = new ContextMenuStrip(components);
            menu.Items.Add("不选", null, tsmNoSelect_Click);
            menu.Items.Add("手动选择提取位置", null, tsmManualImport_Click);
            tlMain.ContextMenuStrip = menu;

            Controls.Add(tlMain);
            Controls.Add(panelTop);
            ClientSize = new System.Drawing.Size(740, 420);
            StartPosition = FormStartPosition.CenterParent;
            Text = "提取模板项目";
            Name = "提取模板项目窗体";
        }

        private TreeListBand Band(string caption)
        {
            var band = new TreeListBand { Caption = caption };
            tlMain.Bands.Add(band);
            return band;
        }

        private TreeListColumn Column(TreeListBand band, string caption, string field)
        {
            var column = tlMain.Columns.Add();
            column.Caption = caption;
            column.FieldName = field;
            column.Tag = field;
            column.Visible = true;
            band.Columns.Add(column);
            return column;
        }
    }
}
