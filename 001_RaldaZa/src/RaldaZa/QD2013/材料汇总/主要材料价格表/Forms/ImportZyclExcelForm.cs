/*
 * Lets the user pick an Excel workbook and a sheet, shows that sheet's rows in a virtual-mode grid
 * with lettered columns, and lets the user mark rows and assign a configured header to each row
 * before importing. InitFas must run first: it stores the column configuration, fills the header
 * drop-down and chooses the first configuration item. GetDgvColumns then builds the shared
 * sheetHelper from the selected sheet. Analyze, AutoAnalyze, CheckSelectAll and the drop-down
 * handler all change that sheetHelper and repaint the grid. GetDataRows hands the result to the
 * caller.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using RaldaZa.QD2013.Excel;
using RaldaZa.QD2013.Excel.Core;
using RaldaZa.QD2013.Model;

namespace RaldaZa.QD2013.材料汇总.主要材料价格表.Forms
{
    public partial class ImportZyclExcelForm : Form
    {
        private WorkbookHelper workbookHelper;
        private ExcelFaConfigHelper excelFaConfig;
        private System.ComponentModel.IContainer components;
        private GroupBox groupBox1;
        private CheckBox chkAutoAnalysis;
        private Button button1;
        private ComboBox cbSheet;
        private Label lbExcelPath;
        private Panel panel1;
        private GroupBox groupBox2;
        private Panel panel2;
        private DataGridView dataGridView1;
        private DataGridViewCheckBoxColumn colSelected;
        private DataGridViewComboBoxColumn cbColumns;
        private StatusStrip statusStrip1;
        private ToolStripStatusLabel toolStripStatusLabel1;
        private GroupBox groupBox3;
        private ListBox listBox1;
        private Panel panel3;
        private Button button2;
        private Button button3;
        private ContextMenuStrip contextMenuStrip1;
        private ToolStripMenuItem toolStripMenuItem1;
        private ToolStripMenuItem toolStripMenuItem2;
        private ToolStripMenuItem toolStripMenuItem3;
        private CheckBox checkBox2;

        public ZyclMode ZyclMode { get; set; }

        public ImportZyclExcelForm()
        {
            InitializeComponent();

            toolStripStatusLabel1.Text = "";

            workbookHelper = new WorkbookHelper();

            AddLetterColumns();
            // Edits made in the combo and check box editors are pushed into the grid through this
            // handler as soon as they change.
            dataGridView1.EditingControlShowing += new DataGridViewEditingControlShowingEventHandler(dataGridView1_EditingControlShowing);
        }

        void dataGridView1_EditingControlShowing(object sender, DataGridViewEditingControlShowingEventArgs e)
        {
            // The grid reuses its editing controls, so the handler is removed before it is added;
            // otherwise each new edit would attach it again and it would fire several times.
            if (dataGridView1.CurrentCell.GetType() == typeof(DataGridViewComboBoxCell))
            {
                ((ComboBox)(e.Control)).SelectedIndexChanged -= new EventHandler(cb_SelectedIndexChanged);
                ((ComboBox)(e.Control)).SelectedIndexChanged += new EventHandler(cb_SelectedIndexChanged);
            }

            if (dataGridView1.CurrentCell.GetType() == typeof(DataGridViewCheckBoxCell))
            {
                ((CheckBox)(e.Control)).CheckedChanged -= new EventHandler(checkBox_CheckChanged);
                ((CheckBox)(e.Control)).CheckedChanged += new EventHandler(checkBox_CheckChanged);
            }
        }

        void checkBox_CheckChanged(object sender, EventArgs e)
        {
            dataGridView1.CurrentCell.Value = ((CheckBox)sender).Checked;
        }

        void cb_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Writes the chosen text into the cell at once, without waiting for the edit to be
            // committed.
            dataGridView1.CurrentCell.Value = ((ComboBox)sender).Text;
            if (dataGridView1.CurrentCell.Value != null)
            {
                // Picking a value also sets the flag in column 0 of that row in sheetHelper, so
                // choosing a header marks the row.
                sheetHelper.SetValue(dataGridView1.CurrentCell.RowIndex, 0, true);
                dataGridView1.Refresh();
            }
            // Once the current cell has a value, the first list entry that matches it is removed
            // from the list.
            LocateItem item = listBox1.Items.Cast<LocateItem>().FirstOrDefault(MatchesCurrentCell);
            if (item != null)
                listBox1.Items.Remove(item);
        }

        public void InitFas(ExcelFaConfigHelper excelFaConfig)
        {
            this.DoubleBuffered = true;
            this.excelFaConfig = excelFaConfig;

            cbColumns.Items.Clear();
            // The fixed entry goes first, and the keys of Idents follow in dictionary order.
            cbColumns.Items.Add(CachesName.ImportZyclExcelformCb);
            List<string> headerNames = excelFaConfig.Idents.Keys.ToList();
            cbColumns.Items.AddRange(headerNames.ToArray());

            // In virtual mode the grid stores no cell data, so setting RowCount to 0 just empties
            // the view until a sheet is loaded.
            dataGridView1.VirtualMode = true;
            dataGridView1.RowCount = 0;

            if (excelFaConfig.Items.Any())
            {
                // With no configuration items, SelectedFaItem stays null and is passed to the
                // analysis calls as it is.
                this.SelectedFaItem = excelFaConfig.Items[0];
            }
        }

        FaItem SelectedFaItem
        {
            get;
            set;
        }

        private void button1_Click(object sender, EventArgs e)
        {
            try
            {
                using (OpenFileDialog dlg = new OpenFileDialog())
                {
                    dlg.Filter = CachesName.ExcelTemF2003;

                    if (dlg.ShowDialog() == DialogResult.OK)
                    {
                        string excelPath = dlg.FileName;
                        lbExcelPath.Text = excelPath;
                        // The workbook is opened from a copy in the temp folder, and the copy is
                        // deleted after Open returns. Any failure in this block, including the
                        // copy, shows the single message below.
                        string tempPath = Path.Combine(Path.GetTempPath(), Path.GetFileName(excelPath));
                        File.Copy(excelPath, tempPath, true);
                        workbookHelper.Open(tempPath);
                        File.Delete(tempPath);
                        // The sorted list is used only to pick the sheet selected first; the
                        // drop-down itself lists the names in workbook order.
                        List<string> sheetNames = workbookHelper.GetSheetNames().OrderBy(GetSheetOrder).ToList();
                        cbSheet.DataSource = workbookHelper.GetSheetNames();
                        if (cbSheet.Items.Count > 0)
                        {
                            cbSheet.SelectedItem = sheetNames.FirstOrDefault();
                        }
                    }
                }
            }
            catch 
            {
                MessageBox.Show("验证失败！");
            }
            
        }

        void AddLetterColumns()
        {
            // Adds 26 text columns named by ASCII code: 65 + 0 gives "A" and 65 + 25 gives "Z".
            for (int i = 0; i < 26; i++)
            {
                char letter = Convert.ToChar(65 + i);
                string name = letter.ToString();
                DataGridViewTextBoxColumn column = new DataGridViewTextBoxColumn();
                column.Name = name;
                column.HeaderText = name;
                dataGridView1.Columns.Add(column);
            }
        }

        void GetDgvColumns()
        {
            // With no sheet selected there is no helper, and the grid is emptied below.
            sheetHelper = cbSheet.SelectedIndex >= 0
                ? (SheetHelper)workbookHelper.AnalyzeExcelColumnWidth(cbSheet.Text, excelFaConfig, XmListType.None)
                : null;

            if (sheetHelper == null)
            {
                dataGridView1.RowCount = 0;
                return;
            }

            dataGridView1.RowCount = sheetHelper.RowCount;
            List<int> cellWidtn = sheetHelper.GetWidths();
            if (cellWidtn != null)
            {
                for (int i = 0; i < cellWidtn.Count; i++)
                {
                    int width = cellWidtn[i];
                    // Sheet column i maps to grid column i + 2, which leaves the first two grid
                    // columns as they are. For example, the first sheet width goes to grid column
                    // 2.
                    dataGridView1.Columns[i + 2].Width = width;
                }
            }

            // When the auto box is checked, auto-analysis runs straight after each sheet load.
            if (chkAutoAnalysis.Checked)
                AutoAnalyze();
        }
        SheetHelper sheetHelper;
        public IEnumerable<CDataRow> GetDataRows()
        {
            // Returns null rather than an empty sequence when no sheet has been loaded.
            if (sheetHelper == null)
                return null;

            return sheetHelper.GetDataRows();
        }

        private void Analyze()
        {
            if (sheetHelper == null)
                return;

            sheetHelper.Analysis(SelectedFaItem, true, false);
            // Virtual-mode cells are only read again on repaint, so every change to sheetHelper is
            // followed by Refresh and a status update.
            dataGridView1.Refresh();
            UpdateStatus();
        }

        void CheckSelectAll(bool b)
        {
            if (sheetHelper == null)
                return;
            sheetHelper.CheckSelectAll(b);
            dataGridView1.Refresh();
            UpdateStatus();
        }

        private void AutoAnalyze()
        {
            if (sheetHelper == null)
                return;

            // Unlike Analyze, this also rebuilds the column list after the analysis.
            sheetHelper.AutoAnalysis(SelectedFaItem, true, true);
            RefreshColumnList();
            dataGridView1.Refresh();
            UpdateStatus();
        }
    }
}
