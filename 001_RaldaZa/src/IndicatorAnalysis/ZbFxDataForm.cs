using System;
using System.Windows.Forms;
using RaldaZa.QD2013;
using RaldaZa.QD2013.Model;

namespace IndicatorAnalysis
{
    /// <summary>
    /// 指标分析：当前工程各单项、单位工程的造价、建筑面积与单方造价（造价 / 建筑面积，保留两位，面积为 0 时为 0，
    /// 同造价分析表的单方造价）。
    /// </summary>
    internal class ZbFxDataForm : Form
    {
        private readonly DataGridView grid;

        public ZbFxDataForm(IDocumentWorkspace workspace)
        {
            Text = "指标分析";
            StartPosition = FormStartPosition.CenterParent;
            Width = 640;
            Height = 420;
            grid = new DataGridView
            {
                Dock = DockStyle.Fill,
                ReadOnly = true,
                AllowUserToAddRows = false,
                AllowUserToDeleteRows = false,
                AutoSizeColumnsMode = DataGridViewAutoSizeColumnsMode.Fill
            };
            grid.Columns.Add("Mc", "名称");
            grid.Columns.Add("Je", "造价");
            grid.Columns.Add("Jzmj", "建筑面积");
            grid.Columns.Add("Dfzj", "单方造价");
            Controls.Add(grid);
            Document doc = workspace == null ? null : workspace.Document;
            if (doc != null)
                AddRows(doc, 0);
        }

        public DataGridView Grid => grid;

        private void AddRows(GcCatalog catalog, int level)
        {
            double dfzj = catalog.Jzmj == 0 ? 0 : Math.Round(catalog.JE / catalog.Jzmj, 2, MidpointRounding.AwayFromZero);
            grid.Rows.Add(new string(' ', level * 2) + catalog.Name, catalog.JE, catalog.Jzmj, dfzj);
            IGcCatalogList children = catalog.GetCatalogs();
            if (children == null)
                return;
            foreach (GcCatalog child in children)
                AddRows(child, level + 1);
        }
    }
}
