/*
 * Adjusts and exports the cost analysis tree list of the form. ShowCurrentYgColunm scans the child
 * bands under three parent bands, captioned EditAddCost, Options and ClearingProject. Among those
 * whose caption contains 审减, it shows only the band numbered for the period after the document's
 * last one, and it leaves all other bands as they are. btnExportExcel_Click asks for an .xls path
 * and writes the tree list there, and Dispose releases the designer components.
 */
using System;
using DevExpress.Utils;
using DevExpress.XtraTreeList.Columns;
using DevExpress.XtraTreeList.Data;
using System.Windows.Forms;
using System.Linq;
using System.Text.RegularExpressions;
using System.Data;
using NPOI.HSSF.UserModel;
using NPOI.HPSF;
using NPOI.POIFS.FileSystem;
using RaldaZa.配套服务.Auxiliary;

namespace RaldaZa.QD2013.费用编辑.Forms.造价分析
{
    public partial class CostAnalysisFrm : global::费用编辑.Forms.BaseFeeForm
    {
        /// <summary>
        /// 使当前只显示指定列
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public override void ShowCurrentYgColunm()
        {
            this.HasAddCost = false;
            // The target number is one past the period count: with two periods cunNumber is 3, so
            // only bands whose caption carries 3 stay visible.
            int cunNumber = this.Workspace.Document.Periosds.Count() + 1;
            TreeListBand band = this.tlCostAnalysis.Bands.Where(n => n.Caption == "EditAddCost").FirstOrDefault();
            if (band != null && band.Bands != null)
            {
                foreach (TreeListBand tlb in band.Bands)
                {
                    // The lookahead requires 审减 anywhere in the caption, and the group then takes
                    // the first run of digits after the leading non-digits. For 审减3 the group is
                    // 3; a caption with 审减 but no digits yields an empty group, which never equals
                    // cunNumber, so that band is hidden.
                    Regex reg = new Regex(@"(?=.*审减)\D*(\d*)");
                    // Bands without 审减 are skipped, so their visibility stays as it was.
                    if (!(reg.IsMatch(tlb.Caption)))
                        continue;
                    if (reg.Match(tlb.Caption).Groups[1].Value == cunNumber.ToString())
                        tlb.Visible = true;
                    else
                    {
                        tlb.Visible = false;
                    }
                }
            }
            // The same matching rule is applied to the Options band and then to the
            // ClearingProject band; a missing parent band is passed over.
            band = this.tlCostAnalysis.Bands.Where(n => n.Caption == "Options").FirstOrDefault();
            if (band != null && band.Bands != null)
            {
                foreach (TreeListBand tlb in band.Bands)
                {
                    Regex reg = new Regex(@"(?=.*审减)\D*(\d*)");
                    if (!(reg.IsMatch(tlb.Caption)))
                        continue;
                    if (reg.Match(tlb.Caption).Groups[1].Value == cunNumber.ToString())
                        tlb.Visible = true;
                    else
                    {
                        tlb.Visible = false;
                    }
                }
            }
            band = this.tlCostAnalysis.Bands.Where(n => n.Caption == "ClearingProject").FirstOrDefault();
            if (band != null && band.Bands != null)
            {
                foreach (TreeListBand p in band.Bands)
                {
                    Regex reg = new Regex(@"(?=.*审减)\D*(\d*)");
                    if (!(reg.IsMatch(p.Caption)))
                        continue;
                    if (reg.Match(p.Caption).Groups[1].Value == cunNumber.ToString())
                        p.Visible = true;
                    else
                    {
                        p.Visible = false;
                    }
                }
            }
            // Redraws the form so the changed band visibility shows at once.
            this.Refresh();
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private void btnExportExcel_Click(object sender, EventArgs e)
        {
            using (SaveFileDialog folder = new SaveFileDialog())
            {
                folder.Filter = "Excel文件(*.xls)|*.xls";
                folder.FileName = string.Concat("", folder.FileName);
                folder.Title = "";
                // With no nodes, the dialog is never shown, nothing is written and no message
                // appears.
                if (tlCostAnalysis.Nodes.Count != 0)
                {
                    if (folder.ShowDialog() == DialogResult.OK)
                    {
                        // The export runs only after the user confirms a path, so cancelling
                        // writes no file.
                        this.tlCostAnalysis.ExportToXls(folder.FileName);
                        ToastNotification.Show("", "导出成功!");
                    }
                }
            }
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        protected override void Dispose(bool disposing)
        {
            // components is released only on explicit disposal. The base class is disposed in
            // both cases.
            if (disposing)
            {
                if (components != null)
                {
                    components.Dispose();
                }
            }
            base.Dispose(disposing);
        }
    }
}
