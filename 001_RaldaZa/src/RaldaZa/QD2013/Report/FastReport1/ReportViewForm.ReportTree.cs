/*
 * Drives the report preview form's report tree. Selecting a node resolves it to a report item,
 * loads that item's .frx template into the form's FastReport report, and starts a background task
 * that fetches its data. A cancellation token source, a counter and the task field are shared
 * between selections, so a new choice cancels, aborts and briefly waits for an earlier load before
 * it starts its own. A depth counter, read by both tree event handlers, blocks re-entrant
 * selection. A separate routine fills report parameters from the document's overview items, a
 * generated parameter expression, period totals and configured macros.
 */
using System;
using System.Linq;
using System.Windows.Forms;
using FastReport.Preview;
using RaldaZa.QD2013.QDCommon;
using RaldaZa.QD2013.Model;
using RaldaZa.QD2013.Model.验工.公用;
using System.Threading;
using System.Threading.Tasks;
using DevExpress.XtraEditors;
namespace RaldaZa.QD2013.Report.FastReport1
{
    public partial class ReportViewForm : BaseDocumentExpansionView
    {
        #region 报表控件

        /// <summary>
        /// Runs on each accepted selection change. The order matters: the earlier load is stopped
        /// before a new token source is made, and the template and Preview are set before the data
        /// task starts.
        /// </summary>
        private void InitReportControls()
        {
            ReportItem cItem;
            CancellationToken cancelledToken;

            // An earlier load is treated as running only when a token source exists and the
            // counter is positive. In that case it is cancelled, the report's work is aborted, and
            // the old task gets up to one second to finish; the method then continues either way.
            if (AVtsteFlM0L != null && y3mstWnuwoV > 0)
            {
                AVtsteFlM0L.Cancel();
                zn7sto8rsrI.Abort();
                DOcstHufqcm.Wait(1000);
            }
            // The counter and token source are reset before the selected-node check, so a call
            // with no selection still leaves a fresh source behind.
            y3mstWnuwoV = 0;
            this.AVtsteFlM0L = new CancellationTokenSource();

            if ( reportTreeView.SelectedNode == null )
                return;

            Dgisf7GTT4d.Text = reportTreeView.SelectedNode.Text + "已发生报表：";

            cItem = null;
            // wj tracks the node whose path names the template; for a group it becomes the
            // resolved descendant item node.
            TreeNode wj = reportTreeView.SelectedNode;
            if (reportTreeView.SelectedNode.Tag is ReportItem)
            {
                kQKsffqeEHb.Visible = true;
                cItem = reportTreeView.SelectedNode.Tag as ReportItem;
            }
            // A group selection hides the control and falls back to the first item reached through
            // first children; for example, group > group > item resolves to that item.
            if (reportTreeView.SelectedNode.Tag is ReportGroup)
            {
                kQKsffqeEHb.Visible = false;
                TreeNode gruople = FindFirstCatalog( reportTreeView.SelectedNode.Nodes);
                cItem = (gruople == null ? null : gruople.Tag) as ReportItem;
                wj = gruople;
            }

            // When no item is found, as with an empty group or a first child that is neither type,
            // the preview and report are cleared and no task starts.
            if (cItem == null)
            {
                previewControl.Clear();
                zn7sto8rsrI.Clear();
                return;
            }

            try
            {
                // Any failure in resolving the path or loading either template is swallowed, and
                // the method still goes on to start the data task.
                string path = GetReportPath(wj);
                // Null.frx is loaded first as a base, so a missing item path leaves the report
                // holding that template rather than the previous one.
                this.zn7sto8rsrI.Load(System.IO.Path.Combine("Report", "Null.frx"));
                if (System.IO.File.Exists(path))
                {
                    this.zn7sto8rsrI.Load(path);
                }
                if (this.zn7sto8rsrI.Preview == null)
                {
                    this.zn7sto8rsrI.Preview = this.previewControl;
                }
            }
            catch { }

            // For a group selection this records the group's own text, not the resolved item's.
            lastReportName = reportTreeView.SelectedNode.Text;
            if (reportTreeView.SelectedNode.Parent != null)
                lastReportGroupName = reportTreeView.SelectedNode.Parent.Text;

            // The token is copied into a local so the lambda keeps this load's token even after a
            // later selection replaces the source.
            cancelledToken = this.AVtsteFlM0L.Token;
            DOcstHufqcm = new Task(new Action(() => GetReportData(cItem, cancelledToken)));
            DOcstHufqcm.Start();
        }

        /// <summary>
        /// Only the first child is followed at each level and siblings are never examined. A group
        /// whose first child is an empty group therefore yields null, even if later children hold
        /// items.
        /// </summary>
        private TreeNode FindFirstCatalog(  TreeNodeCollection node )
        {
            TreeNode wj=null;
            if (node.Count > 0)
            {
                wj = node[0];
                if (wj.Tag is ReportGroup && wj != null)
                {
                    return FindFirstCatalog(wj.Nodes);
                }
                if (wj.Tag is ReportItem && wj != null)
                {
                    return wj;
                }
                return null;
            }
            else
            {
                return null;
            }

        }

        /// <summary>
        /// Vetoes selection changes while InitReportControls runs from DelegateSelectedReport,
        /// which keeps the tree on the node being loaded.
        /// </summary>
        private void DelegateUnSelectedReport(object sender, TreeViewCancelEventArgs e)
        {
            if (selectionDepth > 0)
            {
                e.Cancel = true;
            }
        }

        /// <summary>
        /// The handler is unhooked and the depth raised before loading. Both are undone in finally,
        /// so an exception in InitReportControls does not leave the tree locked or the handler
        /// detached.
        /// </summary>
        private void DelegateSelectedReport(object sender, TreeViewEventArgs e)
        {
            if(selectionDepth > 0)
            {
                return;
            }
            reportTreeView.AfterSelect -= new TreeViewEventHandler(this.DelegateSelectedReport);
            selectionDepth++;
            try
            {
                InitReportControls();
            }
            finally
            {
                reportTreeView.AfterSelect += new TreeViewEventHandler(this.DelegateSelectedReport);
                selectionDepth--;
            }

        }

        #endregion 报表控件

        #region 报表操作

        /// <summary>
        /// Fills parameters on sreport, or on the form's own report when sreport is null. Catalog
        /// p, or the workspace's active catalog when p is null, feeds the generated expression.
        /// With no workspace nothing changes. Any exception is logged and the remaining parameters
        /// are left unset.
        /// </summary>
        private void MakeReportAddtionalFields(FastReport.Report sreport = null, GcCatalog p = null)
        {
            string conparamexpression = null;
            try
            {
                if (Workspace == null)
                    return;

                // The form's report is cleared even when a separate sreport is passed.
                zn7sto8rsrI.Parameters.Clear();
                if(sreport != null)
                {
                    sreport.Parameters.Clear();
                }
                else
                {
                    sreport = zn7sto8rsrI;
                }

                // Overview items with a null name are skipped, and a null value becomes an empty
                // string.
                foreach (GcgkItem gkItem in Document.Gcms.Gcgk)
                {
                    if (gkItem.Name == null)
                        continue;
                    sreport.SetParameterValue(gkItem.Name, gkItem.Value ?? "");
                }

                RaldaZa.QD2013.Report.GenerateData.GenerateDataHelper gener = _generateDataHelper;
                string exparam = gener.MakeReportParamExpression(
                    Document,
                    p != null ? p : Workspace.ActiveCatalog);
                conparamexpression = exparam;

                // These partial-sum fields get fixed defaults before the period totals below may
                // overwrite some of them.
                sreport.SetParameterValue(GcgkItemNames.部分工程之和已签订施工合同金额, 0);
                sreport.SetParameterValue(GcgkItemNames.部分工程之和已签订施工合同工程量, "");
                sreport.SetParameterValue(GcgkItemNames.部分工程之和截至当月末完成工程量, 0);
                sreport.SetParameterValue(GcgkItemNames.部分工程之和截至当月末完成金额, 0);
                sreport.SetParameterValue(GcgkItemNames.部分工程之和截至上月完成工程量, "");
                sreport.SetParameterValue(GcgkItemNames.部分工程之和截至上月完成金额, "");
                sreport.SetParameterValue(GcgkItemNames.部分工程之和本月完成金额, "");
                sreport.SetParameterValue(GcgkItemNames.备注, "");
                sreport.SetParameterValue(GcgkItemNames.作废原因, "");
                sreport.SetParameterValue(GcgkItemNames.反馈原因, "");
                sreport.SetParameterValue(GcgkItemNames.附加原因, "");
                sreport.SetParameterValue(GcgkItemNames.附件选择, "");

                double _b;
                int _i;
                // Period sums run only for a qualifying project with an explicit p. Each loop adds
                // periods 0 through GetDyCount() inclusive: if GetDyCount() returns 2, periods 0,
                // 1 and 2 are summed and 本期期数 becomes "3".
                if (WgYearMonthConfig.IsYgProject() && p != null)
                {
                    sreport.SetParameterValue("本期期数", Convert.ToString((object)(WgYearMonthConfig.GetDyCount() + 1)));

                    _b = 0;
                    _i = 0;
                    while (_i < WgYearMonthConfig.GetDyCount() + 1)
                    {
                        _b += p.getPeriodValue("完成工程量", _i, YgPeriodType.yptSd);
                        _i += 1;
                    };
                    sreport.SetParameterValue(GcgkItemNames.截至当月末完成工程量, _b);
                    _b = 0;
                    _i = 0;
                    while (_i < WgYearMonthConfig.GetDyCount() + 1)
                    {
                        _b += p.getPeriodValue("本期完成工程量", _i, YgPeriodType.yptSd);
                        _i += 1;
                    };
                    sreport.SetParameterValue(GcgkItemNames.本期完成工程量, _b);
                    _b = 0;
                    _i = 0;
                    while (_i < WgYearMonthConfig.GetDyCount() + 1)
                    {
                        _b += p.getPeriodValue("完成金额", _i, YgPeriodType.yptSd);
                        _i += 1;
                    };
                    sreport.SetParameterValue(GcgkItemNames.截至当月末完成金额, _b);
                    _b = 0;
                    _i = 0;
                    while (_i < WgYearMonthConfig.GetDyCount() + 1)
                    {
                        _b += p.getPeriodValue("上月完成金额", _i, YgPeriodType.yptSd);
                        _i += 1;
                    };
                    sreport.SetParameterValue(GcgkItemNames.截至上月末完成金额, _b);
                    _b = 0;
                    _i = 0;
                    while (_i < WgYearMonthConfig.GetDyCount() + 1)
                    {
                        _b += p.getPeriodValue(GcJlJsjlNames.合同变更, _i, YgPeriodType.yptSd);
                        _i += 1;
                    };
                    sreport.SetParameterValue(GcgkItemNames.拨款金额, _b);

                    // Read from p's grandparent; a missing value counts as 0.
                    object checkData = p.Parent.Parent.getCheckData(GcJlJsjlNames.合同变更);
                    _b = checkData == null ? 0d : Convert.ToDouble(checkData);
                    sreport.SetParameterValue(GcgkItemNames.合同变更, _b);

                    // The WP values take only the single period GetDyCount(), not a running sum.
                    sreport.SetParameterValue(GcgkItemNames.WP截至当月末完成工程量, p.getPeriodValue("完成工程量", WgYearMonthConfig.GetDyCount(), YgPeriodType.yptSd));
                    sreport.SetParameterValue(GcgkItemNames.WP本月完成工程量, p.getPeriodValue("本期完成工程量", WgYearMonthConfig.GetDyCount(), YgPeriodType.yptSd));
                    sreport.SetParameterValue(GcgkItemNames.WP截至当月末完成金额, p.getPeriodValue("完成金额", WgYearMonthConfig.GetDyCount(), YgPeriodType.yptSd));
                    sreport.SetParameterValue(GcgkItemNames.WP截至上月末完成金额, p.getPeriodValue("上月完成金额", WgYearMonthConfig.GetDyCount(), YgPeriodType.yptSd));
                    sreport.SetParameterValue(GcgkItemNames.WP本期施工拨款金额, p.getPeriodValue(GcJlJsjlNames.合同变更, WgYearMonthConfig.GetDyCount(), YgPeriodType.yptSd));
                }

                // The expression is a '$'-separated list of name=value pairs. The name is the text
                // before the first '=', and the value is the text after the last '=', or empty
                // when there is no '='. For example, "A=1$B" sets A to "1" and B to "".
                string[] parms = conparamexpression.Split(new char[] { '$' });
                for (int pi = 0; pi < parms.Length; pi++)
                {
                    string item = parms[pi];
                    string parmName = item.Split(new char[] { '=' }).FirstOrDefault();
                    string parmValue = item.Split(new char[] { '=' }).Length < 2 ? "" :
                        item.Split(new char[] { '=' }).LastOrDefault();
                    if (parmValue == "")
                        parmValue = "";
                    sreport.SetParameterValue(parmName, parmValue);
                }

                //自动报表设置的值
                foreach ( string pname in autoSettingParameters )
                {
                    // Names in autoSettingParameters that FindByName does not return are added
                    // with an empty string value.
                    FastReport.Data.Parameter parameter = sreport.Parameters.FindByName(pname);
                    object _x = parameter == null ? null : Convert.ToString(parameter.Value);
                    if (_x == null)
                        sreport.SetParameterValue(pname, "");
                }

                // Only macro-group items whose name begins with CONFIGKEY_REPORTMACROSCFG are
                // used, and each holds a comma-separated list of keys.
                foreach (CfgItem ki in AppSetting.ConfigRw.GetGoupItems(CfgFilterType.All)[ConfigFilesName.CONFIGKEY_REPORTMACROS].FindAll(
                    (item) =>
                    {
                        return item.Name.IndexOf( ConfigFilesName.CONFIGKEY_REPORTMACROSCFG) == 0;
                    }
                    ))
                {
                    string[] configs = ki.Value.Split(new char[] { ',' });
                    for (int pi = 0; pi < configs.Length; pi++)
                    {
                        string item = configs[pi];

                        // Each key is looked up under the CONFIGKEY_REPORTMACROSCFG2 prefix. Empty
                        // values are skipped; the rest are set under the same prefixed name,
                        // wrapped in double quotes.
                        string _CfgValue = AppSetting.ConfigRw.GetValue(ConfigFilesName.CONFIGKEY_REPORTMACROSCFG2 + item);

                        if (string.IsNullOrEmpty(_CfgValue))
                            continue;

                        sreport.SetParameterValue(ConfigFilesName.CONFIGKEY_REPORTMACROSCFG2 + item, "\"" + _CfgValue + "\"");
                    }


                }
                return;
            }
            catch (Exception localException) {
                // Errors are only logged, so callers never see an exception from this method.
                RaldaZa.Framework.Core.LogHelper.LogError(localException);
            }
        }

        #endregion
    }
}
