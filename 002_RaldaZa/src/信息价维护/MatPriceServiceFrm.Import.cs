/*
 * Recomputes prices of combined materials ("组合材料") from their component rows. It collects the
 * combined items from cAQszSojGW and finds each one's component rows in the detail table through
 * the code table. It copies list prices into those rows, shows missing prices or unmatched items
 * in ErrorViewFrm, and may stop there. It then sums each item's rounded price × content and writes
 * the totals through XxjMaterialDataDb before reloading. The rounding-digit fields set at the
 * start control every rounding step below.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using DevExpress.LookAndFeel;
using System.Data;
using RaldaZa.QD2013.DataProcess;
using RaldaZa.Framework.Extension;
using RaldaZa.QD2013.QDCommon;
using RaldaZa.QD2013.Data.Entity;
using RaldaZa.QD2013.Data;
using System.Data.SqlClient;
using System.Data.SQLite;


namespace 信息价维护
{
    public partial class MatPriceServiceFrm : System.Windows.Forms.Form
    {
        private void btnImport_Click(object sender, EventArgs e)
        {
            if (MessageBox.Show("您即将导入全国信息价！请注意系统将强制按材料编码更新材料名称，规格型号，单位等信息", "导入全国信息价", MessageBoxButtons.OKCancel) != DialogResult.OK)
                return;

            // Digits used later: content is rounded to 5, unit prices to 2, each price × content
            // product to 5, and the final totals to 2.
            okXgTcGAgG = 5;
            P0rgHb2knj = 2;
            PiZguS51GI = 5;
            BBYg3h1fEd = 2;

            List<XXJMaterialData> combined = new List<XXJMaterialData>();
            foreach (var item in cAQszSojGW)
            {
                if (item.type == "组合材料")
                    combined.Add(item);
            }

            DataTable detailTable = (DataTable)this.eVSgKjKNAK.GetDetailTable();
            DataTable codeTable = (DataTable)this.eVSgKjKNAK.GetCodeTable();
            codeTable.Columns.RemoveAt(15);
            codeTable.Columns.RemoveAt(14);
            codeTable.Columns.RemoveAt(13);
            codeTable.Columns.RemoveAt(12);
            codeTable.Columns.RemoveAt(11);
            codeTable.Columns.RemoveAt(10);
            codeTable.Columns.RemoveAt(9);
            codeTable.Columns.RemoveAt(8);
            codeTable.Columns.RemoveAt(7);
            codeTable.Columns.RemoveAt(6);
            codeTable.Columns.RemoveAt(5);
            codeTable.Columns.RemoveAt(4);
            codeTable.Columns.RemoveAt(3);
            codeTable.Columns.RemoveAt(1);

            // Copy followed by Clear gives an empty table with the detail table's schema.
            DataTable dtfilter = detailTable.Copy();
            dtfilter.Clear();

            foreach (var item in combined)
            {
                try
                {
                    // Takes column 0 of the first code-table row with this material code. No match
                    // or a failed parse throws into the empty catch, so that item is skipped; an
                    // id of 0 is skipped as well.
                    int id = int.Parse(codeTable.Select("材料编码='" + item.code + "'")[0][0].ToString());
                    if (id != 0)
                    {
                        DataRow[] rows = detailTable.Select("编码='" + id + "'");
                        for (int k = 0; k < rows.Length; k++)
                        {
                            dtfilter.ImportRow(rows[k]);
                        }
                    }
                }
                catch { }
            }

            // Matches on "编码" against every list item, so when several items match, the last one's
            // prices stay in the row.
            foreach (DataRow dr in dtfilter.Rows)
            {
                foreach (var item in cAQszSojGW)
                {
                    if (dr["编码"].ToString() == item.code)
                    {
                        dr["材料单价(除税)"] = item.NotTaxPrice;
                        dr["市场单价备注"] = item.TaxPriceAverage;
                    }
                }
            }

            // A combined item is added once for each matching row, which can create repeats.
            List<XXJMaterialData> datasource2 = new List<XXJMaterialData>();
            foreach (var item in combined)
            {
                foreach (DataRow dr in dtfilter.Rows)
                {
                    if (dr["材料编码"].ToString() == item.code)
                        datasource2.Add(item);
                }
            }

            // Walks backward from the end and removes later entries equal to an earlier one,
            // keeping first occurrences. Removing from the back avoids skipping elements.
            for (int a = 0; a < datasource2.Count; a++)
            {
                for (int b = datasource2.Count - 1; b > a; b--)
                {
                    if (datasource2[a] == datasource2[b])
                        datasource2.RemoveAt(b);
                }
            }

            // Combined items that matched no row in dtfilter.
            List<XXJMaterialData> notFound = combined.Except(datasource2).ToList();

            DataTable missing = dtfilter.Copy();
            missing.Rows.Clear();
            foreach (DataRow dr in dtfilter.Rows)
            {
                // DBNull converts to an empty string, so null prices also land here.
                if (dr["材料单价(除税)"].ToString() == "" || dr["市场单价备注"].ToString() == "")
                    missing.ImportRow(dr);
            }
            // Distinct rows over these six columns, in a table named "Error".
            DataTable errorTable = missing.DefaultView.ToTable("Error", true, new string[] { "编码", "材料名称", "规格型号", "单位", "材料单价(除税)", "市场单价备注" });

            if (errorTable.Rows.Count != 0 || notFound.Count != 0)
            {
                // The dialog is modal; field i is read only after it closes, and a value of 1 ends
                // the import.
                new ErrorViewFrm() { dt = errorTable, list = notFound }.ShowDialog();
                if (i == 1)
                    return;
            }

            // Zeroes the accumulators of matched items only, so each sum below starts from 0.
            // Unmatched items keep their existing averages.
            foreach (DataRow dr in dtfilter.Rows)
            {
                foreach (var item in combined)
                {
                    if (item.code == dr["材料编码"].ToString())
                    {
                        item.NotTaxPriceAverage = 0;
                        item.TaxPriceAverage = 0;
                    }
                }
            }

            foreach (DataRow dr in dtfilter.Rows)
            {
                foreach (var item in combined)
                {
                    if (item.code != dr["材料编码"].ToString())
                        continue;

                    // Example: content 2.5 and a price of 4.2 add 10.5 to the item's total. DBNull
                    // values count as 0.
                    double content = dr["含量"] == DBNull.Value ? 0 : dr.FieldAs<double>("含量");
                    content = Math.Round(content, okXgTcGAgG, MidpointRounding.AwayFromZero);
                    double notTaxPrice = dr["材料单价(除税)"] == DBNull.Value ? 0 : dr.FieldAs<double>("材料单价(除税)");
                    notTaxPrice = Math.Round(notTaxPrice, P0rgHb2knj, MidpointRounding.AwayFromZero);
                    double taxPrice = dr["市场单价备注"] == DBNull.Value ? 0 : dr.FieldAs<double>("市场单价备注");
                    taxPrice = Math.Round(taxPrice, P0rgHb2knj, MidpointRounding.AwayFromZero);

                    item.NotTaxPriceAverage = item.NotTaxPriceAverage + Math.Round(notTaxPrice * content, PiZguS51GI, MidpointRounding.AwayFromZero);
                    item.TaxPriceAverage = item.TaxPriceAverage + Math.Round(taxPrice * content, PiZguS51GI, MidpointRounding.AwayFromZero);
                }
            }

            foreach (var item in combined)
            {
                // Totals are rounded once more after all components have been added.
                item.NotTaxPriceAverage = Math.Round(item.NotTaxPriceAverage, BBYg3h1fEd, MidpointRounding.AwayFromZero);
                item.TaxPriceAverage = Math.Round(item.TaxPriceAverage, BBYg3h1fEd, MidpointRounding.AwayFromZero);
            }

            // The database object is built from the selected combo value and F9BgLpNhmQ.
            this.E6jgMKUfhu = new RaldaZa.QD2013.Data.XxjMaterialDataDb(this.BYrgYmrFEa.ComboBox.SelectedValue.ToString(), F9BgLpNhmQ);

            foreach (var item in combined)
            {
                XXJB b = new XXJB();
                b.CLBM = item.code;
                // Converting through the string form of the double gives the decimal value of its
                // printed digits.
                b.CLDJ = Convert.ToDecimal(item.TaxPriceAverage.ToString());
                b.bhscldj = Convert.ToDecimal(item.NotTaxPriceAverage.ToString());
                // Writes every combined item, including unmatched ones, whose existing averages
                // were left unchanged.
                this.E6jgMKUfhu.UpdateBcpPrice(item.code, b.CLDJ, b.bhscldj);
            }

            RefreshGrid();
            LoadData(null, 0, null);
        }

        /// <summary>
        /// Opens AverageCombinedXxjFrm modally.
        /// </summary>
        private void christmas_dropdown_btn_Click(object sender, EventArgs e)
        {
            new AverageCombinedXxjFrm().ShowDialog();
        }
    }
}
