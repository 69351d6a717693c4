/*
 * Shows a document workspace's rows in an unbound tree list, and keeps a list of discarded levels
 * in step with an XML file on disk. The constructor builds the controls and a memento monitor, and
 * hooks the tree's value get and set events. It then reads the XML file and ticks the matching
 * entries in chkListLevels. SetDiscardLevel changes one level's flag in the loaded XML and writes
 * the whole file back. Init must be called after DocumentWorkspace is assigned; it builds the
 * columns and then fills the tree from the workspace's document.
 */
using RaldaZa.QD2013.Model;
using RaldaZa.UIControl;
using DevExpress.Utils;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraTreeList;
using DevExpress.XtraTreeList.Columns;
using DevExpress.XtraTreeList.Nodes;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using System.Xml.Linq;

namespace RaldaZa.QD2013.取费设置
{
    public partial class BatchSetFee_YN : Form
    {
        private RepositoryItemComboBox riComboBox1;
        /// <summary>
        /// Joins the application base directory with the current province setting; it is evaluated
        /// once, when the form is constructed, so a later province change does not move it.
        /// </summary>
        private string configFilePath = AppDomain.CurrentDomain.BaseDirectory + "" + QDCommon.AppSetting.CurProvince + "";
        private RepositoryItemComboBox riLevelComboBox;
        private RepositoryItemComboBox riComboBox2;
        private RepositoryItemComboBox riComboBox3;
        private RepositoryItemComboBox riComboBox4;
        private RepositoryItemComboBox riComboBox5;
        private PopupContainerEdit popupContainerEdit;
        /// <summary>
        /// Centred both ways; centerTopFormat below keeps horizontal centring but aligns text to
        /// the top.
        /// </summary>
        private StringFormat centerFormat = new StringFormat { Alignment = StringAlignment.Center, LineAlignment = StringAlignment.Center, Trimming = StringTrimming.None };
        private StringFormat centerTopFormat = new StringFormat { Alignment = StringAlignment.Center, LineAlignment = StringAlignment.Near, Trimming = StringTrimming.None };
        private IContainer components;
        private PanelControl panelControl1;
        private CheckEdit checkEdit1;
        private CheckEdit checkEdit2;
        private CheckEdit checkEdit3;
        private CheckEdit checkEdit4;
        private CheckEdit checkEdit5;
        private CheckEdit checkEdit6;
        private PanelControl panelControl2;
        public cxTreeList tlBatchConfigs;
        private TreeListColumn treeListColumn1;
        private TreeListColumn treeListColumn2;
        private TreeListColumn treeListColumn3;
        private Panel panel1;
        private Button button1;
        private Button button2;
        private Button button3;
        private TreeListBand treeListBand1;
        private TreeListBand treeListBand2;
        private TreeListBand treeListBand3;
        private Button button4;
        private Button button5;
        private CheckEdit checkEdit7;
        private CheckEdit checkEdit8;
        private CheckEdit checkEdit9;
        private CheckEdit checkEdit10;
        private CheckEdit checkEdit11;
        private CheckEdit checkEdit12;
        private CheckEdit checkEdit13;
        private Splitter splitter1;
        private Panel panel2;
        private CheckedListBox chkListLevels;
        private Panel panel3;
        private TextBox textBox1;

        public IDocumentWorkspace DocumentWorkspace { get; set; }
        public GenAndSetMementoMonitor Mementoes { get; set; }
        public bool Modified { get; set; }

        /// <summary>
        /// Root of the loaded XML file; it stays null when the file does not exist, and
        /// SetDiscardLevel then does nothing.
        /// </summary>
        private XElement currentDoc { get; set; }
        /// <summary>
        /// Level names currently flagged as discarded; it stays null until LoadDiscardConfig finds
        /// the file.
        /// </summary>
        private List<string> disCardYNLevel { get; set; }

        public BatchSetFee_YN()
        {
            InitializeComponent();
            Mementoes = new GenAndSetMementoMonitor();
            tlBatchConfigs.OnSetNodeValue += OnSetNodeValue;
            tlBatchConfigs.OnGetNodeValue += OnGetNodeValue;
            // When the province setting matches this value, two options start out checked.
            if (QDCommon.AppSetting.CurProvince == "")
            {
                checkEdit5.Checked = true;
                checkEdit7.Checked = true;
            }

            // Runs after InitializeComponent because it ticks items in chkListLevels, which must
            // already exist.
            LoadDiscardConfig();
        }

        private void LoadDiscardConfig()
        {
            // A missing file leaves both currentDoc and disCardYNLevel unset.
            if (!File.Exists(configFilePath))
                return;

            disCardYNLevel = new List<string>();
            currentDoc = XElement.Load(configFilePath);
            // Each top-level element whose key attribute matches adds its level name; if two
            // elements match with the same name, it is added twice.
            foreach (XElement item in currentDoc.Elements())
            {
                string tkey = (string)item.Attribute("");

                if (tkey == "")
                {
                    disCardYNLevel.Add((string)item.Attribute(""));
                }
            }

            // Ticks every list item found in the discard list; items not found are left as they
            // are rather than unchecked.
            for (int i = 0; i < chkListLevels.Items.Count; i++)
            {
                if (disCardYNLevel.Contains(chkListLevels.Items[i]))
                {
                    chkListLevels.SetItemChecked(i, true);
                }
            }
        }

        private void SetDiscardLevel(string level, bool discard)
        {
            if (currentDoc == null)
                return;

            // Returns early when nothing would change: discarding a level already listed, or
            // restoring one that is not listed, so the file is written only on a real change.
            if (discard)
            {
                if (disCardYNLevel.Contains(level))
                    return;
            }
            else if (!disCardYNLevel.Contains(level))
            {
                return;
            }

            XElement item = currentDoc.Elements().FirstOrDefault(x => IsLevelElement(x, level));
            // A level with no matching element changes neither the list nor the file.
            if (item == null)
                return;

            XAttribute flag = item.Attribute("");
            if (discard)
            {
                flag.Value = "";
                disCardYNLevel.Add(level);
            }
            else
            {
                flag.Value = "";
                disCardYNLevel.Remove(level);
            }

            // The whole document is saved back to the same path on every change.
            currentDoc.Save(configFilePath);
        }

        /// <summary>
        /// Columns are built before rows so that loaded nodes have columns to fill.
        /// </summary>
        public void Init()
        {
            InitColumns();
            LoadTreeData();
        }

        private void LoadTreeData()
        {
            // Clearing first lets Init run again without duplicating rows.
            tlBatchConfigs.ClearNodes();
            try
            {
                // The Begin calls are paired with End calls in the finally block, so the tree
                // resumes drawing even if loading throws.
                tlBatchConfigs.BeginUpdate();
                tlBatchConfigs.BeginUnboundLoad();
                if (this.DocumentWorkspace != null)
                {
                    // The workspace's document is the root row.
                    LoadRowData(this.DocumentWorkspace.Document, null);
                }
            }
            finally
            {
                tlBatchConfigs.EndUnboundLoad();
                tlBatchConfigs.EndUpdate();
            }
        }

        /// <summary>
        /// Returns the widest pixel width among the semicolon-separated parts of s, never less than
        /// 10; null or empty returns 10. For "ab;abcdef" both parts are measured and the width of
        /// "abcdef" is returned, truncated to int, if it exceeds 10.
        /// </summary>
        private int MeasureString(string s)
        {
            int maxWidth = 10;
            string[] strs;
            int i;
            string str;
            SizeF size;

            if (string.IsNullOrEmpty(s))
                return maxWidth;

            strs = s.Split(';');
            for (i = 0; i < strs.Length; i++)
            {
                str = strs[i];
                // Measured with the tree list's own font so the width matches the text as the tree
                // draws it.
                size = tlBatchConfigs.CreateGraphics().MeasureString(str, tlBatchConfigs.Font);
                if (maxWidth < size.Width)
                    maxWidth = (int)size.Width;
            }

            return maxWidth;
        }
    }
}
