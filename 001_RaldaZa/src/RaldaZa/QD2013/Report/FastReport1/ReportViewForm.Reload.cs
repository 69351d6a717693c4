/*
 * Reloads the report in the background and selects the first report node in the tree. Each
 * ReloadReport call cancels the previous reload's token, then starts a task that registers data,
 * calls i4XskthD7ua and finally moves to the UI thread to prepare and show the report. Every step
 * checks the token, so a reload that a newer call has replaced stops early. SelectFirstReportItem
 * walks the tree depth-first and selects one node.
 */
using DevExpress.XtraTab;
using System;
using System.CodeDom;
using System.Threading;
using System.Threading.Tasks;
using System.Windows.Forms;
using System.Xml.Linq;
using RaldaZa.Framework.Core;
using RaldaZa.QD2013.Model;
using FastReport;

namespace RaldaZa.QD2013.Report.FastReport1 {
    public partial class ReportViewForm : BaseDocumentExpansionView {


        private void FastReportForm_Load(object sender, EventArgs e) {
        }

        /// <summary>
        /// Counts reload tasks that are running: it goes up at the start of each task and down in
        /// its finally block.
        /// </summary>
        private int i = 0;
        CancellationTokenSource ctMap = null;
        public void ReloadReport() {
            //加载报表模板           
            var newCtMap = new CancellationTokenSource();
            var token = newCtMap.Token;
            // Cancels the running reload before replacing it, so only the latest call goes on to
            // show its result.
            if (ctMap != null) {
                ctMap.Cancel();
            }
            ctMap = newCtMap;
            ReportItem reportItem = zn78gs8sf2();

            Task.Run(() => {
                try {
                    this.i = this.i + 1;
                    if (token.IsCancellationRequested) return;
                    ReportViewHelper.RegisterData(this.zn7sto8rsrI, reportItem.Views, token);
                    if (token.IsCancellationRequested) return;
                    this.i4XskthD7ua(this.zn7sto8rsrI, this.Workspace.ActiveCatalog);
                    if (token.IsCancellationRequested) return;

                    // Prepare and ShowPrepared run on the form's thread through Invoke. The token
                    // is checked again because a newer reload may have cancelled this one while it
                    // waited.
                    this.Invoke(new Action(() => {
                        try {
                            if (token.IsCancellationRequested) return;
                            if (this.zn7sto8rsrI.Prepare()) {
                                this.zn7sto8rsrI.ShowPrepared(this);
                            }
                        }
                        catch (Exception ex) {
                            Console.WriteLine(ex);
                            LogHelper.LogError(ex);
                        }
                    }));
                }
                catch (Exception ex) {
                    LogHelper.LogError(ex);
                }
                finally {
                    this.i = this.i - 1;
                }
            });
        }


        private void SelectFirstReportItem(TreeNodeCollection rootNodes) {
            int i = 0;
            Action<TreeNodeCollection> action = null;
            // The lambda is first declared as null so that it can call itself on child nodes.
            // Nothing changes if a node is already selected. Otherwise the first ReportItem found
            // depth-first is selected, and the SelectedNode check skips every later one.
            action = nodes => {
                if (nodes == null) return;
                if (reportTreeView.SelectedNode != null) return;
                foreach (TreeNode m in nodes) {
                    if (m.Tag is ReportItem && reportTreeView.SelectedNode == null) {
                        i = i + 1;
                        reportTreeView.SelectedNode = m;
                        continue;
                    }
                    action(m.Nodes);
                }
            };
            action(rootNodes);
        }
    }
}
