using System.ComponentModel;
using System.Windows.Forms;

namespace RaldaZa.QD2013.材料汇总.主要材料价格表.Forms
{
    // The dialog's layout, written from the controls that the built pieces use (ImportZyclExcelForm.cs
    // holds their fields): the file and sheet choice above, the sheet's rows in a virtual grid (a
    // selected column and a row-mark column before the sheet's A..Z), the rows still unmarked beside it,
    // OK and Cancel below; the handlers the pieces hold wired to the events their names say.
    partial class ImportZyclExcelForm
    {
        private void InitializeComponent()
        {
            components = new Container();
            groupBox1 = new GroupBox { Text = "Excel 文件", Dock = DockStyle.Top, Height = 52 };
            button1 = new Button { Text = "打开", Dock = DockStyle.Left };
            lbExcelPath = new Label { Dock = DockStyle.Fill, AutoEllipsis = true };
            cbSheet = new ComboBox { Dock = DockStyle.Right, Width = 160, DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList };
            chkAutoAnalysis = new CheckBox { Text = "自动识别", Dock = DockStyle.Right, Checked = true };
            checkBox2 = new CheckBox { Text = "全选", Dock = DockStyle.Right };
            panel1 = new Panel { Dock = DockStyle.Fill };
            groupBox2 = new GroupBox { Text = "表中的行", Dock = DockStyle.Fill };
            panel2 = new Panel { Dock = DockStyle.Fill };
            dataGridView1 = new DataGridView { Dock = DockStyle.Fill, AllowUserToAddRows = false, AllowUserToDeleteRows = false, RowHeadersVisible = true };
            colSelected = new DataGridViewCheckBoxColumn { Name = "colSelected", HeaderText = "选择", Width = 40 };
            cbColumns = new DataGridViewComboBoxColumn { Name = "cbColumns", HeaderText = "行标记", Width = 90 };
            groupBox3 = new GroupBox { Text = "未识别的行", Dock = DockStyle.Right, Width = 200 };
            listBox1 = new ListBox { Dock = DockStyle.Fill };
            statusStrip1 = new StatusStrip();
            toolStripStatusLabel1 = new ToolStripStatusLabel();
            panel3 = new Panel { Dock = DockStyle.Bottom, Height = 30 };
            button2 = new Button { Text = "确定", Dock = DockStyle.Right };
            button3 = new Button { Text = "取消", Dock = DockStyle.Right, DialogResult = DialogResult.Cancel };
            contextMenuStrip1 = new ContextMenuStrip(components);

            dataGridView1.Columns.AddRange(new DataGridViewColumn[] { colSelected, cbColumns });
            statusStrip1.Items.Add(toolStripStatusLabel1);

            Load += ImportZyclExcelForm_Load;
            ResizeBegin += IzyclExcelForm_ResizeBegin;
            ResizeEnd += IzyclExcelForm_ResizeEnd;
            button1.Click += button1_Click;
            button2.Click += button2_Click;
            cbSheet.SelectedIndexChanged += (s, e) => RefreshData();
            checkBox2.CheckedChanged += (s, e) => CheckSelectAll(checkBox2.Checked);
            dataGridView1.CellValueNeeded += grid_CellValueNeeded;
            dataGridView1.CellValuePushed += grid_CellValuePushed;
            dataGridView1.CellPainting += grid_CellPainting;
            dataGridView1.CellFormatting += grid_CellFormatting;
            dataGridView1.RowStateChanged += grid_RowStateChanged;
            dataGridView1.Scroll += grid_Scroll;
            dataGridView1.CellMouseClick += grid_CellMouseClick;
            dataGridView1.DataError += dgvHeaderInfo_DataError;
            listBox1.Click += btnRemoveZyclList_Click;

            groupBox1.Controls.Add(lbExcelPath);
            groupBox1.Controls.Add(button1);
            groupBox1.Controls.Add(checkBox2);
            groupBox1.Controls.Add(chkAutoAnalysis);
            groupBox1.Controls.Add(cbSheet);
            panel2.Controls.Add(dataGridView1);
            groupBox2.Controls.Add(panel2);
            groupBox3.Controls.Add(listBox1);
            panel1.Controls.Add(groupBox2);
            panel1.Controls.Add(groupBox3);
            panel3.Controls.Add(button2);
            panel3.Controls.Add(button3);
            Controls.Add(panel1);
            Controls.Add(panel3);
            Controls.Add(statusStrip1);
            Controls.Add(groupBox1);
            CancelButton = button3;
            StartPosition = FormStartPosition.CenterParent;
            Width = 900;
            Height = 560;
            Text = "从 Excel 文件导入主要材料";
        }
    }
}
