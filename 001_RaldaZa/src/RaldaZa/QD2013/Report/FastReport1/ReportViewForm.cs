using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.IO;
using System.Linq;
using System.Runtime.InteropServices;
using System.Threading;
using System.Threading.Tasks;
using System.Windows.Forms;
using System.Data.OleDb;
using System.Data.SqlClient;
using System.Diagnostics.Contracts;
using RaldaZa.Framework;
using FastReport.Export;
using System.Drawing.Printing;
using System.IO.Compression;
using RaldaZa.QD2013.Model;
using System.Diagnostics.CodeAnalysis;
using RaldaZa.Framework.UIBase;
using System.Windows.Forms.VisualStyles;
using FastReport.Data;
using RaldaZa.QD2013.Report.GenerateData;
using FastReport.Table;

namespace RaldaZa.QD2013.Report.FastReport1
{
    public partial class ReportViewForm : BaseDocumentExpansionView
    {
        private List<string> _itemNames;
        private FastReport.Report _report;
        private string _defaultReportStyle = HwHp17KdMbb9H16exS3.H3gSDMKsHDQ8wrt746O.YOOnZ6LLN90(516632);
        private string _dataFilePath;
        private ReportScheme _scheme;
        private List<ReportFilterItem> _filterItems;
        private GenerateDataHelper _generateDataHelper;
        private string _currentName;
        private string _currentStyle;
        private int _buildVersion;
        private int _runningBuilds;
        private CancellationTokenSource _cancellation;
        private Task _buildTask;
        private FastReport.Preview.PreviewControl _previewControl = new FastReport.Preview.PreviewControl();
        private string _exportPath;
        private Dictionary<long, string> _dataFileCache;
        private string _lastFilter;
        private string _lastSearch;
        private bool _loaded;
        private IContainer components;
        private FastReport.Preview.PreviewControl previewControl1;
        private Panel panel1;
        private ToolStrip toolStrip1;
        private Splitter splitter1;
        private Panel panel2;
        private ToolStrip toolStrip2;
        private ToolStripButton toolStripButton1;
        private ToolStripButton toolStripButton2;
        private ToolStripButton toolStripButton3;
        private ToolStripSeparator toolStripSeparator1;
        private ToolStripButton toolStripButton4;
        private ToolStripButton toolStripButton5;
        private TreeView reportTreeView;
        private ImageList imageList1;
        private ToolStripSeparator toolStripSeparator2;
        private ToolStripButton toolStripButton6;
        private ToolStripButton toolStripButton7;
        private ToolStripButton toolStripButton8;
        private ToolStripButton toolStripButton9;
        private ToolStripSeparator toolStripSeparator3;
        private ToolStripButton toolStripButton10;
        private ToolStripButton toolStripButton11;
        private ToolStripTextBox toolStripTextBox1;
        private ToolStripButton toolStripButton12;
        private ToolStripButton toolStripButton13;
        private ToolStripSeparator toolStripSeparator4;
        private ToolStripButton toolStripButton14;
        private ToolStripButton toolStripButton15;
        private ToolStripSeparator toolStripSeparator5;
        private ToolStripButton toolStripButton16;
        private ToolStripButton toolStripButton17;
        private ToolStripSeparator toolStripSeparator6;
        private ToolStripButton toolStripButton18;
        private SaveFileDialog saveFileDialog1;
        private SaveFileDialog saveFileDialog2;
        private PrintSetupControl filterView => printSetupControl;
        private ToolStripButton toolStripButton19;
        private ToolStripButton toolStripButton20;
        private ToolStripButton toolStripButton21;
        private ToolStripSeparator toolStripSeparator7;
        private ToolStripButton toolStripButton22;
        private ContextMenuStrip contextMenuStrip1;
        private ToolStripMenuItem toolStripMenuItem1;
        private ToolStripSeparator toolStripSeparator8;
        private ToolStripMenuItem toolStripMenuItem2;
        private ToolStripMenuItem toolStripMenuItem3;
        private ToolStripSeparator toolStripSeparator9;
        private ToolStripMenuItem toolStripMenuItem4;
        private ContextMenuStrip contextMenuStrip2;
        private ToolStripMenuItem toolStripMenuItem5;
        private ToolStripMenuItem toolStripMenuItem6;
        private ToolStripMenuItem toolStripMenuItem7;
        private ToolStripSeparator toolStripSeparator10;
        private ToolStripMenuItem toolStripMenuItem8;
        private ToolStripMenuItem toolStripMenuItem9;
        private ToolStripMenuItem toolStripMenuItem10;
        private ToolStripSeparator toolStripSeparator11;
        private ToolStripMenuItem toolStripMenuItem11;
        private ToolStripMenuItem toolStripMenuItem12;
        private ToolStripButton toolStripButton23;
        private ToolStripButton toolStripButton24;
        private ToolStripMenuItem toolStripMenuItem13;
        private ToolStripSeparator toolStripSeparator12;
        private ToolStripButton toolStripButton25;
        private ToolStripButton toolStripButton26;
        private ToolStripButton toolStripButton27;
        private ToolStripButton toolStripButton28;
        private SaveFileDialog saveFileDialog3;
        private ToolStripButton toolStripButton29;
        private ToolStripComboBox toolStripComboBox1;
        private SaveFileDialog saveFileDialog4;

        public ReportViewForm()
        {
            try
            {
                InitializeComponent();
            }
            catch (Exception ex)
            {
                // A failure during component setup is shown to the user instead of thrown. The
                // constructor then goes on to InitializeItemNames.
                MessageBox.Show(string.Concat(HwHp17KdMbb9H16exS3.H3gSDMKsHDQ8wrt746O.YOOnZ6LLN90(516974), ex.Message));
            }
            InitializeItemNames();
        }

        private string DataFilePath
        {
            get { return _dataFilePath; }
            set { _dataFilePath = value; }
        }

        private void InitializeItemNames()
        {
            // This runs after component setup, so the button exists when it is hidden. If setup
            // threw before creating it, this line fails.
            previewButton21.Visible = false;
            _itemNames = new List<string>();
            FillItemNames();
        }

        private void FillItemNames()
        {
            _itemNames.Add(HwHp17KdMbb9H16exS3.H3gSDMKsHDQ8wrt746O.YOOnZ6LLN90(517128));
            _itemNames.Add(HwHp17KdMbb9H16exS3.H3gSDMKsHDQ8wrt746O.YOOnZ6LLN90(517138));
            _itemNames.Add(HwHp17KdMbb9H16exS3.H3gSDMKsHDQ8wrt746O.YOOnZ6LLN90(277642));
            _itemNames.Add(HwHp17KdMbb9H16exS3.H3gSDMKsHDQ8wrt746O.YOOnZ6LLN90(517150));
            _itemNames.Add(HwHp17KdMbb9H16exS3.H3gSDMKsHDQ8wrt746O.YOOnZ6LLN90(277664));
            _itemNames.Add(HwHp17KdMbb9H16exS3.H3gSDMKsHDQ8wrt746O.YOOnZ6LLN90(277684));
            _itemNames.Add(HwHp17KdMbb9H16exS3.H3gSDMKsHDQ8wrt746O.YOOnZ6LLN90(517162));
            _itemNames.Add(HwHp17KdMbb9H16exS3.H3gSDMKsHDQ8wrt746O.YOOnZ6LLN90(517172));
            _itemNames.Add(HwHp17KdMbb9H16exS3.H3gSDMKsHDQ8wrt746O.YOOnZ6LLN90(517184));
            _itemNames.Add(HwHp17KdMbb9H16exS3.H3gSDMKsHDQ8wrt746O.YOOnZ6LLN90(517194));
            _itemNames.Add(HwHp17KdMbb9H16exS3.H3gSDMKsHDQ8wrt746O.YOOnZ6LLN90(295614));
            _itemNames.Add(HwHp17KdMbb9H16exS3.H3gSDMKsHDQ8wrt746O.YOOnZ6LLN90(517206));
        }

        private void UpdateFilterState()
        {
            var owner = VcxqACnLQ6cAQotXHvjJ(this);
            var value = owner == null ? null : fn3lIBnLLt0wekfw5ubg(owner);
            // The owner is looked up again here instead of reusing the local value. The guard only
            // prevents a null owner on the first lookup.
            if (value != null && !IxTsGnnLaybKhKAaAxm4(fn3lIBnLLt0wekfw5ubg(VcxqACnLQ6cAQotXHvjJ(this))))
            {
                l5UsdInL4VSiQTr1JIIJ(Tf35wxnLOaey82Pf7jia(VcxqACnLQ6cAQotXHvjJ(this)), false);
            }
            try
            {
                var current = VcxqACnLQ6cAQotXHvjJ(this);
                var item = current == null ? null : fn3lIBnLLt0wekfw5ubg(current);
                if (item != null)
                {
                    ceUcjinLpCNE658WZpSn(c7oLn9nLSHB1LNGc9rpE(hQ0uStnLvlDEBdhUJqpr(item)));
                }
            }
            catch (Exception ex)
            {
                // Errors from applying the filter state are logged and swallowed, so the caller
                // continues.
                aHBVwUnL0e9XmC0vgf4R(ex);
            }
        }

        [System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Globalization", "CA1303:不要将文本作为本地化参数传递")]
        public bool BuildData(WaitDialogChanger waiter, GcCatalog catalog = null, FastReport.Report report = null)
        {
            bool result;
            // Only one build runs at a time: a build still in progress is cancelled and its report
            // aborted before a new one starts. The wait is capped at 2000 ms, so a build that
            // ignores cancellation can still be running when this build continues.
            if (AVtsteFlM0L != null && y3mstWnuwoV > 0)
            {
                AVtsteFlM0L.Cancel();
                zn7sto8rsrI.Abort();
                DOcstHufqcm.Wait(2000);
            }
            A882tlnLwNYCB8BdCxUG(HwHp17KdMbb9H16exS3.H3gSDMKsHDQ8wrt746O.YOOnZ6LLN90(498324));
            result = false;

            // The cache key comes from the current owner. Each key maps to one temporary copy of
            // the data store, so switching back to a project already built reuses its file instead
            // of copying again.
            long key = wBbBQVnLRx3kkOO6s1Ch(LAUXronLVOi414UTyKba(VcxqACnLQ6cAQotXHvjJ(this)));
            if (A00stVS1ipP.ContainsKey(key))
            {
                DataFilePath = A00stVS1ipP[key];
            }
            else
            {
                CreateDataFile();
            }
            TMiji0nLoLn9fde16tt8(DataFilePath);
            qosETonL3BdelOmpFZ0I(_generateDataHelper, JMEwkonLPaKDpo8P4Ksg());
            VS8NeAnLl7u4f4TiR0DQ(_generateDataHelper, false);
            L4TsGnnLFNDXPtMUZYe6(filterView, VcxqACnLQ6cAQotXHvjJ(this));
            M73qkMnL8YXH0F00NCw4(filterView);
            // When the check on the filter's selection succeeds, state is reset and the filter
            // view is refreshed a second time, so the catalog read below sees the updated filter.
            if (ml2JrfnLYV90N8FAOBLA(T8ek7snLHRcbdlqTYDIf(dE2YmmnL1J4lcZ1ZSJMK(filterView))))
            {
                GuupDhnLNx4HfdE68Mrt(arXDbjnLms8F9BNCFrjH());
                aldfVBnLzsZwIuuaNvmX(string.Empty);
                JNyT26narRseKKFBFSww();
                M73qkMnL8YXH0F00NCw4(filterView);
            }
            // A catalog passed in by the caller takes precedence over the one selected in the
            // filter view.
            vjHMIUna7n6MA3mi1Y3M(_generateDataHelper, catalog == null ? zbg2RpnajKryI7eqOrYc(filterView) : catalog);
            IoQ1Z8naGqpdDHvB9GCX(_generateDataHelper, dE2YmmnL1J4lcZ1ZSJMK(filterView));

            try
            {
                ReportFilterItem entity = es7st1LZegf.Find(new Predicate<ReportFilterItem>(NAGstmpYhdo));
                // A matching filter item with no style, or no matching item at all, falls back to
                // the default report style.
                string filename = entity?.ReportStyles;
                // Data is generated on every build, into the key's file, so a change to the filter,
                // catalog or report style since the last build reaches the report.
                tmoSYAnaEDfNqnpcrulc(_generateDataHelper, waiter, JMEwkonLPaKDpo8P4Ksg(), filename ?? _defaultReportStyle);

                result = true;
                // The key is added only after generation returns without an exception, so a failed
                // build leaves no cache entry and the next call copies and generates again.
                if (!A00stVS1ipP.ContainsKey(key))
                {
                    A00stVS1ipP.Add(key, DataFilePath);
                }
            }
            catch (Exception ex)
            {
                aHBVwUnL0e9XmC0vgf4R(ex);
                // One known message fragment gets its own dialog plus a follow-up call. Every
                // other error is wrapped by FormatErrorMessage before it is shown.
                if (ex.Message.Contains(HwHp17KdMbb9H16exS3.H3gSDMKsHDQ8wrt746O.YOOnZ6LLN90(498384)))
                {
                    MessageBox.Show(HwHp17KdMbb9H16exS3.H3gSDMKsHDQ8wrt746O.YOOnZ6LLN90(498504), HwHp17KdMbb9H16exS3.H3gSDMKsHDQ8wrt746O.YOOnZ6LLN90(139552));
                    djsZC8naqKPtnRFApaEL(HwHp17KdMbb9H16exS3.H3gSDMKsHDQ8wrt746O.YOOnZ6LLN90(498564));
                }
                else
                {
                    MessageBox.Show(FormatErrorMessage(ex.Message), HwHp17KdMbb9H16exS3.H3gSDMKsHDQ8wrt746O.YOOnZ6LLN90(139552));
                }

                // A failed build returns false, so callers can tell it from a good one. The error
                // is logged and shown to the user.
                result = false;
            }
            return result;
        }

        private void reportTreeView_DrawNode(object sender, DrawTreeNodeEventArgs e)
        {
            // The default renderer draws every node, even though owner drawing is hooked up.
            e.DrawDefault = true;
        }

        [System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Globalization", "CA1303:不要将文本作为本地化参数传递")]
        private string FormatErrorMessage(string ex)
        {
            return string.Format(HwHp17KdMbb9H16exS3.H3gSDMKsHDQ8wrt746O.YOOnZ6LLN90(498698), ex, HwHp17KdMbb9H16exS3.H3gSDMKsHDQ8wrt746O.YOOnZ6LLN90(498716));
        }

#if SECOND_COPY // another version's LoadReportTree, on report items with characteristic types, visibility and column indexes that the built ReportItem has not; the built one (ACFskTdwPv3) fills the tree through ReportTreeContext in ReportViewForm.ReportTreeContext.cs
        /// <summary>
        /// Rebuilds the report tree from the scheme's groups. Each group's name is used as the
        /// characteristic filter for its items. Afterwards the node whose Name equals ReportName is
        /// selected. With no match, the selection is cleared.
        /// </summary>
        private void LoadReportTree(ReportScheme value, List<ReportFilterItem> filterItems)
        {
            ReportFilterItem item = filterItems?.Find(pxxK1O2Hv60afcRwc2ff);
            var reportFilters = item?.Reports ?? new List<Report>();

            Action<TreeNode, List<ReportItem>, string> AddItems = null;
            AddItems = delegate (TreeNode node, List<ReportItem> rs, string 项目特征)
            {
                List<ReportItem> lis = new List<ReportItem>();
                foreach (var r in rs)
                {
                    // A null characteristic keeps every item. Otherwise an item is kept only if
                    // its ItemCharacterTypes contains the characteristic.
                    if (项目特征 != null)
                    {
                        if (!r.ItemCharacterTypes.Contains(项目特征))
                            continue;
                    }

                    lis.Add(r);
                }
                rs = lis;
                foreach (var r in rs)
                {
                    var nodes = node?.Nodes ?? reportTreeView.Nodes;
                    Report report = reportFilters.Find(new Predicate<Report>((itemInfo) => r.Name == itemInfo.Name));
                    // A filter entry with the same name overrides the item. A hidden entry marks
                    // the item invisible and skips it. A visible entry adds its own node, and its
                    // column indexes update the item's index fields.
                    if (report != null)
                    {
                        if (!report.Visible)
                        {
                            r.Visible = false;
                            continue;
                        }
                        nodes.Add(CreateTreeNodeByReportItem(report));
                        if (report.VisibleColumns != null)
                        {
                            foreach (var r2 in report.VisibleColumns)
                            {
                                // The first visible column sets mWJKeEFQvl while it is still -1.
                                // Later columns only raise Yn7KeCoInE to the largest index seen.
                                // For example, indexes 2, 5, 3 give mWJKeEFQvl = 2 and Yn7KeCoInE
                                // = 5.
                                if (r.mWJKeEFQvl != -1)
                                {
                                    if (r.Yn7KeCoInE < r2.Index)
                                    {
                                        r.Yn7KeCoInE = r2.Index;
                                    }
                                }
                                else
                                {
                                    r.mWJKeEFQvl = r2.Index;
                                }
                            }
                        }
                        else
                        {
                            if (r.visableColumnCount != 0)
                            {
                                // With no column list, Yn7KeCoInE is raised to the last index of
                                // visableColumnCount. For example, a count of 4 gives 3 when the
                                // current value is below 4.
                                if (r.Yn7KeCoInE < r.visableColumnCount)
                                {
                                    r.Yn7KeCoInE = r.visableColumnCount - 1;
                                }
                            }
                            else
                            {
                                r.mWJKeEFQvl = 0;
                            }
                        }
                    }
                    // Every item that reaches this point is marked visible again. This undoes a
                    // hidden state left over from an earlier load of the same item objects.
                    r.Visible = true;
                    if (r.IsShow)
                    {
                        if (node == null)
                            reportTreeView.Nodes.Add(CreateTreeNodeByReportItem(r));
                        else
                            O9LNoD2tKxK(CreateTreeNodeByReportItem(r));

                    }
                }
            };

            Action<TreeNode, List<ReportGroup>> AddGroups = null;
            AddGroups = delegate (TreeNode node, List<ReportGroup> gs)
            {
                if (gs == null)
                    return;
                foreach (var g in gs)
                {
                    AddItems(node, g.ReportItems,g.GroupName);
                }
            };

            Action<TreeNodeCollection> SelectSameNameNode = null;
            TreeNode theNode = null;
            bool isFinded = false;
            SelectSameNameNode = delegate (TreeNodeCollection collection)
            {
                foreach (TreeNode node in collection)
                {
                    if (node.Name == this.ReportName)
                    {
                        isFinded = true;
                        theNode = node;

                        break;
                    }
                }
                // The search descends only into the first node's children at each level, so a
                // matching node under any other branch is never found.
                if (!isFinded && collection.Count > 0) SelectSameNameNode(collection[0].Nodes);
            };
            reportTreeView.BeginUpdate();
            try
            {
                reportTreeView.Nodes.Clear();
                AddGroups(null, value?.Groups);
            }
            finally
            {
                // EndUpdate runs in finally so the tree repaints even if building the nodes
                // throws. The selection is also applied there, on whatever nodes were added.
                reportTreeView.EndUpdate();
                SelectSameNameNode(reportTreeView.Nodes);
                reportTreeView.SelectedNode = theNode;
            }
        }
#endif

        private string GetDataFile1Path()
        {
            return Path.Combine(Application.StartupPath, HwHp17KdMbb9H16exS3.H3gSDMKsHDQ8wrt746O.YOOnZ6LLN90(175066), HwHp17KdMbb9H16exS3.H3gSDMKsHDQ8wrt746O.YOOnZ6LLN90(229970));
        }

        private string GetDataFile2Path()
        {
            return Path.Combine(Application.StartupPath, HwHp17KdMbb9H16exS3.H3gSDMKsHDQ8wrt746O.YOOnZ6LLN90(175066), HwHp17KdMbb9H16exS3.H3gSDMKsHDQ8wrt746O.YOOnZ6LLN90(517236));
        }

        /// <summary>
        /// Copies the bundled data store to a new file in the temp folder, named with a fresh GUID,
        /// so each build writes to its own copy and the installed file is never changed. Throws if
        /// the bundled file is missing. The source file depends on whether the provider is SQLite.
        /// </summary>
        private void CreateDataFile()
        {
            var d = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, HwHp17KdMbb9H16exS3.H3gSDMKsHDQ8wrt746O.YOOnZ6LLN90(175066), wvnXBYnaMNAh1mwR8qg5() == DataProvider.SQLite ? HwHp17KdMbb9H16exS3.H3gSDMKsHDQ8wrt746O.YOOnZ6LLN90(515430) : HwHp17KdMbb9H16exS3.H3gSDMKsHDQ8wrt746O.YOOnZ6LLN90(515408));
            var v = Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString());

            if (!File.Exists(d)) throw new Exception(HwHp17KdMbb9H16exS3.H3gSDMKsHDQ8wrt746O.YOOnZ6LLN90(515454));
            // The overwrite flag is set to true, but a new GUID name makes a collision with an
            // existing file practically impossible.
            File.Copy(d, v, true);
            DataFilePath = v;
        }
    }
}
