using System.Windows.Forms;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraTreeList.Columns;
using RaldaZa.UIControl;

namespace 暂列金额明细表
{
    // No piece of the window holds its InitializeComponent: the controls its pieces use, plainly laid out.
    partial class 暂列金额明细表窗体
    {
        private void InitializeComponent()
        {
            components = new System.ComponentModel.Container();
            mainPanel = new Panel { Dock = DockStyle.Fill };
            mainToolStrip = new ToolStrip { Dock = DockStyle.Top };
            addSameLevelButton = new ToolStripButton("增加");
            addChildButton = new ToolStripButton("增加子项") { Tag = "暂列金明细.增加子项" };
            upButton = new ToolStripButton("上移");
            downButton = new ToolStripButton("下移");
            toolStripSeparator1 = new ToolStripSeparator();
            deleteButton = new ToolStripButton("删除");
            mainToolStrip.Items.AddRange(new ToolStripItem[] { addSameLevelButton, addChildButton, upButton, downButton, toolStripSeparator1, deleteButton });
            tlZljDetail = new cxTreeList { Dock = DockStyle.Fill };
            popupContainerEdit = new RepositoryItemPopupContainerEdit();
            comboBoxEdit = new RepositoryItemComboBox();
            tlZljDetail.RepositoryItems.AddRange(new RepositoryItem[] { popupContainerEdit, comboBoxEdit });

            // bands in the order the table reads, each with its columns
            xhBand = Band("序号");
            xhColumn = Column(xhBand, "序号", "BH");
            xhIdColumn = Column(xhBand, "编号", "FyId", false);
            xhItemColumn = Column(xhBand, "项目", "XMBM", false);
            zgjNameBand = Band("项目名称");
            nameColumn = Column(zgjNameBand, "项目名称", "MC");
            itemNameColumn = Column(zgjNameBand, "名称", "Name", false);
            propertyColumn = Column(zgjNameBand, "特征", "FyLb", false);
            clBand = Band("计量单位");
            unitColumn = Column(clBand, "计量单位", "DW");
            unitColumn.ColumnEdit = comboBoxEdit;
            zcQtyBand = Band("数量");
            qtyColumn = Column(zcQtyBand, "数量", "SL");
            priceBand = Band("单价");
            priceColumn = Column(priceBand, "单价", "DJ");
            extraBand = Band("计算式");
            Column(extraBand, "计算式", "Expression").ColumnEdit = popupContainerEdit;
            zljeBand = Band("暂定金额(元)");
            amountColumn = Column(zljeBand, "暂定金额(元)", "JE");
            zgjBand = Band("暂估价(元)");
            zgjColumn = Column(zgjBand, "暂估价(元)", "DJ", false);
            zgjClfBand = Band("其中:材料费", false);
            zcfBand = Band("主材费", false);
            zgjNameBand2 = Band("暂估名称", false);
            jrhtjBand = Band("计入合同价", false);
            sumZgjInDzBand = Band("计入结算的暂估价", false);
            totalBand = Band("合计");
            totalColumn = Column(totalBand, "合计", "HJ");
            sumBand = Band("备注");
            notesColumn = Column(sumBand, "备注", "Bz");

            tlZljDetail.CustomNodeCellEdit += tlZljDetail_CustomNodeCellEdit;
            tlZljDetail.KeyUp += OperatingTreeList_KeyUp;
            tlZljDetail.KeyDown += OperatingTreeList_KeyDown;
            tlZljDetail.CustomDrawNodeCell += treeList1_CustomDrawNodeCell;
            tlZljDetail.ShowingEditor += treeList_ShowingEditor;
            popupContainerEdit.Closed += PopupContainerEdit_Closed;

            mainPanel.Controls.Add(tlZljDetail);
            Controls.Add(mainPanel);
            Controls.Add(mainToolStrip);
            Name = "暂列金额明细表窗体";
        }

        private TreeListBand Band(string caption, bool visible = true)
        {
            var band = new TreeListBand { Caption = caption, Visible = visible };
            tlZljDetail.Bands.Add(band);
            return band;
        }

        private TreeListColumn Column(TreeListBand band, string caption, string fieldName, bool visible = true)
        {
            var column = tlZljDetail.Columns.Add();
            column.Caption = caption;
            column.FieldName = fieldName;
            column.Visible = visible;
            band.Columns.Add(column);
            return column;
        }
    }
}
