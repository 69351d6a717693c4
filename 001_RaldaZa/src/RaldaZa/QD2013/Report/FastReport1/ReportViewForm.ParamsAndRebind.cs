using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using DevExpress.Utils;
using DevExpress.XtraBars;
using DevExpress.XtraEditors;

using RaldaZa.Framework.Utility;
using RaldaZa.Framework.UIBase;
using RaldaZa.QD2013.BLL;
using RaldaZa.QD2013.Common;
using RaldaZa.QD2013.Model;

using FastReport;
using DevExpress.XtraEditors.Controls;
using Newtonsoft.Json;
using FastReport.Export.Pdf;

namespace RaldaZa.QD2013.Report.FastReport1
{
    /// <summary>
    /// 报表窗体
    /// </summary>
    public partial class ReportViewForm : BaseDocumentExpansionView
    {
        private bool IsLoadExecuting
        {
            set
            {
                A3Vstiu6f4l = value;
            }

            get
            {
                return A3Vstiu6f4l;
            }
        }

        /// <summary>
        /// Prints several reports in one batch. Nothing is shown or printed when
        /// IsReportReadServever() is true or CanOutPut() returns false.
        /// </summary>
        internal void MultiOutPrint()
        {
            if (IsReportReadServever())
            {
                XtraMessageBox.Show("[517264]", "[139552]");
                return;
            }

            if (!this.CanOutPut()) return;

            // A report still loading in the background is cancelled before the batch starts. The
            // wait is capped at 1000 ms, so the dialog can open before that load has fully
            // stopped.
            if (AVtsteFlM0L != null && this.y3mstWnuwoV > 0)
            {
                AVtsteFlM0L.Cancel();
                zn7sto8rsrI.Prepare();
                DOcstHufqcm.Wait(1000);
            }

            wSbl3jnORTKTBSBb45aY(qfmskZyL2K6(), false);

            var frm = new MultiOutFrm(this.Workspace, ReportSchemesHelper.GetDefaultScheme(this.Document, true),
                this.BuildData, this.zn7sto8rsrI, this.i4XskthD7ua,
                this.es7st1LZegf, MultiOutFrm.OutPutType.Print, this.A00stVS1ipP, (string)this.toolStripComboBox.SelectedItem);
            // A style marked IsTableStyle takes precedence. NxesthXIgx1 is used only when no such
            // style exists or its ReportStyles is null.
            var tableStyle1 = this.es7st1LZegf.Find(IsTableStyle)?.ReportStyles;
            frm.ReportStyles = tableStyle1 ?? this.NxesthXIgx1;
            frm.PrintSetup = this.printSetupControl.PrintSetup;
            frm.ShowDialog();
            this.Refresh();
        }

        private void btnSynthesicFee_Click(object sender, EventArgs e)
        {
        }

#if SECOND_COPY // another version's publishing of parameter names to its key drive (KeyDrive, CurrentModel.TotalXmRations); nothing calls these two
        /// <summary>
        /// Rebuilds the parameter names from the current project's items and publishes them to
        /// KeyDrive.Current. With no current model the joined list is empty.
        /// </summary>
        private void BuildParamNames()
        {
            // Both fields are reset first, so a previous project's names and loading state never
            // survive a rebuild.
            this.IsLoadExecuting = false;
            this.RSPstRE2OH5 = string.Empty;

            IEnumerable<string> names = new List<string>();
            if (this.DocumentWorkspace.CurrentModel != null)
            {
                names = ((GcCatalog)this.DocumentWorkspace.CurrentModel).TotalXmRations();
            }

            this.RSPstRE2OH5 = string.Join("[46726]", names);
            KeyDrive.Current.ReportParamNames = this.RSPstRE2OH5;
        }

        private void UpdateLoadExecuting()
        {
            // Without parameter names there is nothing to load, so the KeyDrive check is skipped.
            if (string.IsNullOrEmpty(this.RSPstRE2OH5))
            {
                this.IsLoadExecuting = false;
                return;
            }

            this.IsLoadExecuting = KeyDrive.Current.Check(0);
        }

#endif

        private void tsCbFileNames_SelectedIndexChanged(object sender, EventArgs e)
        {
            var reportName = (string)this.toolStripComboBox.SelectedItem;
            if (string.IsNullOrEmpty(reportName)) return;

            this.ReBindReport(reportName);
        }

        private void ReBindReport(string reportName)
        {
            if (string.IsNullOrEmpty(reportName))
            {
                return;
            }

            // The report has to be selected before LoadItems, because the scheme and filters are
            // reloaded for whichever report is current.
            this.Document.ReportScheme = reportName;
            this.dHostchcnj5 = ReportSchemesHelper.GetDefaultScheme(this.Document, true);
            ACFskTdwPv3(this.dHostchcnj5, this.es7st1LZegf);
        }

        public bool CanOutPut(bool isShowMessage = true)
        {
            // This branch allows output without checking authorization.
            if (IsReportReadServever())
            {
                return true;
            }

            return RaldaZa.QD2013.Lock.SafeJjLock.MySafeJjLock.ExistMainId();
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
    }
}
