/*
 * Fills a two-column grid from the groups that GcFindEngine.GetTzGroup returns for the stored
 * group name. SetGroupName stores the name and reloads, and switching the radio buttons also
 * reloads, so LoadResults rebuilds the grid from scratch each time. In the first mode each group
 * becomes one row showing its GetLines text. In the second mode the FindItem entries of all groups
 * are merged into one list with repeated Mc and Nr pairs dropped, and each remaining item becomes
 * a row. Each row's second cell keeps its source object in Tag.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace ResultsGrid
{
    partial class TzResultsControl : UserControl
    {
        object groupName;
        private void LoadResults()
        {
            // Rows are cleared before the null check, so a null result leaves an empty grid rather
            // than stale rows.
            resultsGrid.Rows.Clear();
            // groupName is held as object and cast back to the string passed to SetGroupName.
            IEnumerable<TzGroup> tzGroups = GcFindEngine.GetTzGroup((string)groupName);
            if (tzGroups == null)
                return;

            if (showAllRadioButton.Checked)
            {
                using (var groupEnumerator = tzGroups.GetEnumerator())
                {
                    while (groupEnumerator.MoveNext())
                    {
                        int rowIndex = resultsGrid.Rows.Add();
                        // The first column shows a one-based position: since rows were cleared,
                        // the first row gets index 0 and shows 1.
                        resultsGrid.Rows[rowIndex].Cells[0].Value = rowIndex + 1;
                        resultsGrid.Rows[rowIndex].Cells[1].Value = groupEnumerator.Current.GetLines();
                        // Tag keeps the group object behind the displayed text.
                        resultsGrid.Rows[rowIndex].Cells[1].Tag = groupEnumerator.Current;
                    }
                }
            }
            else
            {
                List<FindItem> TzList = new List<FindItem>();
                using (var groupEnumerator = tzGroups.GetEnumerator())
                {
                    while (groupEnumerator.MoveNext())
                    {
                        foreach (FindItem tz in groupEnumerator.Current)
                        {
                            // The first item with a given Mc and Nr pair wins, and order follows
                            // the groups. For example, items (A,1), (B,2), (A,1) give two rows.
                            // Exists scans the whole list, so the cost grows with the square of
                            // the item count.
                            if (TzList.Exists(p => p.Mc == tz.Mc && p.Nr == tz.Nr))
                            {
                                continue;
                            }
                            TzList.Add(tz);
                        }
                    }
                }
                var em = TzList.GetEnumerator();
                while (em.MoveNext())
                {
                    int rowIndex = resultsGrid.Rows.Add();
                    resultsGrid.Rows[rowIndex].Cells[0].Value = rowIndex + 1;
                    resultsGrid.Rows[rowIndex].Cells[1].Value = em.Current.GerNameValue();
                    resultsGrid.Rows[rowIndex].Cells[1].Tag = em.Current;
                }
            }
            // This runs after all rows exist, so the wrapped text in the name column sets each
            // row's height.
            resultsGrid.AutoResizeRows();
        }

        public void SetGroupName(string name)
        {
            this.groupName = name;
            LoadResults();
        }

        private System.Action<IEnumerable<FindItem>, bool> resultsCallback;
        public void SetResultsCallback(System.Action<IEnumerable<FindItem>, bool> callback)
        {
            resultsCallback = callback;
        }
        /// <summary>
        /// Both radio buttons raise CheckedChanged on a switch, one when it is unchecked and one
        /// when it is checked. LoadResults therefore runs twice, and the second run gives the same
        /// rows.
        /// </summary>
        private void OnDisplayModeChanged(object sender, EventArgs e)
        {
            LoadResults();
        }
        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
                components.Dispose();
            base.Dispose(disposing);
        }
		#region Windows Form Designer generated code

        public TzResultsControl() : base()
        {

            //This call is required by the Windows Form Designer.
            InitializeComponent();
        }

        //Required by the Windows Form Designer
        private System.ComponentModel.IContainer components = null;
        //NOTE: The following procedure is required by the Windows Form Designer
        //It can be modified using the Windows Form Designer.
        //Do not modify it using the code editor.
        private System.Windows.Forms.DataGridView resultsGrid;
        private System.Windows.Forms.RadioButton showAllRadioButton;
        private System.Windows.Forms.RadioButton showItemsRadioButton;
        private System.Windows.Forms.Panel mainPanel;
        private System.Windows.Forms.FlowLayoutPanel optionsPanel;
        private System.Windows.Forms.Label displayModeLabel;
        private System.Windows.Forms.DataGridViewTextBoxColumn indexColumn;
        private System.Windows.Forms.DataGridViewLinkColumn nameColumn;
        private void InitializeComponent()
        {
            System.Windows.Forms.DataGridViewCellStyle rowHeadersCellStyle = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle indexCellStyle = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle nameCellStyle = new System.Windows.Forms.DataGridViewCellStyle();
            this.resultsGrid = new System.Windows.Forms.DataGridView();
            this.indexColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.nameColumn = new System.Windows.Forms.DataGridViewLinkColumn();
            this.mainPanel = new System.Windows.Forms.Panel();
            this.optionsPanel = new System.Windows.Forms.FlowLayoutPanel();
            this.displayModeLabel = new System.Windows.Forms.Label();
            this.showAllRadioButton = new System.Windows.Forms.RadioButton();
            this.showItemsRadioButton = new System.Windows.Forms.RadioButton();
            ((System.ComponentModel.ISupportInitialize)(this.resultsGrid)).BeginInit();
            this.mainPanel.SuspendLayout();
            this.optionsPanel.SuspendLayout();
            this.SuspendLayout();
            // 
            // resultsGrid
            // 
            this.resultsGrid.AllowUserToAddRows = false;
            this.resultsGrid.BackgroundColor = System.Drawing.Color.WhiteSmoke;
            this.resultsGrid.ColumnHeadersBorderStyle = System.Windows.Forms.DataGridViewHeaderBorderStyle.None;
            this.resultsGrid.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.resultsGrid.ColumnHeadersVisible = false;
            this.resultsGrid.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] { this.indexColumn, this.nameColumn });
            this.resultsGrid.Dock = System.Windows.Forms.DockStyle.Fill;
            this.resultsGrid.GridColor = System.Drawing.Color.Gray;
            this.resultsGrid.Location = new System.Drawing.Point(0, 22);
            this.resultsGrid.Name = "resultsGrid";
            rowHeadersCellStyle.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            rowHeadersCellStyle.BackColor = System.Drawing.SystemColors.Control;
            rowHeadersCellStyle.Font = new System.Drawing.Font(System.Windows.Forms.Control.DefaultFont.Name, 8f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, (byte)134);
            rowHeadersCellStyle.ForeColor = System.Drawing.SystemColors.WindowText;
            rowHeadersCellStyle.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            rowHeadersCellStyle.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            rowHeadersCellStyle.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.resultsGrid.RowHeadersDefaultCellStyle = rowHeadersCellStyle;
            this.resultsGrid.RowHeadersVisible = false;
            this.resultsGrid.RowTemplate.Height = 23;
            this.resultsGrid.Size = new System.Drawing.Size(365, 387);
            this.resultsGrid.TabIndex = 0;
            this.resultsGrid.CellContentClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.pwN1YFNCP7w);
            // 
            // indexColumn
            // 
            indexCellStyle.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            this.indexColumn.DefaultCellStyle = indexCellStyle;
            this.indexColumn.HeaderText = "序号";
            this.indexColumn.Name = "indexColumn";
            this.indexColumn.Width = 25;
            // 
            // nameColumn
            // 
            this.nameColumn.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            nameCellStyle.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.nameColumn.DefaultCellStyle = nameCellStyle;
            this.nameColumn.HeaderText = "名称";
            this.nameColumn.Name = "nameColumn";
            this.nameColumn.ReadOnly = true;
            // 
            // mainPanel
            // 
            this.mainPanel.Controls.Add(this.resultsGrid);
            this.mainPanel.Controls.Add(this.optionsPanel);
            this.mainPanel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.mainPanel.Location = new System.Drawing.Point(0, 0);
            this.mainPanel.Name = "mainPanel";
            this.mainPanel.Size = new System.Drawing.Size(365, 409);
            this.mainPanel.TabIndex = 2;
            // 
            // optionsPanel
            // 
            this.optionsPanel.BackColor = System.Drawing.Color.FromArgb(208, 219, 241);
            this.optionsPanel.Controls.Add(this.displayModeLabel);
            this.optionsPanel.Controls.Add(this.showAllRadioButton);
            this.optionsPanel.Controls.Add(this.showItemsRadioButton);
            this.optionsPanel.Dock = System.Windows.Forms.DockStyle.Top;
            this.optionsPanel.Location = new System.Drawing.Point(0, 0);
            this.optionsPanel.Name = "optionsPanel";
            this.optionsPanel.Size = new System.Drawing.Size(365, 22);
            this.optionsPanel.TabIndex = 2;
            // 
            // displayModeLabel
            // 
            this.displayModeLabel.AutoSize = true;
            this.displayModeLabel.Location = new System.Drawing.Point(3, 4);
            this.displayModeLabel.Margin = new System.Windows.Forms.Padding(3, 4, 0, 0);
            this.displayModeLabel.Name = "displayModeLabel";
            this.displayModeLabel.Padding = new System.Windows.Forms.Padding(0, 1, 0, 0);
            this.displayModeLabel.Size = new System.Drawing.Size(77, 13);
            this.displayModeLabel.TabIndex = 2;
            this.displayModeLabel.Text = "语句显示方式:";
            this.displayModeLabel.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // showAllRadioButton
            // 
            this.showAllRadioButton.AutoSize = true;
            this.showAllRadioButton.Checked = true;
            this.showAllRadioButton.Location = new System.Drawing.Point(83, 3);
            this.showAllRadioButton.Name = "showAllRadioButton";
            this.showAllRadioButton.Size = new System.Drawing.Size(71, 16);
            this.showAllRadioButton.TabIndex = 0;
            this.showAllRadioButton.TabStop = true;
            this.showAllRadioButton.Text = "显示全部";
            this.showAllRadioButton.UseVisualStyleBackColor = true;
            this.showAllRadioButton.CheckedChanged += new System.EventHandler(this.OnDisplayModeChanged);
            // 
            // showItemsRadioButton
            // 
            this.showItemsRadioButton.AutoSize = true;
            this.showItemsRadioButton.Location = new System.Drawing.Point(160, 3);
            this.showItemsRadioButton.Name = "showItemsRadioButton";
            this.showItemsRadioButton.Size = new System.Drawing.Size(95, 16);
            this.showItemsRadioButton.TabIndex = 1;
            this.showItemsRadioButton.Text = "显示零星工料";
            this.showItemsRadioButton.UseVisualStyleBackColor = true;
            this.showItemsRadioButton.CheckedChanged += new System.EventHandler(this.OnDisplayModeChanged);
            // 
            // UcTzGroupListBox2
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6f, 12f);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.mainPanel);
            this.Name = "UcTzGroupListBox2";
            this.Size = new System.Drawing.Size(365, 409);
            ((System.ComponentModel.ISupportInitialize)(this.resultsGrid)).EndInit();
            this.mainPanel.ResumeLayout(false);
            this.optionsPanel.ResumeLayout(false);
            this.optionsPanel.PerformLayout();
            this.ResumeLayout(false);
        }
        #endregion
    }
}
