/*
 * Prints the tree's nodes, or turns them into a PDF, from a button click. When JtLsJNFMtUB is at
 * index 0, a FastReport print dialog is shown and the nodes go straight to the chosen printer. At
 * any other index, a PDF is built through outputBinder and outputReport, which are always disposed
 * afterwards. Changing the selection shows or hides the footer controls. CreateFile copies a
 * template file, chosen by data provider, to a temporary path.
 */
using System;
using System.Collections.Generic;
using System.Drawing.Printing;
using System.IO;
using System.Windows.Forms;
using RaldaZa;
using DevExpress.XtraTreeList.Nodes;

namespace RaldaZa.QD2013.Report.FastReport1
{
	public partial class MultiOutFrm : Form
	{
		private void btnPrintDirect_Click(object sender, EventArgs e)
		{
			// nameCounters gets a new, empty dictionary on every click, so counts from an earlier
			// print run are not carried over.
			nameCounters = new Dictionary<string, int>();
			if (JtLsJNFMtUB.SelectedIndex == 0)
			{
				using (global::FastReport.Report report = new global::FastReport.Report())
				{
					report.IsValid = () => IsReportValid();
					PrinterSettings printerSettings;
					if (report.ShowPrintDialog(out printerSettings))
					{
						// The printer name is upper-cased before the Contains test, and a matching
						// printer ends the click with a message instead of printing.
						if (printerSettings.PrinterName.ToUpper().Contains(HwHp17KdMbb9H16exS3.H3gSDMKsHDQ8wrt746O.YOOnZ6LLN90(515358)))
						{
							MessageBox.Show(HwHp17KdMbb9H16exS3.H3gSDMKsHDQ8wrt746O.YOOnZ6LLN90(515368), HwHp17KdMbb9H16exS3.H3gSDMKsHDQ8wrt746O.YOOnZ6LLN90(139552));
							return;
						}
						// LoadTreeList only sets up the progress bar, so it runs before any output
						// work advances it.
						LoadTreeList(tlMain.Nodes);
						PrintDirect(tlMain.Nodes, printerSettings);
					}
				}
				return;
			}
			try
			{
				LoadTreeList(tlMain.Nodes);
				OutPutExcle(tlMain.Nodes, OutPutType.Pdf);
				// A null outputBinder skips filling, the footer and PDF printing, and nothing is
				// printed.
				if (outputBinder != null)
				{
					outputBinder.FillReport(outputReport, null, GetFillOption());
				}
				if (ayPsJ9MJqXY.Checked)
				{
					PdfBinder footBinder = outputBinder as PdfBinder;
					if (footBinder != null)
					{
						// The footer text comes from the selected item of PXosJRIvA7J and is added
						// before PrintPdf runs.
						footBinder.AddFoot((string)PXosJRIvA7J.SelectedItem);
					}
				}
				PdfBinder pdfBinder = outputBinder as PdfBinder;
				if (pdfBinder != null)
				{
					pdfBinder.PrintPdf();
				}
			}
			finally
			{
				// The binder and report are disposed even when a step throws, and both fields are
				// cleared so a later click does not reuse them.
				var binder = outputBinder;
				if (binder != null)
				{
					binder.Dispose();
				}
				outputBinder = null;
				var mrpt = outputReport;
				if (mrpt != null)
				{
					mrpt.Dispose();
				}
				outputReport = null;
				GC.Collect();
			}
		}

		private void cmbReport_SelectedIndexChanged(object sender, EventArgs e)
		{
			// Index 0 hides and unchecks the footer option, and any other index shows it checked
			// by default.
			if (JtLsJNFMtUB.SelectedIndex != 0)
			{
				ayPsJ9MJqXY.Visible = true;
				PXosJRIvA7J.Visible = true;
				ayPsJ9MJqXY.Checked = true;
			}
			else
			{
				ayPsJ9MJqXY.Visible = false;
				PXosJRIvA7J.Visible = false;
				ayPsJ9MJqXY.Checked = false;
			}
		}

		private void LoadTreeList(TreeListNodes nodes)
		{
			int max = 0;
			// CountNodes adds to max through ref, so 25 nodes give a progress range of 0 to 25
			// that moves one step at a time.
			CountNodes(nodes, ref max);
			progressBar.Visible = true;
			progressBar.Properties.Minimum = 0;
			progressBar.Properties.Maximum = max;
			progressBar.Position = 0;
			progressBar.Properties.Step = 1;
		}

		private void UpdateCtrls(bool bEnabled = true)
		{
			Cy6sJ1yc6Ci.Enabled = bEnabled;
			iEwsJDwFjLt.Enabled = bEnabled;
			GspsJj8EHSx.Enabled = bEnabled;
			ylgsJAXQ8mh.Enabled = bEnabled;
			KkJsJWWfJcO.Enabled = bEnabled;
			o0vsJVtmI3M.Enabled = bEnabled;
			USfsJe16n5F.Enabled = bEnabled;
			kVbsJHJ8kJx.Enabled = bEnabled;
			dpmsJQUSBul.Enabled = bEnabled;
			kPasJ352lWE.Enabled = bEnabled;
			JtLsJNFMtUB.Enabled = bEnabled;
			ayPsJ9MJqXY.Enabled = bEnabled;
			PXosJRIvA7J.Enabled = bEnabled;
		}

		private string CreateFile()
		{
			// The template's file name depends on whether the data provider is SQLite.
			string sourceFile = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, HwHp17KdMbb9H16exS3.H3gSDMKsHDQ8wrt746O.YOOnZ6LLN90(175066), GetDataProvider() == DataProvider.SQLite ? HwHp17KdMbb9H16exS3.H3gSDMKsHDQ8wrt746O.YOOnZ6LLN90(515430) : HwHp17KdMbb9H16exS3.H3gSDMKsHDQ8wrt746O.YOOnZ6LLN90(515408));
			string text = Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString());
			if (!File.Exists(sourceFile))
			{
				throw new Exception(HwHp17KdMbb9H16exS3.H3gSDMKsHDQ8wrt746O.YOOnZ6LLN90(515454));
			}
			// The copy goes to a new GUID-named temp file and overwrites any existing file, and
			// the caller gets that temp path.
			File.Copy(sourceFile, text, true);
			return text;
		}

		protected override void Dispose(bool disposing)
		{
			if (disposing && components != null)
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}
	}
}
