using System.Windows.Forms;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraTreeList.Columns;
using RaldaZa.UIControl;

namespace RaldaZa.QD2013.费用编辑.Forms.造价分析
{
    // No piece of the page holds its InitializeComponent: the controls its pieces use, plainly laid out.
    // The columns name the fields the page's CostAnalysisHelper serves (建筑面积 it serves and edits under Catalog).
    partial class CostAnalysisFrm
    {
        private void InitializeComponent()
        {
            components = new System.ComponentModel.Container();
            panelLevel = new Panel { Dock = DockStyle.Bottom, Height = 160, Visible = false };
            cxSplitter1 = new cxSplitter { Dock = DockStyle.Bottom };
            panelTree = new Panel { Dock = DockStyle.Fill };
            tlCostAnalysis = new cxTreeList { Dock = DockStyle.Fill, Name = "tlCostAnalysis" };
            repositoryItemButtonEdit1 = new RepositoryItemButtonEdit();
            repositoryItemButtonEdit2 = new RepositoryItemButtonEdit();
            repositoryItemTextEdit1 = new RepositoryItemTextEdit();
            tlCostAnalysis.RepositoryItems.AddRange(new RepositoryItem[] { repositoryItemButtonEdit1, repositoryItemButtonEdit2, repositoryItemTextEdit1 });
            Column("序号", "Bh");
            Column("名称", "Mc");
            Column("工程造价", "Je");
            Column("分部分项工程费", "Fbfxgcf");
            Column("措施项目费", "Csxmf");
            Column("其他项目费", "Qtxmf");
            Column("建筑面积", "Catalog");
            Column("单方造价", "Dfzj");
            contextMenuStrip1 = new ContextMenuStrip(components);
            toolStripMenuItem1 = new ToolStripMenuItem("导出到Excel");
            toolStripMenuItem1.Click += btnExportExcel_Click;
            contextMenuStrip1.Items.Add(toolStripMenuItem1);
            tlCostAnalysis.ContextMenuStrip = contextMenuStrip1;
            panelTree.Controls.Add(tlCostAnalysis);

            Controls.Add(panelTree);
            Controls.Add(cxSplitter1);
            Controls.Add(panelLevel);
            Name = "CostAnalysisFrm";
            Text = "造价分析";
        }

        private TreeListColumn Column(string caption, string field)
        {
            var band = new TreeListBand { Caption = caption };
            tlCostAnalysis.Bands.Add(band);
            var column = tlCostAnalysis.Columns.Add();
            column.Caption = caption;
            column.FieldName = field;
            column.Visible = true;
            column.OptionsColumn.AllowEdit = false;
            band.Columns.Add(column);
            return column;
        }
    }
}
