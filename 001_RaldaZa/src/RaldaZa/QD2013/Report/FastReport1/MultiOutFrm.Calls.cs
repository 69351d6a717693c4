using System;
using System.Collections.Generic;
using System.Drawing.Printing;
using System.IO;
using System.Windows.Forms;
using DevExpress.XtraTreeList;
using DevExpress.XtraTreeList.Columns;
using DevExpress.XtraTreeList.Nodes;
using RaldaZa.Framework.UIBase;
using RaldaZa.QD2013.Model;
using RaldaZa.QD2013.QDCommon;
using RaldaZa.UIControl;

namespace RaldaZa.QD2013.Report.FastReport1
{
    // The scrambled calls and fields of MultiOutFrm's pieces, named by their plain twins in
    // MultiOutFrm.NodesAndHelpers.cs and by what their call sites show (see the README). The designer piece names
    // its controls afresh; MultiOutFrm.cs points its fields at them, and the fields of
    // MultiOutFrm.PrintAndTree.cs point at them here, in the order of UpdateCtrls.
    partial class MultiOutFrm
    {
        private IReportBinder outputBinder;         // the binder of the output file
        private FastReport.Report outputReport;     // the reports of one output, prepared one after another

        private ComboBox JtLsJNFMtUB => cboOutFilter;
        private CheckBox ayPsJ9MJqXY => checbox_Export;
        private ComboBox PXosJRIvA7J => cboSelectTemplate;
        private Control Cy6sJ1yc6Ci => tlMain;
        private Control iEwsJDwFjLt => cboGroupFilter;
        private Control GspsJj8EHSx => rbOption1;
        private Control ylgsJAXQ8mh => rbOption2;
        private Control KkJsJWWfJcO => rbOption3;
        private Control o0vsJVtmI3M => comboCheckAll;
        private Control USfsJe16n5F => btnSelectAll;
        private Control kVbsJHJ8kJx => btnOk;
        private Control dpmsJQUSBul => btnSetting;
        private Control kPasJ352lWE => btnOutput;

        // The designer's handlers.
        void cboSource_SelectedIndexChanged(object s, EventArgs e) => cboGroupFilter_SelectedIndexChanged(s, e);
        void cboCompare_SelectedIndexChanged(object s, EventArgs e) => cmbReport_SelectedIndexChanged(s, e);
        void btnSelectChild_Click(object s, EventArgs e) => btnPrintDirect_Click(s, e);
        void tlMain_AfterFocusNode(object s, NodeEventArgs e) => tlMain_AfterCheckNode(s, e);
        void btnCancel_Click(object s, EventArgs e) => Close();

        // The choices below are read when the output runs; changing them does nothing at once.
        void rbAll_CheckedChanged(object s, EventArgs e) { }
        void rbText_CheckedChanged(object s, EventArgs e) { }
        void rbValue_CheckedChanged(object s, EventArgs e) { }
        void cboEmpty_SelectedIndexChanged(object s, EventArgs e) { }
        void chkSplitFile_CheckedChanged(object s, EventArgs e) { }

        // Ticks every node, or turns every tick over.
        void btnSelectAll_Click(object s, EventArgs e) => ForEachNode(tlMain.Nodes, n => SetNodeChecked(n, true));
        void btnInvert_Click(object s, EventArgs e) => ForEachNode(tlMain.Nodes, n => SetNodeChecked(n, !n.Checked));

        // Ticks the catalogs above each ticked report.
        void btnSelectParent_Click(object s, EventArgs e)
        {
            ForEachNode(tlMain.Nodes, n =>
            {
                if (n.Checked)
                    for (TreeListNode p = n.ParentNode; p != null; p = p.ParentNode)
                        SetNodeChecked(p, true);
            });
        }

        static void ForEachNode(TreeListNodes nodes, Action<TreeListNode> action)
        {
            foreach (TreeListNode node in nodes)
            {
                action(node);
                ForEachNode(node.Nodes, action);
            }
        }

        /// <summary>
        /// 输出：勾选的报表逐个单位取数、装入报表并接着前面的页准备，再由输出文件的装订器写出到工程文件旁
        /// </summary>
        private void btnExport_Click(object sender, EventArgs e)
        {
            var progress = new OutputProgress();
            CountReports(tlMain.Nodes, ref progress);
            if (progress.max == 0)
            {
                MessageBox.Show("选择需要输出的报表！", HwHp17KdMbb9H16exS3.H3gSDMKsHDQ8wrt746O.YOOnZ6LLN90(139552));
                return;
            }
            nameCounters = new Dictionary<string, int>();
            try
            {
                LoadTreeList(tlMain.Nodes);
                OutPutExcle(tlMain.Nodes, Type);
                if (outputBinder != null && outputReport != null)
                {
                    outputBinder.FillReport(outputReport, null, GetFillOption());
                    outputBinder.Save(GetOutputFile(Type));
                }
                DialogResult = DialogResult.OK;
            }
            finally
            {
                outputBinder?.Dispose();
                outputBinder = null;
                outputReport?.Dispose();
                outputReport = null;
                GC.Collect();
            }
        }

        /// <summary>输出的文件：工程文件所在目录（未保存的工程为临时目录）下以工程名命名</summary>
        private string GetOutputFile(OutPutType type)
        {
            Document document = (Document)GetDocument(documentWorkspace);
            string folder = string.IsNullOrEmpty(document.FileName) ? QdPath.GetTempPath() : Path.GetDirectoryName(document.FileName);
            if (!DirectoryExists(folder))
                CreateDirectory(folder);
            string ext = type == OutPutType.Pdf ? ".pdf" : IsExcel2007Mode() ? ".xlsx" : ".xls";
            return (string)CombinePath(folder, Concat(document.Name, ext));
        }

        /// <summary>
        /// 逐个目录节点取该目录的数据，其下勾选的报表依次装入、登记数据与公共参数后接着准备；
        /// Excel、PDF 输出时建立对应的装订器
        /// </summary>
        private void OutPutExcle(TreeListNodes nodes, OutPutType type)
        {
            if (outputReport == null)
            {
                outputReport = new FastReport.Report();
                if (type == OutPutType.Excel)
                    outputBinder = new ExcelBinder(IsExcel2007Mode());
                else if (type == OutPutType.Pdf)
                    outputBinder = new PdfBinder();
            }
            foreach (TreeListNode node in nodes)
            {
                GcCatalog catalog = node.DataAs<GcCatalog>();
                if (catalog == null)
                    continue;
                List<ReportItem> items = GetTagInfoByNode(node);
                if (items.Count > 0)
                {
                    SetDatasourcePath(GetCatalogData(catalog));
                    foreach (ReportItem item in items)
                    {
                        var name = new OutputName { name = (string)GetItemName(item) };
                        MakeUniqueName(ref name);
                        LoadReport(outputReport, GetReportFile(item));
                        SetBaseName(outputReport, name.name);
                        ReportViewHelper.RegisterData(outputReport, (string)GetViews(item));
                        addPublicParameters?.Invoke(outputReport, catalog);
                        PrepareReport(outputReport, prepared);
                        prepared = true;
                        PerformStep(progressBar);
                    }
                }
                if (HasChildNodes(node))
                    OutPutExcle(node.Nodes, type);
            }
        }

        private bool prepared;

        /// <summary>
        /// 单位的报表数据库：每个目录一份（按标识记在共用的字典里），首次输出时复制空库并由数据生成器写入该目录的数据
        /// </summary>
        private string GetCatalogData(GcCatalog catalog)
        {
            long id = GetIdent(catalog);
            string path;
            if (localExpDictionary.TryGetValue(id, out path))
                return path;
            path = CreateFile();
            var helper = new RaldaZa.QD2013.Report.GenerateData.GenerateDataHelper();
            SetWorkspace(helper, documentWorkspace);
            InitDb(helper, path);
            SetIsGenerateData(helper, false);
            SetFocusedCatalog(helper, catalog);
            SetActiveCatalog(helper, catalog);
            SetPrintSetup(helper, PrintSetup);
            GenerateData(helper, null, path, ReportStyles);
            localExpDictionary.Add(id, path);
            return path;
        }

        /// <summary>报表文件：程序旁的报表目录下，报表所在分组、报表名（方案中没有文件名时为 名称.frx）</summary>
        private string GetReportFile(ReportItem item)
        {
            string file = (string)GetItemFileName(item) ?? (string)GetItemName(item) + ".frx";
            string group = FindGroupName(reportScheme.Groups, item, null);
            return (string)CombinePaths(new[] { AppDomain.CurrentDomain.BaseDirectory, HwHp17KdMbb9H16exS3.H3gSDMKsHDQ8wrt746O.YOOnZ6LLN90(175066), group ?? "", file });
        }

        private static string FindGroupName(List<ReportGroup> groups, ReportItem item, string path)
        {
            if (groups == null)
                return null;
            foreach (ReportGroup group in groups)
            {
                string groupPath = path == null ? group.Name : Path.Combine(path, group.Name);
                if (group.Items != null && group.Items.Contains(item))
                    return groupPath;
                string found = FindGroupName(group.Groups, item, groupPath);
                if (found != null)
                    return found;
            }
            return null;
        }

        /// <summary>直接打印：勾选的报表准备后交给打印机</summary>
        private void PrintDirect(TreeListNodes nodes, PrinterSettings printerSettings)
        {
            OutPutExcle(nodes, OutPutType.Print);
            outputReport?.Print();
        }

        private void CountNodes(TreeListNodes nodes, ref int max)
        {
            var progress = new OutputProgress { max = max };
            CountReports(nodes, ref progress);
            max = progress.max;
        }

        // The report stand-in reads this when it shows the print dialog; as in the other places of
        // the program that set IsValid, it answers false.
        private static bool IsReportValid() => false;
        private static bool GetFillOption() => IsExcel2007Mode();
        private static DataProvider GetDataProvider() => DataProvider.SQLite;

        static void YI9sy9V5MF5(TreeListNode node, bool value) => SetNodeChecked(node, value);
        List<ReportItem> fCBsyHEH1mM(TreeListNode node) => GetTagInfoByNode(node);
        void Q0ksJgpSpiT(TreeListNode node) => CheckNode(node);
        void xvTsJuKnaDa(TreeListNode node) => UncheckNode(node);

        static void RpPN2mneCsjfYsP5DMgd(object a, object b) => SetDataSource(a, b);
        static void Lbi23Jned3TC5MvKrAe1(object a, object b) => SetDisplayMember(a, b);
        static void lxh592neX1rTqJT18I3f(object a, int b) => SetSelectedIndex(a, b);
        static object iwQd3Unet1OML4XNlBqY(object a) => GetSelectedItem(a);
        static object g3CvpxneU4g9snGubOHa(object a) => GetGroupName(a);
        static void GVIlgkne9Wyd1Bd9jqo5(object a, object b) => SetText(a, b);
        static object TkuhncnenkADrDrjDbcL(object a) => GetTreeNodes(a);
        static void IBp3NSneiHYe1jPfxEon(object a) => ClearNodes(a);
        static object Md01aineBi1R0fGmer7S(object a) => GetDocument(a);
        static object WyYQL4nekxctIMr1Aqyf(object a, object b, object c) => AppendNode(a, b, c);
        static void O4UEm0neeM0S5j4I9fC9(object a) => ExpandAll(a);
        static object uY22ibnexUlTeGv1o6dY(object a) => GetEventNode(a);
        static object mM4pT8ne5qR6IrWS3SR4(object a) => GetNodeTag(a);
        static object gOXIqPneAql0Vpb8yN82(object a) => GetEventColumn(a);
        static object smbuV9neh2OpjWK2K7v1(object a) => GetFieldName(a);
        static bool rbnMVCney8Hkr8Tvs1sc(object a, object b) => StringEquals(a, b);
        static void qyQyVdneIPPd3eREiLQ6(object a, object b) => SetEventValue(a, b);
        static object DVsCHqnesQ3NnZvBSQbT(object a) => GetElementName(a);
        static object r8WRZWneZQnueXGjBJZX(object a) => GetReportItemName(a);
        static bool dYc5pEneQGlyUNLjMr7L(object a) => IsNodeChecked(a);
        static void TRQi6FneaE7Lff3mffHy(object a, bool b) => SetNodeChecked(a, b);
        static object a225LIneLSohdFRb8iic(object a) => GetEventValue(a);
        static bool PAujK1neOMKaQMbtDLy4(object a) => IsCalcDisabled(a);
        static object coc0g1ne44ChPvG3BM1L(object a) => GetCalcer(a);
        static void oBJfDdnev72YeWy4AaA1(object a, bool b) => CalcProject(a, b);
        static object LTJb05neSg1Aoer26Koe(object a) => GetGcms(a);
        static object T89r1qnep3aUjHqdGpm5(object a) => GetGczsm(a);
        static void l5xL8nne0JFhH2LKOkff(object a) => UpdateGczsm(a);
        static void CugJgjnefxn51EVNxrZY(object a) => LogError(a);
        static object y0ocCfnegZ7Z41x0UKMv(object a) => GetNodeFromArgs(a);
        static bool ijZno1neD3fv9RXGqRwh(object a) => HasChildNodes(a);
        static object qbWvfanewZ1F0gddpBb4(object a) => GetChildNodes(a);
        static int aWiH8KneVhCrHjGwpdIn(object a, object b) => SetFocusedNode(a, b);
        static object YCACSmneRQOh2uuDRART(object a) => GetItemName(a);

        // The counts and names of one output run (MultiOutFrm.NodesAndHelpers.cs).
        private struct OutputName
        {
            public string name;
        }

        private struct OtherOutputName
        {
            public string name;
        }

        private struct OutputProgress
        {
            public int max;
        }

        // LoadTreeNodes' state: the document node takes the chosen group's reports, each single
        // project and its unit projects take them too, less those their filter item leaves out.
        private sealed class LoadTreeNodesState
        {
            public MultiOutFrm owner;
            public TreeListNode documentNode;
            public List<ReportItem> items;
            public List<Report> documentReportFilters;
            public List<Report> dxgcReportFilters;
            public List<Report> dwgcReportFilters;

            internal void AppendDocumentItem(ReportItem item)
            {
                if (!documentReportFilters.Exists(r => r.Name == item.Name))
                    AppendNode(owner.tlMain, documentNode, item);
            }

            internal void AppendSingleProject(Dxgc dxgc)
            {
                var dxgcNode = (TreeListNode)AppendNode(owner.tlMain, documentNode, dxgc);
                AddItems(dxgcNode, dxgcReportFilters);
                dxgc.ForEachCatalogs<Dwgc>(dwgc => AddItems((TreeListNode)AppendNode(owner.tlMain, dxgcNode, dwgc), dwgcReportFilters), false, false);
            }

            private void AddItems(TreeListNode node, List<Report> filters)
            {
                if (items == null)
                    return;
                foreach (ReportItem item in items)
                    if (!filters.Exists(r => r.Name == item.Name))
                        AppendNode(owner.tlMain, node, item);
            }
        }

        // The filter items of the project, single-project and unit-project levels: the one whose
        // name is in the level's type name, as ReportViewForm finds the active catalog's.
        private sealed class FilterLevel
        {
            public static readonly FilterLevel Instance = new FilterLevel();

            internal bool IsProjectFilter(ReportFilterItem item) => item.Name != null && typeof(Document).Name.Contains(item.Name);
            internal bool IsSingleProjectFilter(ReportFilterItem item) => item.Name != null && typeof(Dxgc).Name.Contains(item.Name);
            internal bool IsUnitProjectFilter(ReportFilterItem item) => item.Name != null && typeof(Dwgc).Name.Contains(item.Name);
        }
    }
}
