using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Threading;
using System.Windows.Forms;
using System.Xml.Linq;
using FastReport.Preview;
using RaldaZa.Framework.Core;
using RaldaZa.Framework.UIBase;
using RaldaZa.QD2013.Model;
using RaldaZa.QD2013.QDCommon;
using RaldaZa.QD2013.Report.GenerateData;
using RaldaZa.Win;

namespace RaldaZa.QD2013.Report.FastReport1
{
    // The scrambled calls and fields of ReportViewForm's pieces, named by what their call sites, the
    // helper twins in ReportViewForm.ReportTreeContext.cs and MultiOutFrm.NodesAndHelpers.cs and the other versions of this form
    // show (see the README). The designer piece (ReportViewForm.Designer.cs) names its controls and
    // handlers afresh; the scrambled control fields of the other pieces point at those controls.
    partial class ReportViewForm
    {
        private PrintSetupControl printSetupControl;
        private string lastReportName;     // the name of the report last selected
        private string lastReportGroupName;     // the name of its group
        private int selectionDepth;        // a selection being handled
        private string lastRefreshDocumentType;     // the document type of the last refresh
        private readonly List<string> autoSettingParameters = new List<string>(); // parameters the automatic report settings fill
        private FileInfo MfRst9FXLMm;   // the file of the report that was cut
        private string NxesthXIgx1 => _defaultReportStyle;

        // The output commands that CanOutPut shows or hides together, in the order of the preview tool bar.
        private ToolStripButton uHrsf2Wyh0y => previewButton9;
        private ToolStripButton tvvsfOJn8cT => previewButton10;
        private ToolStripButton yGxsfB2Xh3a => previewButton11;
        private ToolStripButton OXesftkk4K6 => previewButton12;
        private ToolStripButton avtsv8fXo5w => previewButton13;
        private ToolStripButton waHsfwVkNcO => previewButton14;
        private ToolStripButton rnEsfSTGwOR => previewButton15;
        private ToolStripButton LKvsfvaVKIA => previewButton16;
        private ToolStripButton KDbsfNZvS8W => previewButton17;
        private ToolStripButton Bqpsfh6pvSA => previewButton18;
        private ToolStripButton XUWsfFt6Qn0 => previewButton19;
        private ToolStripButton jS2sf1epvwv => previewButton20;
        private ToolStripButton cT0sfiIaxiy => previewButton3;
        private ToolStripMenuItem Dgisf7GTT4d => previewMenuItem1;
        private ToolStripMenuItem Dg0sf8CHqKN => previewMenuItem2;
        private ToolStripMenuItem lYusfrICf7K => previewMenuItem3;
        private ToolStripMenuItem DM3sfGHKbN1 => previewMenuItem4;
        private ToolStripMenuItem seCsfI3kLxs => previewMenuItem5;
        private ToolStripMenuItem kQKsffqeEHb => treeMenuItem6;
        private ToolStripMenuItem xWUsfHGwAt9 => treeMenuItem2;
        private SaveFileDialog qRssfbQsIca => saveFileDialog1;
        private SaveFileDialog oF9svrUk1y6 => saveFileDialog2;
        private SaveFileDialog q5lsfzXhb2P => saveFileDialog3;
        private Control dB6stzJKn8T => previewControl;

        // The designer's handlers: the page buttons and the page-number box are the ones of
        // ReportViewForm.PrintAndPaging.cs; the other buttons and menu items take the form's click handlers in
        // order. (The tree's selection handlers and the scheme box's, which detach themselves by
        // name, are named in the designer itself.)
        void previewButton1_Click(object s, EventArgs e) => tsbtnOPreview_Click(s, e);
        void previewButton2_Click(object s, EventArgs e) => tsbnPrint_Click(s, e);
        void previewButton3_Click(object s, EventArgs e) => tsbnXLS_Click(s, e);
        void previewButton4_Click(object s, EventArgs e) => tsbnNewXLS_Click(s, e);
        void previewButton5_Click(object s, EventArgs e) => tslblnextPage_Click(s, e);
        void previewButton6_Click(object s, EventArgs e) => tslblPre_Click(s, e);
        void previewButton7_Click(object s, EventArgs e) => tslblnext_Click(s, e);
        void previewButton8_Click(object s, EventArgs e) => tslblendpage_Click(s, e);
        void previewButton9_Click(object s, EventArgs e) => tsbnOutput_Click(s, e);
        void previewButton10_Click(object s, EventArgs e) => ShowPropertyForm(s, e);
        void previewButton11_Click(object s, EventArgs e) => EditDataSource(s, e);
        void previewButton12_Click(object s, EventArgs e) => tsbnVariableConfig_Click(s, e);
        void previewButton13_Click(object s, EventArgs e) => tsbnSaveTemplate_Click(s, e);
        void previewButton14_Click(object s, EventArgs e) => SwitchStyleClick(s, e);
        void previewButton15_Click(object s, EventArgs e) => tsbtnOPrint_Click(s, e);
        void previewButton16_Click(object s, EventArgs e) => HideCatalogClick1(s, e);
        void previewButton17_Click(object s, EventArgs e) => HideCatalogClick2(s, e);
        void previewButton18_Click(object s, EventArgs e) => HideCatalogClick3(s, e);
        void previewButton19_Click(object s, EventArgs e) => HideCatalogClick4(s, e);
        void previewButton20_Click(object s, EventArgs e) => HideCatalogClick5(s, e);
        void previewButton21_Click(object s, EventArgs e) => btnSynthesicFee_Click(s, e);
        void toolStripTextBox_KeyDown(object s, KeyEventArgs e) => txtSerachPageNo_KeyUp(s, e);
        void previewMenuItem1_Click(object s, EventArgs e) => tsbtnOPreview_Click(s, e);
        void previewMenuItem2_Click(object s, EventArgs e) => tsbnPrint_Click(s, e);
        void previewMenuItem3_Click(object s, EventArgs e) => tsbnXLS_Click(s, e);
        void previewMenuItem4_Click(object s, EventArgs e) => tsbnNewXLS_Click(s, e);
        void previewMenuItem5_Click(object s, EventArgs e) => tsbtnOPrint_Click(s, e);
        void treeMenuItem1_Click(object s, EventArgs e) => CutReportClick(s, e);
        void treeMenuItem2_Click(object s, EventArgs e) => PasteReportClick(s, e);
        void treeMenuItem3_Click(object s, EventArgs e) => tsmiExport_Click(s, e);
        void treeMenuItem4_Click(object s, EventArgs e) => EmptyClick1(s, e);
        void treeMenuItem5_Click(object s, EventArgs e) => EmptyClick2(s, e);
        void treeMenuItem7_Click(object s, EventArgs e) => tsbnBlank1_Click(s, e);
        void treeMenuItem8_Click(object s, EventArgs e) => tsbnBlank2_Click(s, e);
        void treeButton1_Click(object s, EventArgs e) => CutReportClick(s, e);
        void treeButton2_Click(object s, EventArgs e) => PasteReportClick(s, e);
        void treeButton3_Click(object s, EventArgs e) => tsbnBlank1_Click(s, e);
        void treeButton4_Click(object s, EventArgs e) => tsbnBlank2_Click(s, e);
        void treeButton5_Click(object s, EventArgs e) => tsbnBlank3_Click(s, e);
        void treeButton6_Click(object s, EventArgs e) => EmptyClick1(s, e);
        void treeButton7_Click(object s, EventArgs e) => EmptyClick2(s, e);
        void reportTreeView_MouseDown(object s, MouseEventArgs e) => tvReportShow_MouseDown(s, e);
        void CKFsk7YekjB(object s, DrawTreeNodeEventArgs e) => reportTreeView_DrawNode(s, e);

        // A ticked report node keeps its report ticked; a renamed node renames its report or group.
        void reportTreeView_AfterCheck(object s, TreeViewEventArgs e)
        {
            if (e.Node.Tag is ReportItem item)
                item.Checked = e.Node.Checked;
        }

        void reportTreeView_AfterLabelEdit(object s, NodeLabelEditEventArgs e)
        {
            if (e.Label == null)
                return;
            if (e.Node.Tag is ReportItem item)
                item.Name = e.Label;
            else if (e.Node.Tag is ReportGroup group)
                group.Name = e.Label;
        }

        void reportTreeView_MouseUp(object s, MouseEventArgs e)
        {
        }

        // The tree of the scheme's groups and reports, built through ReportTreeContext (its closure
        // in ReportViewForm.ReportTreeContext.cs): the reports that the active catalog's filter names are left out,
        // and the report selected last is selected again.
        void ACFskTdwPv3(ReportScheme scheme, List<ReportFilterItem> filterItems)
        {
            var context = new ReportTreeContext();
            context.form = this;
            context.reportFilters = filterItems?.Find(context.IsFilterForActiveCatalog)?.Reports ?? new List<Report>();
            context.AddGroups = context.AddGroupNodes;
            context.AddItems = context.AddItemNodes;
            context.SelectSameNameNode = context.SelectNodeByName;
            reportTreeView.BeginUpdate();
            try
            {
                reportTreeView.Nodes.Clear();
                context.AddGroups(null, scheme?.Groups);
            }
            finally
            {
                reportTreeView.EndUpdate();
                context.SelectSameNameNode(reportTreeView.Nodes);
                reportTreeView.SelectedNode = context.selNode;
            }
        }

        private sealed partial class ReportTreeContext
        {
            // The closures of AddItemNodes: the group, and each item with the filter test.
            private sealed class GroupClosure
            {
                public string groupName;
            }

            private sealed class ItemFilterClosure
            {
                public GroupClosure groupClosure;
                public ReportItem item;

                // A filter entry hides the item of its name in its group.
                public bool HidesItem(Report report)
                {
                    return report.Name == item.Name && (report.GroupName == null || report.GroupName == groupClosure.groupName);
                }
            }
        }

        // 构造函数开头对基类构造的调用，无事可做
        static void Qm0LHLnPAhed7JVHiS8F(object o)
        {
        }

        static bool KtZhbCnPpFT3bShMExvG(System.Collections.IEnumerator e) => e.MoveNext();
        static bool axOHKJnP4s12X3H1Yhcp(object a, string b) => (string)a == b;
        static TreeNode LsXLU3nPvQ4u5YWq9oCg(TreeNode node) => node.Parent;
        static object pRsdGsnPSktMW0r0BkK2(TreeNode node) => node.Nodes;
        static void juR9JonP0HWCOc4yjZmH(IDisposable d) => d.Dispose();

        // The selected report of the tree, and the report file of a node: the report folder beside
        // the program, the groups' names, then the report's file (its name and .frx when the scheme
        // gives none).
        ReportItem zn78gs8sf2() => reportTreeView.SelectedNode?.Tag as ReportItem;

        private string GetReportPath(TreeNode node)
        {
            var item = node?.Tag as ReportItem;
            if (item == null)
                return null;
            string path = item.FileName ?? item.Name + ".frx";
            for (TreeNode parent = node.Parent; parent != null; parent = parent.Parent)
                path = Path.Combine(parent.Text, path);
            return (string)MGp6tdnauqcXRojg3ZB5(k2FxERna6Xbxq7wUrE6t(), Path.Combine(HwHp17KdMbb9H16exS3.H3gSDMKsHDQ8wrt746O.YOOnZ6LLN90(175066), path));
        }

        // The path of a scheme element under the report folder: the names of its groups, then the
        // report's file.
        static string mJ2skucOtwp(XElement element)
        {
            string path = "";
            for (XElement e = element; e != null && e.Name.LocalName != "Scheme"; e = e.Parent)
            {
                string name = (string)e.Attribute("MCCBRLEDEBUPDVILUNX");
                if (e == element && e.Name.LocalName == "Item")
                    name += ".frx";
                path = Path.DirectorySeparatorChar + name + path;
            }
            return path;
        }

        // The data of the selected report, read on the build task: the tables of the report data
        // store that the report declares, then the common parameters; the report is prepared and
        // shown in the preview on the window's thread.
        private void GetReportData(ReportItem item, CancellationToken token)
        {
            y3mstWnuwoV++;
            try
            {
                ReportViewHelper.RegisterData(zn7sto8rsrI, item.Views, token);
                if (token.IsCancellationRequested)
                    return;
                i4XskthD7ua(zn7sto8rsrI, Workspace.ActiveCatalog);
                Action show = () =>
                {
                    if (!token.IsCancellationRequested && zn7sto8rsrI.Prepare())
                        zn7sto8rsrI.ShowPrepared(this);
                };
                if (InvokeRequired)
                    Invoke(show);
                else
                    show();
            }
            catch (Exception ex)
            {
                LogHelper.LogError(ex);
            }
            finally
            {
                y3mstWnuwoV--;
            }
        }

        private void GetTreeNodeAllChecked(TreeNodeCollection nodes, List<TreeNode> list, List<TreeNode> groups)
        {
            foreach (TreeNode node in nodes)
            {
                if (node.Tag is ReportItem)
                {
                    if (node.Checked)
                        list.Add(node);
                }
                else
                {
                    if (node.Checked && groups != null)
                        groups.Add(node);
                    GetTreeNodeAllChecked(node.Nodes, list, groups);
                }
            }
        }

        // Output is allowed in the study edition, as the report commands' CanOutPut says.
        static bool IsReportReadServever() => UserInfo.IsStudyVersion;

        static bool IsTableStyle(ReportFilterItem item) => item.Name == MultiOutFrm.OutPutType.Print.ToString();
        static bool BUqst5yjWvu(ReportFilterItem item) => item.Name == MultiOutFrm.OutPutType.Excel.ToString();
        static bool u5kstCNL8QA(ReportFilterItem item) => item.Name == MultiOutFrm.OutPutType.Pdf.ToString();

        // The filter item of the active catalog, as ReportTreeContext.IsFilterForActiveCatalog finds it.
        bool NAGstmpYhdo(ReportFilterItem item) => Workspace.ActiveCatalog.GetType().Name.Contains(item.Name);

        void i4XskthD7ua(FastReport.Report report, GcCatalog catalog) => MakeReportAddtionalFields(report, catalog);
        void Oa7skJ5EILe() => InitReportControls();
        void dYcskHnD9R1() => LoadReportScheme();
        string YItstJuIHu7() => DataFilePath;
        string SwPstb4CPM7() => GetReportPath(reportTreeView.SelectedNode);
        TreeNode aekskXqnBka() => reportTreeView.SelectedNode;
        FileInfo NnbskyiF6qN(TreeNode node) => new FileInfo(GetReportPath(node));
        void HideCatalog(ToolStripItem item) => item.Visible = false;
        static void EditMenuDropdown(ToolStripItem item, bool enabled) => item.Enabled = enabled;
        static void _WriteLog(Exception e) => LogHelper.LogError(e);
        static void aHBVwUnL0e9XmC0vgf4R(Exception e) => LogHelper.LogError(e);
        static void A882tlnLwNYCB8BdCxUG(string message) => LogHelper.LogInfo(message);
        static void djsZC8naqKPtnRFApaEL(string message) => LogHelper.LogInfo(message);

        static IDocumentWorkspace VcxqACnLQ6cAQotXHvjJ(BaseExpansionView view) => view.Workspace;
        static Document fn3lIBnLLt0wekfw5ubg(IDocumentWorkspace workspace) => workspace.Document;
        static object A02DTAnOoDhHu3YBy8pD(Document document, bool firstAsDef) => ReportSchemesHelper.GetDefaultScheme(document, firstAsDef);
        static void wSbl3jnORTKTBSBb45aY(string fileName, bool reLoad) => ReportSchemesHelper.Load(fileName, reLoad);
        static void Kxi3ICnvts1vB6wrVvsq(string fileName, bool reLoad) => ReportSchemesHelper.Load(fileName, reLoad);
        static string hGtnr6nvX8kxAwl6UvLs() => ReportSchemesHelper.getSchemeFileName();
        static string qfmskZyL2K6() => ReportSchemesHelper.getSchemeFileName();
        static void Ep1IdlnvAoSJ7iuXDS0D(string fileName) => ReportFilterItemHelper.Load(fileName);
        static string jo1skLWI9bX() => QdPath.GetFastReportFieldFile();
        static void LPi2cunvUF75usV3mN5b() => DataSourceConfig.Register();

        static bool Mb6b8XnaXaFIEG6xfpZe() => Util.IsDemoVersion();
        static void DmlJtZnabofubedTEK73(string text, string caption) => Util.Dialog(text, caption);
        static void RNl3epn4YgJ3XbBWcvYn(string text, string caption) => Util.Dialog(text, caption);
        static bool n6G1rTnavx9EnvHm5BoE(string text, string caption) => Util.DialogYesNo(text, caption);

        static bool WLwKcon4eWgaZEIjdLJw() => AppSetting.IsYanGongDoc();
        static bool Sp8MYvnvMP4ShYxJ3wEA() => AppSetting.IsShenHeDoc();
        static bool ePl8E6nv7wKpGAAryCm5() => AppSetting.IsShenHeDoc();
        static bool opZ6A9nvjgsdfXxluNOB() => !AppSetting.IsPuTongDoc();
        static object n2hTfwnvCMU1cNHKUtIt(object value) => Convert.ToString(value);
        static object pl0gBJnvuBTknx0bC4Dw(Document document) => UserInfo.Name;
        static bool kJ4Qg6n4FmorF0BuS9vX(Document document) => document.Modified;
        static object j67bHXnvq2A0l85xpt2M(Document document) => document.ReportScheme;
        static object RJP3jxnvrUOrCL7I0WQN(Document document) => document.ReportScheme;
        static bool xAQ20hna2VTMbWd7Hw5p(object a, string b) => (string)a == b;
        static object KVdaNZnan0HVhkMxTOpK(Document document) => document.Name;
        static object DfrREXn4NqlcZ00wgm8P(Document document) => document;
        static void jvPReBn4zk6pi4tgaHHq(object document, bool loading, bool b) => ((Document)document).IsLoading = loading;
        static bool a2OyNPnv6lDepE5HhxoV(ReportScheme scheme) => scheme.Def;

        static void MmreWpn48CNFVj7qVqVd() => ReportViewHelper.ClearTablesDic();
        static void TQysk8fDirF() => ReportViewHelper.ClearTablesDic();
        static void zS5NOun4SOyrDTWjaS6b() => GC.Collect();
        static bool QhY1bhna9Rgo4nCAGLeX() => ReportViewHelper.IsExcel2007Mode;

        static object MGp6tdnauqcXRojg3ZB5(string a, string b) => Path.Combine(a, b);
        static string k2FxERna6Xbxq7wUrE6t() => AppDomain.CurrentDomain.BaseDirectory;
        static string HfvsRfnLsZDUeMHB1bms(string a, string b) => string.Concat(a, b);
        static bool NdTngynaCOnNBG1RGybI(object path) => File.Exists((string)path);
        static void qAcstEmjEOo(string path) => Directory.CreateDirectory(path);
        static bool s5fhFqnO7HUrNShxoxpi(string a, string b) => a != b;

        static void QILIcYn4piwmgdBrAVtS(FastReport.Report report) => report.Clear();
        static void Y0lEhTnLgn3wdMCRu19e(FastReport.Report report) => report.Abort();
        static string p4i6iln4v3DcO5GsxKbC(FastReport.Report report) => report.FileName;
        static void PtGWChnak4B24L87oaEj(FastReport.Report report, string xml) => report.LoadFromString(xml);
        static void F2dSCan4Pf2sd5p4QAXq(FastReport.Report report, string fileName) => report.Load(fileName);
        static bool Kq0NL6n4owhkBZ4IAIc0(PreviewControl preview) => preview.Report?.FileName != null;
        static void feftXGn43PknlkwNvp4m(PreviewControl preview) => preview.Refresh();
        static TreeNode dJWFgrna8wxLOk9IHhlp(TreeView tree) => tree.SelectedNode;
        static void pGHsXGnvnJXPXXlBIxF1(TreeView tree, bool value) => tree.CheckBoxes = value;
        static void ox59yJnviDLwJCItRlRs(TreeView tree, bool value) => tree.HideSelection = value;
        static void Uf1IDJnOKPKoi1BBBjlV(TreeNode node, int index) => node.ImageIndex = index;
        static object B0Nmd5nvZKJ5xEMaQO9x(ToolStripComboBox box) => box.SelectedItem;

        static void nMD6QRn4lo2sNdaPIDR6(GenerateDataHelper helper, IDocumentWorkspace workspace) => helper.Workspace = workspace;
        static void nDMWxwnveDWGiwVnLC4V(PrintSetupControl control, Action changed, Action preview) => control.Init(changed, preview);
        static PrintSetup dE2YmmnL1J4lcZ1ZSJMK(PrintSetupControl control) => control.PrintSetup;
        static void XwyGlanvhSs0S9Eb8dZk(Control control, bool visible) => control.Visible = visible;
        static void tdaUSAnvsLl5Nf65vpQk(Control control, Form dialog) => dialog.Controls.Add(control);
        static void gaRxRrna1un0XDIZ8onN(Form dialog) => dialog.ShowDialog();
        static int irYHJJnvIGY7LYZ6RjdG(Form dialog) => (int)dialog.DialogResult;
        static void VMv5MbnvacV8B2Gk9M15(Control control) => control.Refresh();
        static Font SyFGNYnvxQb3KZFotILw(Control control) => control.Font;
        static void PudKsvnv5fKkTilUo7oc(Control control, Font font) => control.Font = font;
        static void XiAXxTnvQt8dDkWcio3a(MultiOutFrm form, string styles) => form.ReportStyles = styles;
        static void v9VQ0knvLWBSvrdwy7a1(MultiOutFrm form, PrintSetup setup) => form.PrintSetup = setup;

        static XElement I2WuBMnOGMhlnClFCIo3(ReportGroup group) => group.RelatedElement;
        static XElement Yb4VGrnOXdr741TiynDU(ReportItem item) => item.RelatedElement;
        static void pnD1JdnO22KmPEfJs1S3(XElement parent, XElement child) => parent.Add(child);
        static object aCIvvynOM4YqJrKWbIEc(XElement element) => element.Document;
        static void JsKobKnOT3gWpSGStby3(object document, string fileName) => ((XDocument)document).Save(fileName);
        static object ilb0FPnv46A119rTaL6r(FileInfo file) => file.Name;
        static object VZXHHmnOSuErgbiqFdnW(FileInfo file) => Path.GetFileNameWithoutExtension(file.Name);
        static void r6PnB9nvvUYocQxRORxm(FileInfo file, object target) => file.MoveTo((string)target);
        static object a1275mnvSfYhwe35ng34(string a, object b) => string.Concat(a, b);
        static Guid PhRoAanaWlCiPywsa1il() => Guid.NewGuid();

        // BuildData's steps: the data store that ReportViewHelper reads, the data helper's settings
        // (MultiOutFrm.NodesAndHelpers.cs has the same calls in plain), the print-setup control's catalog.
        static void TMiji0nLoLn9fde16tt8(string path) => ReportViewHelper.DatasourcePath = path;
        static string JMEwkonLPaKDpo8P4Ksg() => ReportViewHelper.DatasourcePath;
        static void qosETonL3BdelOmpFZ0I(GenerateDataHelper helper, string dbFile) => helper.InitDb(dbFile);
        static void VS8NeAnLl7u4f4TiR0DQ(GenerateDataHelper helper, bool value) => helper.IsGenerateData = value;
        static void vjHMIUna7n6MA3mi1Y3M(GenerateDataHelper helper, GcCatalog catalog) => helper.FocusedCatalog = catalog;
        static void IoQ1Z8naGqpdDHvB9GCX(GenerateDataHelper helper, PrintSetup setup) => helper.PrintSetup = setup;
        static void tmoSYAnaEDfNqnpcrulc(GenerateDataHelper helper, WaitDialogChanger waiter, string dataFile, string style) => helper.GenerateData(waiter, dataFile, style);
        static object LAUXronLVOi414UTyKba(IDocumentWorkspace workspace) => workspace.ActiveCatalog;
        static long wBbBQVnLRx3kkOO6s1Ch(object element) => element == null ? 0 : ((Element)element).Ident;
        static void L4TsGnnLFNDXPtMUZYe6(PrintSetupControl control, IDocumentWorkspace workspace) => control.Workspace = workspace;
        static void M73qkMnL8YXH0F00NCw4(PrintSetupControl control) => control.RefreshCatalog();
        static GcCatalog zbg2RpnajKryI7eqOrYc(PrintSetupControl control) => control.Catalog;
        static object T8ek7snLHRcbdlqTYDIf(PrintSetup setup) => setup.BeginPageNum;
        static bool ml2JrfnLYV90N8FAOBLA(object value) => !string.IsNullOrEmpty((string)value);
        static object arXDbjnLms8F9BNCFrjH() => ReportViewHelper.GetData();
        static void GuupDhnLNx4HfdE68Mrt(object tables) => ReportViewHelper.ClearData((Dictionary<string, System.Data.DataTable>)tables);
        void aldfVBnLzsZwIuuaNvmX(string names) => RSPstRE2OH5 = names;
        static void JNyT26narRseKKFBFSww() => ReportViewHelper.ClearTablesDic();
        static DataProvider wvnXBYnaMNAh1mwR8qg5() => DataProvider.SQLite;

        // UpdateFilterState's steps, in plain in MultiOutFrm.NodesAndHelpers.cs: the project is recalculated
        // unless its calculation is off, then its notes are brought up to date.
        static bool IxTsGnnLaybKhKAaAxm4(GcCatalog catalog) => catalog.DisableCalc;
        static ICalcer Tf35wxnLOaey82Pf7jia(IDocumentWorkspace workspace) => workspace.Calcer;
        static void l5UsdInL4VSiQTr1JIIJ(ICalcer calcer, bool value) => calcer.CalcProject(value);
        static Gcms hQ0uStnLvlDEBdhUJqpr(GcCatalog catalog) => catalog.Gcms;
        static Gczsm c7oLn9nLSHB1LNGc9rpE(Gcms gcms) => gcms.Gczsm;
        static void ceUcjinLpCNE658WZpSn(Gczsm gczsm) => gczsm.UpdateData();

        // The names of the project overview and period parameters that MakeReportAddtionalFields
        // sets: each constant is its own name.
        static class GcgkItemNames
        {
            public const string 部分工程之和已签订施工合同金额 = "部分工程之和已签订施工合同金额";
            public const string 部分工程之和已签订施工合同工程量 = "部分工程之和已签订施工合同工程量";
            public const string 部分工程之和截至当月末完成工程量 = "部分工程之和截至当月末完成工程量";
            public const string 部分工程之和截至当月末完成金额 = "部分工程之和截至当月末完成金额";
            public const string 部分工程之和截至上月完成工程量 = "部分工程之和截至上月完成工程量";
            public const string 部分工程之和截至上月完成金额 = "部分工程之和截至上月完成金额";
            public const string 部分工程之和本月完成金额 = "部分工程之和本月完成金额";
            public const string 备注 = "备注";
            public const string 作废原因 = "作废原因";
            public const string 反馈原因 = "反馈原因";
            public const string 附加原因 = "附加原因";
            public const string 附件选择 = "附件选择";
            public const string 截至当月末完成工程量 = "截至当月末完成工程量";
            public const string 本期完成工程量 = "本期完成工程量";
            public const string 截至当月末完成金额 = "截至当月末完成金额";
            public const string 截至上月末完成金额 = "截至上月末完成金额";
            public const string 拨款金额 = "拨款金额";
            public const string 合同变更 = "合同变更";
            public const string WP截至当月末完成工程量 = "WP截至当月末完成工程量";
            public const string WP本月完成工程量 = "WP本月完成工程量";
            public const string WP截至当月末完成金额 = "WP截至当月末完成金额";
            public const string WP截至上月末完成金额 = "WP截至上月末完成金额";
            public const string WP本期施工拨款金额 = "WP本期施工拨款金额";
        }

        static class GcJlJsjlNames
        {
            public const string 合同变更 = "合同变更";
        }

        static class ConfigFilesName
        {
            public const string CONFIGKEY_REPORTMACROS = "CONFIGKEY_REPORTMACROS";
            public const string CONFIGKEY_REPORTMACROSCFG = "CONFIGKEY_REPORTMACROSCFG";
            public const string CONFIGKEY_REPORTMACROSCFG2 = "CONFIGKEY_REPORTMACROSCFG2";
        }
    }
}
