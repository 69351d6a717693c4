/*
 * Shows a dialog where the user reviews and fills in the named values of a Document's Gcgk list
 * that an export needs, grouped into up to three tab pages. The constructor loads an XML guide
 * from the current province path. InitData then takes the document and an export type, keeps only
 * the tab pages the guide lists under that type, and fills each page's tree with one row per guide
 * entry. Row values are read from and written back to the Gcgk list through the trees'
 * OnGetNodeValue and OnSetNodeValue callbacks. Pressing OK checks every visible page and sets
 * DialogResult.OK only when each required value is present.
 */
using RaldaZa.QD2013.Model;
using RaldaZa.QD2013.QDBusiness.Forms;
using RaldaZa.QD2013.QDCommon;
using RaldaZa.UIControl;
using DevExpress.Utils;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraTab;
using DevExpress.XtraTreeList;
using DevExpress.XtraTreeList.Columns;
using DevExpress.XtraTreeList.Nodes;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using System.Xml.Linq;

namespace RaldaZa.QD2013.QDBusiness.电子数据交换导则
{
    public class 导出云南导则窗体 : Form
    {
        /// <summary>
        /// Guide loaded in the constructor; page and row lookups read the 汇总项 elements under its
        /// root, matched by their 名称 attribute.
        /// </summary>
        private XDocument _XDoc;

        /// <summary>
        /// Document whose Gcgk list the trees read and edit; set by InitData, which must run before
        /// any row is shown or checked.
        /// </summary>
        private Document _Document;

        private IContainer components = null;

        private Button Button1;

        private Button Button2;

        private XtraTabControl XtraTabControl_1;

        private XtraTabPage xtraTabPage_1;

        private cxTreeList cxTreeList_1;

        private TreeListColumn treeListColumn_1;

        private TreeListColumn treeListColumn_2;

        private RepositoryItemTextEdit repositoryItemTextEdit_1;

        private XtraTabPage xtraTabPage_2;

        private cxTreeList cxTreeList_2;

        private TreeListColumn treeListColumn_3;

        private TreeListColumn treeListColumn_4;

        private RepositoryItemTextEdit repositoryItemTextEdit_2;

        private XtraTabPage xtraTabPage_1Copy;

        private cxTreeList cxTreeList_1Copy;

        private TreeListColumn treeListColumn_5;

        private TreeListColumn treeListColumn_6;

        private RepositoryItemTextEdit repositoryItemTextEdit_3;

        public 导出云南导则窗体()
        {
            InitializeComponent();
            // Loaded before InitData can be called, because InitData filters the pages and builds
            // the rows from this guide.
            LoadGuideXml();
        }

        private void LoadGuideXml()
        {
            try
            {
                string path = Path.Combine(QdPath.GetCurrentProvincePath(), "电子数据交换导则.xml");
                _XDoc = XDocument.Load(path);
            }
            catch (Exception ex)
            {
                // On any load error only the message is shown and _XDoc stays unset.
                MessageBox.Show(ex.Message);
            }
        }

        private void Button2_Click(object sender, EventArgs e)
        {
            Close();
        }

        private void Button1_Click(object sender, EventArgs e)
        {
            if (!CheckCodingData())
            {
                return;
            }
            // Setting DialogResult on a modally shown form closes it; a failed check leaves the
            // form open after CheckPageData's message.
            DialogResult = DialogResult.OK;
        }

        public void InitData(Document doc, string 导出类型 = "投标")
        {
            // An empty export type leaves the form untouched: no document is stored and no page is
            // filled.
            if (string.IsNullOrEmpty(导出类型))
            {
                return;
            }
            _Document = doc;
            InitPages(导出类型);
        }

        private void InitPages(string customValue = "投标")
        {
            List<string> userSheetList = GetUserSheetList(customValue);
            // Starts at the total page count and drops by one for each page the guide does not
            // list for this export type.
            int visibleCount = XtraTabControl_1.TabPages.Count;
            foreach (XtraTabPage tabPage in XtraTabControl_1.TabPages)
            {
                string text = tabPage.Text;
                // Pages are matched by their caption text against the 页面信息 names, so a caption
                // change in InitializeComponent must be matched in the guide.
                if (!userSheetList.Contains(text))
                {
                    tabPage.PageVisible = false;
                    visibleCount--;
                    continue;
                }
                tabPage.PageVisible = true;
                // Nothing here clears a tree before filling it, so each call appends a fresh set
                // of rows.
                FillTreeList(GetTreeList(tabPage), customValue, text);
            }
            // Given the AddRange order, TabPages[0] is the 工程概算表 page. If the guide lists only
            // 工程概算表, the count goes from 3 to 1 and the header is hidden; a single visible 工程信息
            // page also gives 1, but its header stays.
            if (visibleCount == 1 && XtraTabControl_1.TabPages[0].Text.Equals("工程概算表"))
            {
                XtraTabControl_1.ShowTabHeader = DefaultBoolean.False;
            }
        }

        private void FillTreeList(cxTreeList cxTreeList_1, string customValue = "投标", string name = "工程概算表")
        {
            List<DzBtx> dzBtxList = GetDzBtxList(customValue, name);
            // The value callbacks are detached while rows are appended and reattached after the
            // last one, so they are attached only once all rows exist.
            cxTreeList_1.OnGetNodeValue = null;
            cxTreeList_1.OnSetNodeValue = null;
            foreach (DzBtx item in dzBtxList)
            {
                // Each DzBtx becomes a root-level node; the value handlers read it back with
                // DataAs<DzBtx>, and the editor handlers read it from Node.Tag.
                TreeListExtension.AppendObject(cxTreeList_1, null, item);
            }
            cxTreeList_1.OnGetNodeValue = DoGetNodeValue;
            cxTreeList_1.OnSetNodeValue = DoSetNodeValue;
        }

        protected void DoGetNodeValue(object sender, GetNodeValueEventArgs e)
        {
            try
            {
                TreeListColumn column = e.Column;
                if (e.Node == null || e.Node.Tag == null || column == null || string.IsNullOrEmpty(column.FieldName))
                {
                    return;
                }
                DzBtx data = TreeListExtension.DataAs<DzBtx>(e.Node);
                // The Name column shows the guide label; the Val column shows the matching Gcgk
                // value, looked up by Var with case ignored.
                if (column.FieldName == "Name")
                {
                    e.Val = data.Name;
                    return;
                }
                if (column.FieldName != "Val")
                {
                    return;
                }
                // Cleared first, so a row with no Var or no matching Gcgk item shows an empty
                // cell.
                e.Val = "";
                if (string.IsNullOrEmpty(data.Var))
                {
                    return;
                }
                GcgkItem gcgkItem = _Document.Gcms.Gcgk.Find(x => !string.IsNullOrEmpty(x.Name) && x.Name.ToUpper() == data.Var.ToUpper());
                if (gcgkItem != null)
                {
                    e.Val = gcgkItem.Value;
                }
                // A row whose Var is 投标 shows the document's JE instead, but only while the 工程概算表
                // page is the selected tab. The test is on the selected page, not on which tree
                // asks.
                if (data.Var.ToUpper() == "投标".ToUpper() && XtraTabControl_1.SelectedTabPage == xtraTabPage_1Copy)
                {
                    e.Val = _Document.JE.ToString();
                }
            }
            catch
            {
            }
        }

        protected void DoSetNodeValue(object sender, SetNodeValueEventArgs e)
        {
            try
            {
                TreeListColumn column = e.Column;
                if (e.Node == null || column == null)
                {
                    return;
                }
                DzBtx data = TreeListExtension.DataAs<DzBtx>(e.Node);
                // Read-only rows never write back, even if an editor was opened for them.
                if (data.ReadOnly)
                {
                    return;
                }
                if (column.FieldName != "Val")
                {
                    return;
                }
                // Case is ignored here in the same way as in DoGetNodeValue and CheckPageData, so
                // an entry whose name differs from Var only in case is updated in place.
                GcgkItem gcgkItem = _Document.Gcms.Gcgk.Find(x => x.Name?.ToUpper() == data.Var?.ToUpper());
                // An existing entry gets the new value. Otherwise a new Gcgk item is added with
                // Var as its name and the row label as MC, so later reads and CheckPageData find
                // it.
                if (gcgkItem != null)
                {
                    gcgkItem.Value = e.Val.ToString();
                }
                else
                {
                    gcgkItem = _Document.Gcms.Gcgk.Add();
                    gcgkItem.Name = data.Var;
                    gcgkItem.MC = data.Name;
                    gcgkItem.Value = e.Val.ToString();
                }
                // Runs after the store, so the dependent JSJKLX entry follows every edit of the
                // JSJK row.
                SetData(data, e.Val.ToString());
            }
            catch
            {
            }
        }

        private void SetData(DzBtx editItem, string val)
        {
            // Only edits of the JSJK row have a side effect; all other rows return here.
            if (editItem.Var != "JSJK")
            {
                return;
            }
            // This lookup matches the name exactly, unlike the case-insensitive lookups used for
            // rows.
            GcgkItem element = _Document.Gcms.Gcgk.Find(x => x.Name == "JSJKLX");
            if (element == null)
            {
                element = _Document.Gcms.Gcgk.Add();
                element.Name = "JSJKLX";
            }
            element.Value = 发包人(val);
        }

        /// <summary>
        /// Returns the JSJKLX value for a JSJK choice. 发包人名称 becomes 发包人; 发包人法定代表人 and
        /// 发包人证件法定代表人身份证号 map to themselves; any other text, including empty, yields an empty
        /// string.
        /// </summary>
        private string 发包人(string editType)
        {
            if (string.IsNullOrEmpty(editType))
            {
                return "";
            }
            if ("发包人名称".Equals(editType))
            {
                return "发包人";
            }
            if ("发包人法定代表人".Equals(editType))
            {
                return "发包人法定代表人";
            }
            if ("发包人证件法定代表人身份证号".Equals(editType))
            {
                return "发包人证件法定代表人身份证号";
            }
            return "";
        }

        private List<DzBtx> GetDzBtxList(string 导出类型, string 页签名称)
        {
            List<DzBtx> list = new List<DzBtx>();
            // Walks 汇总项[名称 = export type] / 页面信息[名称 = page name] / 页签, turning each 页签 element
            // into one row in document order. No match at either level gives an empty list; an
            // element lacking the 名称 attribute makes .Value throw.
            XElement xElement = _XDoc.Root.Elements("汇总项").FirstOrDefault(x => x.Attribute("名称").Value == 导出类型);
            if (xElement != null)
            {
                XElement xElement2 = xElement.Elements("页面信息").FirstOrDefault(x => x.Attribute("名称").Value == 页签名称);
                if (xElement2 != null)
                {
                    foreach (XElement item in xElement2.Elements("页签"))
                    {
                        list.Add(new DzBtx(item));
                    }
                }
            }
            return list;
        }

        private cxTreeList GetTreeList(XtraTabPage tabPage)
        {
            if (tabPage == xtraTabPage_1)
            {
                return cxTreeList_1;
            }
            if (tabPage == xtraTabPage_2)
            {
                return cxTreeList_2;
            }
            if (tabPage == xtraTabPage_1Copy)
            {
                return cxTreeList_1Copy;
            }
            // Pages other than the three designed ones have no tree.
            return null;
        }

        private List<string> GetUserSheetList(string editType)
        {
            List<string> list = new List<string>();
            // Collects the 名称 of each 页面信息 under the matching 汇总项. With no matching 汇总项 the list
            // is empty and InitPages hides every page.
            XElement xElement = _XDoc.Root.Elements("汇总项").FirstOrDefault(x => x.Attribute("名称").Value == editType);
            if (xElement != null)
            {
                foreach (XElement item in xElement.Elements("页面信息"))
                {
                    list.Add(item.Attribute("名称").Value);
                }
            }
            return list;
        }

        private bool CheckCodingData()
        {
            // Hidden pages are skipped, and the first failing page stops the check, so one missing
            // field is reported at a time.
            foreach (XtraTabPage xtraTabPage in XtraTabControl_1.TabPages)
            {
                if (!xtraTabPage.PageVisible)
                {
                    continue;
                }
                if (!CheckPageData(xtraTabPage))
                {
                    return false;
                }
            }
            return true;
        }

        private bool CheckPageData(XtraTabPage xtraTabPage)
        {
            // Only root-level nodes are walked, which covers every row because FillTreeList
            // appends them all without a parent.
            foreach (TreeListNode node in GetTreeList(xtraTabPage).Nodes)
            {
                DzBtx data = TreeListExtension.DataAs<DzBtx>(node);
                if (string.IsNullOrEmpty(data.Var))
                {
                    continue;
                }
                // 投标 rows are exempt; on the 工程概算表 page DoGetNodeValue shows JE for them rather
                // than a Gcgk value.
                if (data.Var.ToUpper() == "投标".ToUpper())
                {
                    continue;
                }
                GcgkItem gcgkItem = _Document.Gcms.Gcgk.Find(x => !string.IsNullOrEmpty(x.Name) && x.Name.ToUpper() == data.Var.ToUpper());
                // A row passes only when a Gcgk item with its Var, case ignored, exists and has a
                // non-empty value. The first failing row names its field in a message box.
                if (gcgkItem == null || string.IsNullOrEmpty(gcgkItem.Value))
                {
                    MessageBox.Show(string.Format("字段名称 - {0}", data.Name), "提示", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                    return false;
                }
            }
            return true;
        }

        private void cxTreeList_1_CustomNodeCellEdit(object sender, GetCustomNodeCellEditEventArgs e)
        {
            // Only the Val column gets a custom editor. Rows whose Editor is neither 日期 nor 字典
            // keep the tree's default editor.
            if (e.Column.FieldName != "Val")
            {
                return;
            }
            DzBtx dzBtx = e.Node.Tag as DzBtx;
            if (dzBtx == null)
            {
                return;
            }
            if (dzBtx.Editor == "日期")
            {
                RepositoryItemDateEdit repositoryItemDateEdit = new RepositoryItemDateEdit();
                repositoryItemDateEdit.Mask.UseMaskAsDisplayFormat = true;
                repositoryItemDateEdit.ShowToday = true;
                e.RepositoryItem = repositoryItemDateEdit;
            }
            else if (dzBtx.Editor == "字典")
            {
                RepositoryItemComboBox repositoryItemComboBox = new RepositoryItemComboBox();
                repositoryItemComboBox.TextEditStyle = TextEditStyles.DisableTextEditor;
                // Typing is disabled so only listed options can be chosen; closing the dropdown
                // calls RowClosed, which ends editing so the choice is posted at once.
                repositoryItemComboBox.Closed += RowClosed;
                repositoryItemComboBox.Items.Clear();
                // OptionItems is a comma-separated list, for example "A,B" gives two items. A new
                // repository item is built on every editor request.
                repositoryItemComboBox.Items.AddRange(dzBtx.OptionItems.Split(','));
                e.RepositoryItem = repositoryItemComboBox;
            }
        }

        private void cxTreeList_2_CustomNodeCellEdit(object sender, GetCustomNodeCellEditEventArgs e)
        {
            if (e.Column.FieldName != "Val")
            {
                return;
            }
            DzBtx dzBtx = e.Node.Tag as DzBtx;
            if (dzBtx == null)
            {
                return;
            }
            if (dzBtx.Editor == "日期")
            {
                RepositoryItemDateEdit repositoryItemDateEdit = new RepositoryItemDateEdit();
                repositoryItemDateEdit.Mask.UseMaskAsDisplayFormat = true;
                repositoryItemDateEdit.ShowToday = true;
                e.RepositoryItem = repositoryItemDateEdit;
            }
            else if (dzBtx.Editor == "字典")
            {
                RepositoryItemComboBox repositoryItemComboBox = new RepositoryItemComboBox();
                repositoryItemComboBox.TextEditStyle = TextEditStyles.DisableTextEditor;
                // Same editors as for cxTreeList_1; only the close handler differs, and it targets
                // cxTreeList_2.
                repositoryItemComboBox.Closed += DataClosed;
                repositoryItemComboBox.Items.Clear();
                repositoryItemComboBox.Items.AddRange(dzBtx.OptionItems.Split(','));
                e.RepositoryItem = repositoryItemComboBox;
            }
        }

        private void cxTreeList_1Copy_CustomNodeCellEdit(object sender, GetCustomNodeCellEditEventArgs e)
        {
            if (e.Column.FieldName != "Val")
            {
                return;
            }
            DzBtx dzBtx = e.Node.Tag as DzBtx;
            if (dzBtx == null)
            {
                return;
            }
            if (dzBtx.Editor == "日期")
            {
                RepositoryItemDateEdit repositoryItemDateEdit = new RepositoryItemDateEdit();
                repositoryItemDateEdit.Mask.UseMaskAsDisplayFormat = true;
                repositoryItemDateEdit.ShowToday = true;
                e.RepositoryItem = repositoryItemDateEdit;
            }
            else if (dzBtx.Editor == "字典")
            {
                RepositoryItemComboBox repositoryItemComboBox = new RepositoryItemComboBox();
                repositoryItemComboBox.TextEditStyle = TextEditStyles.DisableTextEditor;
                // RowClosedW ends editing in cxTreeList_1Copy.
                repositoryItemComboBox.Closed += RowClosedW;
                repositoryItemComboBox.Items.Clear();
                repositoryItemComboBox.Items.AddRange(dzBtx.OptionItems.Split(','));
                e.RepositoryItem = repositoryItemComboBox;
            }
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Tab pages are added in the order 工程概算表, 工程信息, 投标信息, and InitPages relies on 工程概算表 being
        /// TabPages[0]. Each tree's columns use FieldName "Name" and "Val", the strings the value
        /// and editor handlers test.
        /// </summary>
        private void InitializeComponent()
        {
            Button1 = new Button();
            Button2 = new Button();
            XtraTabControl_1 = new XtraTabControl();
            xtraTabPage_1 = new XtraTabPage();
            cxTreeList_1 = new cxTreeList();
            treeListColumn_1 = new TreeListColumn();
            treeListColumn_2 = new TreeListColumn();
            repositoryItemTextEdit_1 = new RepositoryItemTextEdit();
            xtraTabPage_1Copy = new XtraTabPage();
            cxTreeList_1Copy = new cxTreeList();
            treeListColumn_5 = new TreeListColumn();
            treeListColumn_6 = new TreeListColumn();
            repositoryItemTextEdit_3 = new RepositoryItemTextEdit();
            xtraTabPage_2 = new XtraTabPage();
            cxTreeList_2 = new cxTreeList();
            treeListColumn_3 = new TreeListColumn();
            treeListColumn_4 = new TreeListColumn();
            repositoryItemTextEdit_2 = new RepositoryItemTextEdit();
            ((ISupportInitialize)XtraTabControl_1).BeginInit();
            XtraTabControl_1.SuspendLayout();
            xtraTabPage_1.SuspendLayout();
            ((ISupportInitialize)cxTreeList_1).BeginInit();
            ((ISupportInitialize)repositoryItemTextEdit_1).BeginInit();
            xtraTabPage_1Copy.SuspendLayout();
            ((ISupportInitialize)cxTreeList_1Copy).BeginInit();
            ((ISupportInitialize)repositoryItemTextEdit_3).BeginInit();
            xtraTabPage_2.SuspendLayout();
            ((ISupportInitialize)cxTreeList_2).BeginInit();
            ((ISupportInitialize)repositoryItemTextEdit_2).BeginInit();
            SuspendLayout();
            // Button1
            Button1.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
            Button1.Location = new Point(460, 450);
            Button1.Name = "Button1";
            Button1.Size = new Size(75, 23);
            Button1.TabIndex = 0;
            Button1.Text = "确定";
            Button1.UseVisualStyleBackColor = true;
            Button1.Click += Button1_Click;
            // Button2
            Button2.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
            Button2.Location = new Point(541, 450);
            Button2.Name = "Button2";
            Button2.Size = new Size(75, 23);
            Button2.TabIndex = 1;
            Button2.Text = "取消";
            Button2.UseVisualStyleBackColor = true;
            Button2.Click += Button2_Click;
            // XtraTabControl_1
            XtraTabControl_1.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            XtraTabControl_1.Location = new Point(12, 12);
            XtraTabControl_1.Name = "XtraTabControl_1";
            XtraTabControl_1.SelectedTabPage = xtraTabPage_1;
            XtraTabControl_1.Size = new Size(604, 432);
            XtraTabControl_1.TabIndex = 3;
            XtraTabControl_1.TabPages.AddRange(new XtraTabPage[] { xtraTabPage_1Copy, xtraTabPage_1, xtraTabPage_2 });
            // xtraTabPage_1
            xtraTabPage_1.Controls.Add(cxTreeList_1);
            xtraTabPage_1.Name = "xtraTabPage_1";
            xtraTabPage_1.Size = new Size(598, 403);
            xtraTabPage_1.Text = "工程信息";
            // cxTreeList_1
            cxTreeList_1.AllowAutoBestFitRows = false;
            cxTreeList_1.AllowCustomDrawColumnHeader = true;
            cxTreeList_1.AllowCustomDrawIndicatorImage = true;
            cxTreeList_1.AllowCustomDrawIndicatorText = true;
            cxTreeList_1.BandPanelRowHeight = 18;
            cxTreeList_1.CellState = TreeCellState.tcsBrowse;
            cxTreeList_1.ChangeEditStateOnColHeaderClick = false;
            cxTreeList_1.Columns.AddRange(new TreeListColumn[] { treeListColumn_1, treeListColumn_2 });
            cxTreeList_1.Cursor = Cursors.Default;
            cxTreeList_1.CustomColorDictionary = null;
            cxTreeList_1.CustomCursorOfColumnButton = false;
            cxTreeList_1.CustomCursorOfRowIndicator = false;
            cxTreeList_1.CustomDrawTreeLine = false;
            cxTreeList_1.CustomNodeIndicator = true;
            cxTreeList_1.DataSourcePlus = null;
            cxTreeList_1.DecimalsColumns = null;
            cxTreeList_1.Dock = DockStyle.Fill;
            cxTreeList_1.FixedColCaption = "序号";
            cxTreeList_1.FixedNodeCellLine = true;
            cxTreeList_1.HideButtonWhenEmptyItems = false;
            cxTreeList_1.IndicatorWidth = 34;
            cxTreeList_1.KeepAutoControlColumnVisible = false;
            cxTreeList_1.LayoutName = null;
            cxTreeList_1.Location = new Point(0, 0);
            cxTreeList_1.Name = "cxTreeList_1";
            cxTreeList_1.OnCustomDoubleClick = null;
            cxTreeList_1.OnGetNodeValue = null;
            cxTreeList_1.OnSetNodeValue = null;
            cxTreeList_1.OptionsView.ShowFirstLines = false;
            cxTreeList_1.OptionsView.ShowRoot = false;
            cxTreeList_1.RepositoryItems.AddRange(new RepositoryItem[] { repositoryItemTextEdit_1 });
            cxTreeList_1.RowHeight = 18;
            cxTreeList_1.Size = new Size(598, 403);
            cxTreeList_1.TabIndex = 2;
            cxTreeList_1.TreeLineStyle = DevExpress.XtraTreeList.LineStyle.Percent50;
            cxTreeList_1.CustomNodeCellEdit += cxTreeList_1_CustomNodeCellEdit;
            // treeListColumn_1
            treeListColumn_1.AppearanceHeader.Options.UseTextOptions = true;
            treeListColumn_1.AppearanceHeader.TextOptions.HAlignment = HorzAlignment.Center;
            treeListColumn_1.Caption = "名称";
            treeListColumn_1.FieldName = "Name";
            treeListColumn_1.Name = "treeListColumn_1";
            treeListColumn_1.Visible = true;
            treeListColumn_1.VisibleIndex = 0;
            // treeListColumn_2
            treeListColumn_2.AppearanceHeader.Options.UseTextOptions = true;
            treeListColumn_2.AppearanceHeader.TextOptions.HAlignment = HorzAlignment.Center;
            treeListColumn_2.Caption = "值";
            treeListColumn_2.FieldName = "Val";
            treeListColumn_2.Name = "treeListColumn_2";
            treeListColumn_2.Visible = true;
            treeListColumn_2.VisibleIndex = 1;
            // repositoryItemTextEdit_1
            repositoryItemTextEdit_1.AutoHeight = false;
            repositoryItemTextEdit_1.Name = "repositoryItemTextEdit_1";
            // xtraTabPage_1Copy
            xtraTabPage_1Copy.Controls.Add(cxTreeList_1Copy);
            xtraTabPage_1Copy.Name = "xtraTabPage_1Copy";
            xtraTabPage_1Copy.Size = new Size(598, 403);
            xtraTabPage_1Copy.Text = "工程概算表";
            // cxTreeList_1Copy
            cxTreeList_1Copy.AllowAutoBestFitRows = false;
            cxTreeList_1Copy.AllowCustomDrawColumnHeader = true;
            cxTreeList_1Copy.AllowCustomDrawIndicatorImage = true;
            cxTreeList_1Copy.AllowCustomDrawIndicatorText = true;
            cxTreeList_1Copy.BandPanelRowHeight = 18;
            cxTreeList_1Copy.CellState = TreeCellState.tcsBrowse;
            cxTreeList_1Copy.ChangeEditStateOnColHeaderClick = false;
            cxTreeList_1Copy.Columns.AddRange(new TreeListColumn[] { treeListColumn_5, treeListColumn_6 });
            cxTreeList_1Copy.Cursor = Cursors.Default;
            cxTreeList_1Copy.CustomColorDictionary = null;
            cxTreeList_1Copy.CustomCursorOfColumnButton = false;
            cxTreeList_1Copy.CustomCursorOfRowIndicator = false;
            cxTreeList_1Copy.CustomDrawTreeLine = false;
            cxTreeList_1Copy.CustomNodeIndicator = true;
            cxTreeList_1Copy.DataSourcePlus = null;
            cxTreeList_1Copy.DecimalsColumns = null;
            cxTreeList_1Copy.Dock = DockStyle.Fill;
            cxTreeList_1Copy.FixedColCaption = "序号";
            cxTreeList_1Copy.FixedNodeCellLine = true;
            cxTreeList_1Copy.HideButtonWhenEmptyItems = false;
            cxTreeList_1Copy.IndicatorWidth = 34;
            cxTreeList_1Copy.KeepAutoControlColumnVisible = false;
            cxTreeList_1Copy.LayoutName = null;
            cxTreeList_1Copy.Location = new Point(0, 0);
            cxTreeList_1Copy.Name = "cxTreeList_1Copy";
            cxTreeList_1Copy.OnCustomDoubleClick = null;
            cxTreeList_1Copy.OnGetNodeValue = null;
            cxTreeList_1Copy.OnSetNodeValue = null;
            cxTreeList_1Copy.OptionsView.ShowFirstLines = false;
            cxTreeList_1Copy.OptionsView.ShowRoot = false;
            cxTreeList_1Copy.RepositoryItems.AddRange(new RepositoryItem[] { repositoryItemTextEdit_3 });
            cxTreeList_1Copy.RowHeight = 18;
            cxTreeList_1Copy.Size = new Size(598, 403);
            cxTreeList_1Copy.TabIndex = 3;
            cxTreeList_1Copy.TreeLineStyle = DevExpress.XtraTreeList.LineStyle.Percent50;
            cxTreeList_1Copy.CustomNodeCellEdit += cxTreeList_1Copy_CustomNodeCellEdit;
            // treeListColumn_5
            treeListColumn_5.AppearanceHeader.Options.UseTextOptions = true;
            treeListColumn_5.AppearanceHeader.TextOptions.HAlignment = HorzAlignment.Center;
            treeListColumn_5.Caption = "名称";
            treeListColumn_5.FieldName = "Name";
            treeListColumn_5.Name = "treeListColumn_5";
            treeListColumn_5.Visible = true;
            treeListColumn_5.VisibleIndex = 0;
            // treeListColumn_6
            treeListColumn_6.AppearanceHeader.Options.UseTextOptions = true;
            treeListColumn_6.AppearanceHeader.TextOptions.HAlignment = HorzAlignment.Center;
            treeListColumn_6.Caption = "值";
            treeListColumn_6.FieldName = "Val";
            treeListColumn_6.Name = "treeListColumn_6";
            treeListColumn_6.Visible = true;
            treeListColumn_6.VisibleIndex = 1;
            // repositoryItemTextEdit_3
            repositoryItemTextEdit_3.AutoHeight = false;
            repositoryItemTextEdit_3.Name = "repositoryItemTextEdit_3";
            // xtraTabPage_2
            xtraTabPage_2.Controls.Add(cxTreeList_2);
            xtraTabPage_2.Name = "xtraTabPage_2";
            xtraTabPage_2.Size = new Size(598, 403);
            xtraTabPage_2.Text = "投标信息";
            // cxTreeList_2
            cxTreeList_2.AllowAutoBestFitRows = false;
            cxTreeList_2.AllowCustomDrawColumnHeader = true;
            cxTreeList_2.AllowCustomDrawIndicatorImage = true;
            cxTreeList_2.AllowCustomDrawIndicatorText = true;
            cxTreeList_2.BandPanelRowHeight = 18;
            cxTreeList_2.CellState = TreeCellState.tcsBrowse;
            cxTreeList_2.ChangeEditStateOnColHeaderClick = false;
            cxTreeList_2.Columns.AddRange(new TreeListColumn[] { treeListColumn_3, treeListColumn_4 });
            cxTreeList_2.CustomColorDictionary = null;
            cxTreeList_2.CustomCursorOfColumnButton = false;
            cxTreeList_2.CustomCursorOfRowIndicator = false;
            cxTreeList_2.CustomDrawTreeLine = false;
            cxTreeList_2.CustomNodeIndicator = true;
            cxTreeList_2.DataSourcePlus = null;
            cxTreeList_2.DecimalsColumns = null;
            cxTreeList_2.Dock = DockStyle.Fill;
            cxTreeList_2.FixedColCaption = "序号";
            cxTreeList_2.FixedNodeCellLine = true;
            cxTreeList_2.HideButtonWhenEmptyItems = false;
            cxTreeList_2.IndicatorWidth = 34;
            cxTreeList_2.KeepAutoControlColumnVisible = false;
            cxTreeList_2.LayoutName = null;
            cxTreeList_2.Location = new Point(0, 0);
            cxTreeList_2.Name = "cxTreeList_2";
            cxTreeList_2.OnCustomDoubleClick = null;
            cxTreeList_2.OnGetNodeValue = null;
            cxTreeList_2.OnSetNodeValue = null;
            cxTreeList_2.OptionsView.ShowFirstLines = false;
            cxTreeList_2.OptionsView.ShowRoot = false;
            cxTreeList_2.RepositoryItems.AddRange(new RepositoryItem[] { repositoryItemTextEdit_2 });
            cxTreeList_2.RowHeight = 18;
            cxTreeList_2.Size = new Size(598, 403);
            cxTreeList_2.TabIndex = 2;
            cxTreeList_2.TreeLineStyle = DevExpress.XtraTreeList.LineStyle.Percent50;
            cxTreeList_2.CustomNodeCellEdit += cxTreeList_2_CustomNodeCellEdit;
            // treeListColumn_3
            treeListColumn_3.AppearanceHeader.Options.UseTextOptions = true;
            treeListColumn_3.AppearanceHeader.TextOptions.HAlignment = HorzAlignment.Center;
            treeListColumn_3.Caption = "名称";
            treeListColumn_3.FieldName = "Name";
            treeListColumn_3.Name = "treeListColumn_3";
            treeListColumn_3.Visible = true;
            treeListColumn_3.VisibleIndex = 0;
            // treeListColumn_4
            treeListColumn_4.AppearanceHeader.Options.UseTextOptions = true;
            treeListColumn_4.AppearanceHeader.TextOptions.HAlignment = HorzAlignment.Center;
            treeListColumn_4.Caption = "值";
            treeListColumn_4.FieldName = "Val";
            treeListColumn_4.Name = "treeListColumn_4";
            treeListColumn_4.Visible = true;
            treeListColumn_4.VisibleIndex = 1;
            // repositoryItemTextEdit_2
            repositoryItemTextEdit_2.AutoHeight = false;
            repositoryItemTextEdit_2.Name = "repositoryItemTextEdit_2";
            // 导出云南导则窗体
            AutoScaleDimensions = new SizeF(6f, 12f);
            AutoScaleMode = AutoScaleMode.Font;
            ClientSize = new Size(624, 485);
            Controls.Add(XtraTabControl_1);
            Controls.Add(Button2);
            Controls.Add(Button1);
            MaximizeBox = false;
            MinimizeBox = false;
            Name = "导出云南导则窗体";
            ShowIcon = false;
            ShowInTaskbar = false;
            StartPosition = FormStartPosition.CenterScreen;
            Text = "导出云南导则";
            ((ISupportInitialize)XtraTabControl_1).EndInit();
            XtraTabControl_1.ResumeLayout(false);
            xtraTabPage_1.ResumeLayout(false);
            ((ISupportInitialize)cxTreeList_1).EndInit();
            ((ISupportInitialize)repositoryItemTextEdit_1).EndInit();
            xtraTabPage_1Copy.ResumeLayout(false);
            ((ISupportInitialize)cxTreeList_1Copy).EndInit();
            ((ISupportInitialize)repositoryItemTextEdit_3).EndInit();
            xtraTabPage_2.ResumeLayout(false);
            ((ISupportInitialize)cxTreeList_2).EndInit();
            ((ISupportInitialize)repositoryItemTextEdit_2).EndInit();
            ResumeLayout(false);
        }

        private void RowClosed(object sender, ClosedEventArgs e)
        {
            // Ends the active edit in the tree, so the selected dictionary item is posted right
            // after the dropdown closes.
            cxTreeList_1.FocusedNode.TreeList.CloseEditor();
        }

        private void DataClosed(object sender, ClosedEventArgs e)
        {
            cxTreeList_2.FocusedNode.TreeList.CloseEditor();
        }

        private void RowClosedW(object sender, ClosedEventArgs e)
        {
            // Unlike RowClosed and DataClosed, this handler returns when no node has focus.
            TreeListNode focusedNode = cxTreeList_1Copy.FocusedNode;
            if (focusedNode == null)
            {
                return;
            }
            focusedNode.TreeList.CloseEditor();
        }
    }
}
