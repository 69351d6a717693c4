/*
 * Prints, previews and pages through FastReport reports for the current document, and reloads the
 * form's report state on refresh. The print handler takes the checked report tree nodes in order,
 * loads each node's layout into one report, prepares them with append and writes a PDF to the path
 * picked in the save dialog, optionally adding an .xlsx. The paging handlers change the preview
 * control's page number and echo it into the toolbar text box. RefreshData rebuilds the shared
 * report object and data helper through InitReport, refills and indexes the scheme combo box,
 * builds data, then re-outputs the selected item or selects the first one.
 */
using RaldaZa.Framework.UIBase;
using RaldaZa.QD2013.Model;
using RaldaZa.QD2013.Report.GenerateData;
using FastReport;
using FastReport.Preview;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Forms;
using DevExpress.Spreadsheet;
using Newtonsoft.Json.Linq;
using RaldaZa.Framework;
using Newtonsoft.Json;
using System.Drawing.Printing;
using System.Xml.Linq;
namespace RaldaZa.QD2013.Report.FastReport1
{
    public partial class ReportViewForm : BaseDocumentExpansionView
    {
        private void tsbtnOPrint_Click(object sender, EventArgs e)
        {
            // When this check is true, a message is shown and nothing is printed.
            if (Mb6b8XnaXaFIEG6xfpZe())
            {
                DmlJtZnabofubedTEK73(HwHp17KdMbb9H16exS3.H3gSDMKsHDQ8wrt746O.YOOnZ6LLN90(517264), HwHp17KdMbb9H16exS3.H3gSDMKsHDQ8wrt746O.YOOnZ6LLN90(139552));
                return;
            }
            if (!CanOutPut(true))
                return;
            List<TreeNode> nodes = new List<TreeNode>();
            // Collects every checked node in the whole report tree; if none is checked, a message
            // asks the user to choose reports to output.
            GetTreeNodeAllChecked(reportTreeView.Nodes, nodes, null);
            if (nodes.Count == 0)
            {
                DmlJtZnabofubedTEK73("选择需要输出的报表！", HwHp17KdMbb9H16exS3.H3gSDMKsHDQ8wrt746O.YOOnZ6LLN90(139552));
                return;
            }
            // The save dialog starts with a name derived from the document; cancelling ends the
            // handler before any PDF binder is created.
            qRssfbQsIca.FileName = (string)KVdaNZnan0HVhkMxTOpK(Document);
            if (qRssfbQsIca.ShowDialog() != DialogResult.OK)
                return;
            PdfBinder pdf = new PdfBinder();
            try
            {
                // One report object is reused for all checked nodes. Each layout is loaded into it
                // and prepared in turn, appending its pages, so the nodes are processed in tree order.
                FastReport.Report tempRpt = new FastReport.Report();
                // As in InitReport, IsValid is given a delegate that returns false.
                tempRpt.IsValid = () =>
                {
                    return false;
                };
                string xml = null;
                foreach (var node in nodes)
                {
                    // Nodes without a ReportItem tag are skipped and add no pages.
                    var scheme = node.Tag as ReportItem;
                    if (scheme == null)
                        continue;
                    xml = mJ2skucOtwp(scheme.RelatedElement);
                    xml = (string)MGp6tdnauqcXRojg3ZB5(k2FxERna6Xbxq7wUrE6t(), HfvsRfnLsZDUeMHB1bms(HwHp17KdMbb9H16exS3.H3gSDMKsHDQ8wrt746O.YOOnZ6LLN90(175066), xml));
                    PreviewControl pre = new PreviewControl();
                    // When this test on the report and the layout text is false, the node is
                    // skipped before Load, so only earlier nodes' pages remain.
                    if (!s5fhFqnO7HUrNShxoxpi(p4i6iln4v3DcO5GsxKbC(tempRpt), xml))
                        continue;
                    PtGWChnak4B24L87oaEj(tempRpt, HwHp17KdMbb9H16exS3.H3gSDMKsHDQ8wrt746O.YOOnZ6LLN90(515038));
                    tempRpt.Load(xml);
                    // Data from the scheme's views is registered after Load and before Prepare so
                    // the freshly loaded layout can bind to it.
                    ReportViewHelper.RegisterData(tempRpt, scheme.Views);
                    i4XskthD7ua(tempRpt, Document as GcCatalog);
                    // Preparing with append adds this layout's pages to those of the earlier nodes.
                    tempRpt.Prepare(true);
                }
                // All appended pages from the loop go into a single PDF at the chosen path.
                pdf.FillReport(tempRpt, qRssfbQsIca.FileName, QhY1bhna9Rgo4nCAGLeX());

                // When this call returns true, the same prepared report is also exported next to
                // the PDF with the extension swapped, so report.pdf gives report.xlsx.
                if (n6G1rTnavx9EnvHm5BoE(HwHp17KdMbb9H16exS3.H3gSDMKsHDQ8wrt746O.YOOnZ6LLN90(517986), HwHp17KdMbb9H16exS3.H3gSDMKsHDQ8wrt746O.YOOnZ6LLN90(139552)))
                {
                    ReportViewHelper.ExportToXls(System.IO.Path.ChangeExtension(qRssfbQsIca.FileName, ".xlsx"), tempRpt);
                }
                Oa7skJ5EILe();
            }
            catch (Exception ex)
            {
                // Any failure while loading, preparing or exporting is written to the console and
                // shown to the user; the finally block still disposes the PDF binder.
                Console.WriteLine(ex);
                DmlJtZnabofubedTEK73(ex.Message, HwHp17KdMbb9H16exS3.H3gSDMKsHDQ8wrt746O.YOOnZ6LLN90(139552));
            }
            finally
            {
                pdf?.Dispose();
            }
            // Runs whether or not output succeeded; InitReport calls the same method.
            zS5NOun4SOyrDTWjaS6b();
        }

        private void tsbtnOPreview_Click(object sender, EventArgs e)
        {
            // Uses the same two guards as printing before acting on the shared report.
            if (Mb6b8XnaXaFIEG6xfpZe())
            {
                DmlJtZnabofubedTEK73(HwHp17KdMbb9H16exS3.H3gSDMKsHDQ8wrt746O.YOOnZ6LLN90(517264), HwHp17KdMbb9H16exS3.H3gSDMKsHDQ8wrt746O.YOOnZ6LLN90(139552));
                return;
            }
            if (!CanOutPut(true))
                return;
            QILIcYn4piwmgdBrAVtS(zn7sto8rsrI);
            // Output is only repeated when the tree has a current item, matching the end of
            // RefreshData.
            if (dJWFgrna8wxLOk9IHhlp(reportTreeView) != null)
            {
                Oa7skJ5EILe();
            }
        }

        private void txtSerachPageNo_KeyUp(object sender, KeyEventArgs e)
        {
            // TryParse overwrites this value, and on a non-numeric entry the page is left
            // unchanged.
            int pageNo = 1;
            if (e.KeyCode == Keys.Return)
            {
                if (toolStripTextBox.Text != null)
                {
                    if (Int32.TryParse(toolStripTextBox.Text. ToString(),out pageNo))
                    {
                        previewControl.PageNo = pageNo;
                    }
                }
            }
        }

        private void tslblnextPage_Click(object sender, EventArgs e)
        {
            // Goes to page 1 and shows it in the text box.
            previewControl.PageNo = 1;
            toolStripTextBox.Text = previewControl.PageNo.ToString();
        }

        private void tslblPre_Click(object sender, EventArgs e)
        {
            // The text box is refilled from the control's PageNo after the change, so it shows the
            // page the control actually holds.
            previewControl.PageNo--;
            toolStripTextBox.Text = previewControl.PageNo.ToString();
        }

        private void tslblnext_Click(object sender, EventArgs e)
        {
            previewControl.PageNo++;
            toolStripTextBox.Text = previewControl.PageNo.ToString();
        }

        private void tslblendpage_Click(object sender, EventArgs e)
        {
            // Jumps to the last page by using PageCount as the page number.
            previewControl.PageNo = previewControl.PageCount;
            toolStripTextBox.Text = previewControl.PageNo.ToString();
        }

        private void previewControl_Click(object sender, EventArgs e)
        {
            // The shared report is only passed on when this check on the preview control is true.
            if (Kq0NL6n4owhkBZ4IAIc0(previewControl))
                F2dSCan4Pf2sd5p4QAXq(zn7sto8rsrI, p4i6iln4v3DcO5GsxKbC(zn7sto8rsrI));
        }
        private void ReportViewForm_Loaded(object sender, EventArgs e)
        {
            feftXGn43PknlkwNvp4m(previewControl);
        }
        /// <summary>
        /// Clears the report and helper fields and runs the same cleanup call as after printing,
        /// then creates a new report and a data helper bound to the workspace.
        /// </summary>
        private void InitReport()
        {
            zn7sto8rsrI = null;
            _generateDataHelper = null;
            zS5NOun4SOyrDTWjaS6b();
            zn7sto8rsrI = new FastReport.Report();
            zn7sto8rsrI.IsValid = () =>
            {
                return false;
            };
            _generateDataHelper = new GenerateDataHelper();
            nMD6QRn4lo2sNdaPIDR6(_generateDataHelper, Workspace);
        }
        public override void RefreshData()
        {
            if (kJ4Qg6n4FmorF0BuS9vX(Document))
            {
                // A new empty dictionary keyed by long replaces the old one before the following
                // call.
                A00stVS1ipP = new Dictionary<long, string>();
                MmreWpn48CNFVj7qVqVd();
            }
            InitReport();
            LoadReportSchemes();
            UpdateSchemeIndex();
            using (WaitDialogChanger waitDialog = new WaitDialogChanger(HwHp17KdMbb9H16exS3.H3gSDMKsHDQ8wrt746O.YOOnZ6LLN90(498738), HwHp17KdMbb9H16exS3.H3gSDMKsHDQ8wrt746O.YOOnZ6LLN90(498768), null))
            {
                if (Document is Dxgc)
                {
                    // A Dxgc document with no default schemes ends the refresh here unless the
                    // other check is true; the using block still closes the wait dialog and the
                    // tree selection below is skipped.
                    if (ReportSchemesHelper.GetDefaultSchemes(Document).Count == 0 && !WLwKcon4eWgaZEIjdLJw())
                        return;
                }

                if (!CanOutPut(true))
                {
                    RNl3epn4YgJ3XbBWcvYn(HwHp17KdMbb9H16exS3.H3gSDMKsHDQ8wrt746O.YOOnZ6LLN90(518006), HwHp17KdMbb9H16exS3.H3gSDMKsHDQ8wrt746O.YOOnZ6LLN90(139552));
                    return;
                }

                TQysk8fDirF();
                BuildData(waitDialog, null, null);
                // lastRefreshDocumentType is set after this test on every pass that reaches it, so
                // the next refresh compares against this document's type name.
                if (s5fhFqnO7HUrNShxoxpi(Document.GetType().ToString(), lastRefreshDocumentType))
                {
                    wSbl3jnORTKTBSBb45aY(qfmskZyL2K6(), false);
                    dHostchcnj5 = ReportSchemesHelper.GetDefaultScheme(Document, true);
                    ACFskTdwPv3(dHostchcnj5, es7st1LZegf);
                }
                lastRefreshDocumentType = Document.GetType().ToString();
            }

            // Re-outputs the current tree item if there is one, otherwise selects the first report
            // item.
            if (dJWFgrna8wxLOk9IHhlp(reportTreeView) != null)
                Oa7skJ5EILe();
            else
                SelectFirstReportItem(reportTreeView.Nodes);

            if (WLwKcon4eWgaZEIjdLJw())
                jvPReBn4zk6pi4tgaHHq(DfrREXn4NqlcZ00wgm8P(Document), false, false);
        }
        /// <summary>
        /// Picks the combo index by priority: the first check gives 2, the second 3, a "Category"
        /// match 1, otherwise 0; nothing is set when the earlier check fails.
        /// </summary>
        private void UpdateSchemeIndex()
        {
            bool isCategory = xAQ20hna2VTMbWd7Hw5p(RJP3jxnvrUOrCL7I0WQN(Document), "Category");
            if (!opZ6A9nvjgsdfXxluNOB())
                return;
            if (ePl8E6nv7wKpGAAryCm5())
                toolStripComboBox.SelectedIndex = 2;
            else if (WLwKcon4eWgaZEIjdLJw())
                toolStripComboBox.SelectedIndex = 3;
            else if (isCategory)
                toolStripComboBox.SelectedIndex = 1;
            else
                toolStripComboBox.SelectedIndex = 0;
        }
        /// <summary>
        /// The selection handler is detached while the combo is refilled and reattached in finally,
        /// so neither clearing nor selecting here raises it, even if loading throws.
        /// </summary>
        private void LoadReportSchemes()
        {
            toolStripComboBox.SelectedIndexChanged -= tsCbFileNames_SelectedIndexChanged;
            try
            {
                toolStripComboBox.Items.Clear();
                int specifyIndex = -1;
                // The name comes from the document, falling back to the filter style name when it
                // is null or empty.
                string schemeName = (string)j67bHXnvq2A0l85xpt2M(Document);
                if (string.IsNullOrEmpty(schemeName))
                {
                    schemeName = GetFilterStyleName(Document);
                }
                List<ReportScheme> defaultSchemes = ReportSchemesHelper.GetDefaultSchemes(Document);
                for (int i = 0; i < defaultSchemes.Count; i++)
                {
                    ReportScheme reportScheme = defaultSchemes[i];
                    toolStripComboBox.Items.Add(reportScheme.Name);
                    // After the first match, later schemes are still added to the list but no
                    // longer compared; with schemes A, B, C and name B the index is 1.
                    if (specifyIndex != -1)
                        continue;
                    if (string.IsNullOrEmpty(schemeName))
                    {
                        if (a2OyNPnv6lDepE5HhxoV(reportScheme))
                        {
                            specifyIndex = i;
                        }
                    }
                    else if (schemeName == reportScheme.Name)
                    {
                        specifyIndex = i;
                    }
                }
                // If nothing matched, the index stays at the value left by clearing the items.
                if (specifyIndex != -1)
                {
                    toolStripComboBox.SelectedIndex = specifyIndex;
                }
            }
            finally
            {
                toolStripComboBox.SelectedIndexChanged += tsCbFileNames_SelectedIndexChanged;
            }
        }
    }
}
