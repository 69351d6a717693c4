/*
 * Builds and fills a read-only, two-level banded grid that checks the items whose QdRelation
 * begins with "基数". RelaodData lays out one relation column and six columns each for heBingColumns
 * and jisuanColumns under nested bands, then collects matching items from the project, groups them
 * by QdRelation and binds the rows that CheckRelationHelper produces. gridView1_CellMerge then
 * limits which neighbouring cells merge, using GroupName and QdRelationBz.
 */
using RaldaZa.Framework.Extension;
using RaldaZa.QD2013.Model;
using RaldaZa.QD2013.工程量.Helps;
using DevExpress.Utils;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Base;
using DevExpress.XtraGrid.Views.BandedGrid;
using DevExpress.XtraGrid.Views.Grid;
using System.Collections.Generic;
using System.Linq;

namespace RaldaZa.QD2013.工程量.Forms
{
    public partial class CheckRelationFrm
    {
        void RelaodData()
        {
            var view = this.bandedGridView1;
            view.OptionsView.ShowColumnHeaders = false;
            view.OptionsView.ShowGroupPanel = false;
            view.OptionsView.ShowFilterPanelMode = ShowFilterPanelMode.Never;
            view.OptionsCustomization.AllowColumnMoving = false;
            view.OptionsCustomization.AllowGroup = false;
            view.OptionsCustomization.AllowFilter = false;
            view.OptionsView.AllowCellMerge = true;
            view.OptionsBehavior.Editable = false;
            view.OptionsMenu.EnableColumnMenu = false;
            view.Appearance.BandPanel.TextOptions.HAlignment = HorzAlignment.Center;

            // 子列标题，与 heBingColumns / jisuanColumns 按下标一一对应
            string[] subCaptions = { "Caption1", "Caption2", "Caption3", "Caption4", "Caption5", "Caption6" };
            // The order swaps the first two indexes, so index 1 is built first; for example,
            // jisuanColumns[1] "单价/费率" becomes the first sub-column under BandB.
            int[] order = { 1, 0, 2, 3, 4, 5 };

            // Clearing drops the designer's placeholder band gridBand1 and any earlier columns, so
            // only the layout below is shown.
            view.Columns.Clear();
            BandedGridColumn relationColumn = AddColumn(view, "RelationName", "基数");
            // This flag lets equal 基数 values in neighbouring rows show as one cell, and
            // gridView1_CellMerge can still block the merge.
            relationColumn.OptionsColumn.AllowMerge = DefaultBoolean.True;
            List<BandedGridColumn> jisuanGridColumns = order.Select(i => AddColumn(view, jisuanColumns[i], subCaptions[i])).ToList();
            List<BandedGridColumn> heBingGridColumns = order.Select(i => AddColumn(view, heBingColumns[i], subCaptions[i])).ToList();

            view.Bands.Clear();
            GridBand relationBand = view.Bands.AddBand("基数");
            relationBand.Width = 75;
            GridBand heBingBand = view.Bands.AddBand("BandA");
            List<GridBand> heBingBands = order.Select(i => heBingBand.Children.AddBand(subCaptions[i])).ToList();
            GridBand jisuanBand = view.Bands.AddBand("BandB");
            List<GridBand> jisuanBands = order.Select(i => jisuanBand.Children.AddBand(subCaptions[i])).ToList();

            relationColumn.OwnerBand = relationBand;
            // Column i and sub-band i were both built from order[i], so each column sits under the
            // sub-band with its own caption; both lists hold six entries.
            for (int i = 0; i < heBingGridColumns.Count; i++)
            {
                heBingGridColumns[i].OwnerBand = heBingBands[i];
            }
            for (int i = 0; i < jisuanGridColumns.Count; i++)
            {
                jisuanGridColumns[i].OwnerBand = jisuanBands[i];
            }

            // If no Dwgc is found, the grid keeps the empty band layout and gets no data source.
            var project = m_workspace.ActiveCatalog.ReversalParent<Dwgc>(true);

            if (project != null)
            {
                List<XmItem> list = new List<XmItem>();

                project.ForEachXmItems(p =>
                {
                    // Only items that are Qdx, with a non-empty QdRelation that starts with "基数",
                    // are collected.
                    if (p.IsQdx() && p.QdRelation.IsNotNullOrEmpty() && p.QdRelation.StartsWith("基数"))
                    {
                        list.Add(p);
                    }
                }, true, true);
                var groupByList = list.GroupBy(p => p.QdRelation);
                List<CheckRelationItem> ll = new List<CheckRelationItem>();
                var helper = new CheckRelationHelper();
                foreach (var gl in groupByList)
                {
                    // Descending on a bool puts items with an empty QdRelationBz first, and
                    // OrderByDescending keeps the rest in order. For example, Bz ["本行", ""]
                    // becomes ["", "本行"].
                    var l = helper.GenereateCheckRelationList(gl.OrderByDescending(p => string.IsNullOrEmpty(p.QdRelationBz)).ToList());

                    ll.AddRange(l);
                }
                this.gridControl1.DataSource = ll;

            }
        }

        /// <summary>
        /// Creates a visible column bound to fieldName; RelaodData assigns its band later.
        /// </summary>
        private static BandedGridColumn AddColumn(BandedGridView view, string fieldName, string caption)
        {
            BandedGridColumn column = view.Columns.Add();
            column.FieldName = fieldName;
            column.Caption = caption;
            column.Visible = true;
            return column;
        }

        /// <summary>
        /// If either row is not a CheckRelationItem, e is left unhandled, so the grid's default
        /// merge applies.
        /// </summary>
        private void gridView1_CellMerge(object sender, DevExpress.XtraGrid.Views.Grid.CellMergeEventArgs e)
        {
            object item1 = this.bandedGridView1.GetRow(e.RowHandle1);
            object item2 = this.bandedGridView1.GetRow(e.RowHandle2);
            if (!(item1 is CheckRelationItem crItem1))
            {
                return;
            }

            if (!(item2 is CheckRelationItem crItem2))
            {
                return;
            }

            // Rows from different groups never merge, even when the cell values match.
            if (crItem1.GroupName != crItem2.GroupName)
            {
                e.Merge = false;
                e.Handled = true;
                return;
            }

            // For "本行" rows, only the calculation columns are kept apart; other columns fall back
            // to the default comparison.
            if (crItem1.QdRelationBz == "本行")
            {
                if (jisuanColumns.Contains(e.Column.FieldName))
                {
                    e.Merge = false;
                    e.Handled = true;
                }
                return;
            }

            // For "OtherRow" rows, the merged-column set stays unmerged instead.
            if (crItem1.QdRelationBz == "OtherRow")
            {
                if (heBingColumns.Contains(e.Column.FieldName))
                {
                    e.Merge = false;
                    e.Handled = true;
                }
            }
        }
    }
}
