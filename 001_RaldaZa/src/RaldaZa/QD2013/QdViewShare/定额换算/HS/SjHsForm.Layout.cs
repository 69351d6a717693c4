using System.Windows.Forms;
using DevExpress.XtraBars.Ribbon;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraTreeList.Columns;
using RaldaZa.UIControl;

namespace RaldaZa.QD2013.QdViewShare.定额换算.HS
{
    public partial class SjHsForm
    {
        private void InitializeComponent()
        {
            components = new System.ComponentModel.Container();
            tlAdjustItems = new cxTreeList();
            colAdjust0 = Column("名称", "Mc", true);
            colAdjust1 = Column("编号", "Bh", true);
            colAdjust2 = Column("设备设计", "IsSbsj", false);
            colAdjust3 = Column("设备预拌设计", "IsSbybsj", false);
            colAdjust4 = Column("现拌设计", "IsXbsj", false);
            colAdjust5 = Column("改用预拌设计", "IsGhybsj", false);
            colAdjust6 = Column("换算材料", "Hscl", false);
            colAdjust7 = Column("材料类别", "Cl2Lbmc", false);
            colAdjust8 = Column("现拌强制", "IsXbsjQz", false);
            colAdjust9 = Column("商品砂浆", "Szmzs", false);
            colAdjust10 = Column("现拌非强制", "IsXbsjFqz", false);
            repositoryItemLookUpEdit1 = new RepositoryItemLookUpEdit();
            repositoryItemCheckEdit1 = new RepositoryItemCheckEdit();
            repositoryItemPopupContainerEdit1 = new RepositoryItemPopupContainerEdit();
            repositoryItemMemoEdit1 = new RepositoryItemMemoEdit();
            galleryDropDown1 = new GalleryDropDown();
            popupContainerControl1 = new PopupContainerControl();
            dataGridView1 = new DataGridView();
            treeView1 = new TreeView();
            dgvColumn1 = GridColumn("编号", "BH");
            dgvColumn2 = GridColumn("名称", "MC");
            dgvColumn3 = GridColumn("规格", "GG");
            dgvColumn4 = GridColumn("单位", "DW");
            dgvColumn5 = GridColumn("单价", "DJ");
            richTextBox1 = new RichTextBox();
            button1 = new Button();
            button2 = new Button();

            tlAdjustItems.Name = "tlAdjustItems";
            tlAdjustItems.Dock = DockStyle.Fill;
            tlAdjustItems.Columns.AddRange(new[] { colAdjust0, colAdjust1, colAdjust2, colAdjust3, colAdjust4, colAdjust5, colAdjust6, colAdjust7, colAdjust8, colAdjust9, colAdjust10 });
            tlAdjustItems.CustomNodeCellEdit += tlAdjustItems_CustomNodeCellEdit;

            repositoryItemPopupContainerEdit1.PopupControl = popupContainerControl1;
            repositoryItemPopupContainerEdit1.QueryResultValue += popupMaterial_QueryResultValue;

            treeView1.Name = "treeView1";
            treeView1.Dock = DockStyle.Left;
            treeView1.Width = 160;
            treeView1.ShowNodeToolTips = true;
            treeView1.AfterSelect += tvMaterialType_AfterSelect;

            dataGridView1.Name = "dataGridView1";
            dataGridView1.Dock = DockStyle.Fill;
            dataGridView1.ReadOnly = true;
            dataGridView1.AllowUserToAddRows = false;
            dataGridView1.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
            dataGridView1.Columns.AddRange(new DataGridViewColumn[] { dgvColumn1, dgvColumn2, dgvColumn3, dgvColumn4, dgvColumn5 });
            dataGridView1.RowPostPaint += dgvMaterial_RowPostPaint;
            dataGridView1.DoubleClick += dgvMaterial_DoubleClick;

            popupContainerControl1.Name = "popupContainerControl1";
            popupContainerControl1.Size = new System.Drawing.Size(560, 300);
            popupContainerControl1.Controls.Add(dataGridView1);
            popupContainerControl1.Controls.Add(treeView1);

            richTextBox1.Name = "richTextBox1";
            richTextBox1.Dock = DockStyle.Bottom;
            richTextBox1.Height = 60;
            richTextBox1.ReadOnly = true;

            button1.Name = "button1";
            button1.Text = "确定";
            button1.Click += btnOk_Click;
            button2.Name = "button2";
            button2.Text = "取消";
            button2.Click += btnCancel_Click;
            var buttons = new FlowLayoutPanel { Dock = DockStyle.Bottom, Height = 34, FlowDirection = FlowDirection.RightToLeft };
            buttons.Controls.AddRange(new Control[] { button2, button1 });

            Name = "SjHsForm";
            Text = "砂浆换算";
            StartPosition = FormStartPosition.CenterParent;
            ClientSize = new System.Drawing.Size(800, 500);
            CancelButton = button2;
            Controls.Add(tlAdjustItems);
            Controls.Add(popupContainerControl1);
            Controls.Add(richTextBox1);
            Controls.Add(buttons);
        }

        private static TreeListColumn Column(string caption, string fieldName, bool visible)
        {
            return new TreeListColumn { Caption = caption, FieldName = fieldName, Name = "col" + fieldName, Visible = visible };
        }

        private static DataGridViewTextBoxColumn GridColumn(string header, string property)
        {
            return new DataGridViewTextBoxColumn { HeaderText = header, DataPropertyName = property, Name = property };
        }
    }
}
