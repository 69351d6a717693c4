/*
 * A find dialog that searches the visible rows of a tree list for text in any visible column,
 * moving up or down from the focused node. The radio buttons and check box write the direction,
 * match mode and case setting into fields, and the Find button passes those fields to FindNode. On
 * a hit, the text is added to the combo's history, set as the tree's filter text, and the node is
 * located and selected. The filter text is cleared on a miss and when the form closes.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.LookAndFeel;
using DevExpress.XtraEditors;
using DevExpress.XtraTreeList.Nodes;

namespace RaldaZa.UIControl
{
    public class FindForm : Form
    {
        /// <summary>
        /// Starts as Down to match radioDown, which InitializeComponent checks by default.
        /// </summary>
        private FindDirection direction = FindDirection.Down;

        /// <summary>
        /// Starts as Like to match radioLike, which InitializeComponent checks by default.
        /// </summary>
        private FindMode findMode = FindMode.Like;

        /// <summary>
        /// Holds the inverse of checkMatchCase: the check box starts unchecked, so this starts
        /// true.
        /// </summary>
        private bool ignoreCase = true;

        private string findText = "";

        /// <summary>
        /// Must be assigned through TreeView before Find is clicked or the form closes, since both
        /// handlers dereference it.
        /// </summary>
        private cxTreeList treeList;

        private IContainer components;

        private Label labelFind;

        private GroupControl groupDirection;

        private GroupControl groupMode;

        private RadioButton radioLeft;

        private RadioButton radioWhole;

        private RadioButton radioLike;

        private SimpleButton buttonFind;

        private SimpleButton buttonClose;

        private RadioButton radioDown;

        private RadioButton radioUp;

        private CheckBox checkMatchCase;

        private ComboBox comboText;

        public cxTreeList TreeView
        {
            get
            {
                return this.treeList;
            }
            set
            {
                this.treeList = value;
            }
        }

        /// <summary>
        /// Walks visible rows one index at a time from the row after (or before) the start node, so
        /// the start node itself is never tested. Returns the first row with any visible column
        /// that matches, or null once the index runs past the first or last visible row.
        /// </summary>
        private TreeListNode FindNode(string text, FindDirection searchDirection, FindMode mode, bool caseInsensitive, TreeListNode node)
        {
            if (node == null)
            {
                return null;
            }
            int index = TreeListExtension.GetRowIndexByNode(this.treeList, node);
            while (true)
            {
                if (searchDirection == FindDirection.Up)
                {
                    index--;
                    node = this.treeList.GetNodeByVisibleIndex(index);
                }
                else if (searchDirection == FindDirection.Down)
                {
                    index++;
                    node = this.treeList.GetNodeByVisibleIndex(index);
                }
                if (node == null)
                {
                    return null;
                }
                bool matched = false;
                // Null or empty cells are skipped, so an empty search text never matches them.
                for (int n = 0; n < this.treeList.VisibleColumns.Count; n++)
                {
                    string value = string.Empty;
                    object cell = node.GetValue(this.treeList.VisibleColumns[n]);
                    if (cell != null)
                    {
                        value = cell.ToString();
                    }
                    if (string.IsNullOrEmpty(value))
                    {
                        continue;
                    }
                    // Both sides are upper-cased for a case-insensitive compare; the search text
                    // is reassigned in place.
                    if (caseInsensitive)
                    {
                        text = text.ToUpper();
                        value = value.ToUpper();
                    }
                    switch (mode)
                    {
                        case FindMode.Whole:
                            matched = string.Compare(value, text) == 0;
                            break;
                        case FindMode.Left:
                            // Compares only the first text.Length characters: text "AB" against
                            // value "ABC" compares "AB" with "AB" and matches, while value "A"
                            // does not.
                            matched = string.Compare(text, 0, value, 0, text.Length) == 0;
                            break;
                        case FindMode.Like:
                            matched = value.Contains(text);
                            break;
                    }
                    if (matched)
                    {
                        break;
                    }
                }
                if (matched)
                {
                    return node;
                }
            }
        }

        public FindForm()
        {
            this.InitializeComponent();
        }

        private void buttonClose_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        /// <summary>
        /// CheckedChanged fires on the radio being cleared as well as the one being checked; the
        /// Checked test lets only the newly checked button write the mode.
        /// </summary>
        private void radioLike_CheckedChanged(object sender, EventArgs e)
        {
            if (this.radioLike.Checked)
            {
                this.findMode = FindMode.Like;
            }
        }

        private void radioWhole_CheckedChanged(object sender, EventArgs e)
        {
            if (this.radioWhole.Checked)
            {
                this.findMode = FindMode.Whole;
            }
        }

        private void radioLeft_CheckedChanged(object sender, EventArgs e)
        {
            if (this.radioLeft.Checked)
            {
                this.findMode = FindMode.Left;
            }
        }

        private void radioUp_CheckedChanged(object sender, EventArgs e)
        {
            if (this.radioUp.Checked)
            {
                this.direction = FindDirection.Up;
            }
        }

        private void radioDown_CheckedChanged(object sender, EventArgs e)
        {
            if (this.radioDown.Checked)
            {
                this.direction = FindDirection.Down;
            }
        }

        private void checkMatchCase_CheckedChanged(object sender, EventArgs e)
        {
            this.ignoreCase = !this.checkMatchCase.Checked;
        }

        /// <summary>
        /// Keeps a most-recent-first history with no duplicates. A repeated entry is moved to the
        /// top. When the count exceeds MaxDropDownItems, the entry at that index is dropped: with a
        /// limit of 8, the ninth entry is removed.
        /// </summary>
        private void AddHistory(string text)
        {
            int index = this.comboText.Items.IndexOf(text);
            if (index >= 0)
            {
                this.comboText.Items.RemoveAt(index);
            }
            this.comboText.Items.Insert(0, text);
            if (this.comboText.Items.Count > this.comboText.MaxDropDownItems)
            {
                this.comboText.Items.RemoveAt(this.comboText.MaxDropDownItems);
            }
        }

        private void buttonFind_Click(object sender, EventArgs e)
        {
            // The finally block restores the cursor even on the early return after a miss.
            base.Cursor = Cursors.WaitCursor;
            try
            {
                this.findText = this.comboText.Text;
                // A stale filter from a different earlier search is cleared before searching.
                if (this.TreeView.FindFilterText != this.findText)
                {
                    this.TreeView.FindFilterText = "";
                }
                // Searches from the focused node; with no focused node FindNode returns null and
                // the not-found message is shown.
                TreeListNode node = this.FindNode(this.findText, this.direction, this.findMode, this.ignoreCase, this.treeList.FocusedNode);
                if (node == null)
                {
                    this.TreeView.FindFilterText = "";
                    // Shows a message built from a format string and the search text.
                    global::RaldaZa.Framework.Common.SysUtils.ShowCxMsg(string.Format((string)sjXAZp5EZmyEY9VjtVe.AY40Ox5H1WEZHkJULQ7.Marsbs3Rmfa(148358), this.findText), (string)sjXAZp5EZmyEY9VjtVe.AY40Ox5H1WEZHkJULQ7.Marsbs3Rmfa(2530));
                    return;
                }
                this.AddHistory(this.findText);
                // Setting the filter text only after a hit leaves the filter empty on a miss.
                this.TreeView.FindFilterText = this.findText;
                this.TreeView.LocateNode(node);
                this.TreeView.DeselectAll();
                node.Selected = true;
            }
            finally
            {
                base.Cursor = Cursors.Default;
            }
        }

        private void FindForm_FormClosed(object sender, FormClosedEventArgs e)
        {
            this.TreeView.FindFilterText = "";
        }

        private void comboText_TextChanged(object sender, EventArgs e)
        {
            // Keeps Find enabled only while the text is non-empty; it starts disabled.
            this.buttonFind.Enabled = this.comboText.Text != "";
        }

        /// <summary>
        /// Disposes the designer component container when disposing is true, then the form itself.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && this.components != null)
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Builds the layout. The radios checked here (Down and Like) must stay in step with the
        /// field defaults, since the handlers write the fields only when a check changes.
        /// </summary>
        private void InitializeComponent()
        {
            this.labelFind = new Label();
            this.groupDirection = new GroupControl();
            this.radioDown = new RadioButton();
            this.radioUp = new RadioButton();
            this.groupMode = new GroupControl();
            this.radioLeft = new RadioButton();
            this.radioWhole = new RadioButton();
            this.radioLike = new RadioButton();
            this.buttonFind = new SimpleButton();
            this.buttonClose = new SimpleButton();
            this.checkMatchCase = new CheckBox();
            this.comboText = new ComboBox();
            ((ISupportInitialize)this.groupDirection).BeginInit();
            this.groupDirection.SuspendLayout();
            ((ISupportInitialize)this.groupMode).BeginInit();
            this.groupMode.SuspendLayout();
            this.SuspendLayout();
            this.labelFind.AutoSize = true;
            this.labelFind.Location = new Point(12, 9);
            this.labelFind.Name = (string)sjXAZp5EZmyEY9VjtVe.AY40Ox5H1WEZHkJULQ7.Marsbs3Rmfa(5014);
            this.labelFind.Size = new Size(65, 12);
            this.labelFind.TabIndex = 0;
            this.labelFind.Text = (string)sjXAZp5EZmyEY9VjtVe.AY40Ox5H1WEZHkJULQ7.Marsbs3Rmfa(148396);
            this.groupDirection.Controls.Add(this.radioDown);
            this.groupDirection.Controls.Add(this.radioUp);
            this.groupDirection.Location = new Point(190, 34);
            this.groupDirection.LookAndFeel.Style = LookAndFeelStyle.Style3D;
            this.groupDirection.LookAndFeel.UseDefaultLookAndFeel = false;
            this.groupDirection.Name = (string)sjXAZp5EZmyEY9VjtVe.AY40Ox5H1WEZHkJULQ7.Marsbs3Rmfa(148410);
            this.groupDirection.Size = new Size(172, 47);
            this.groupDirection.TabIndex = 2;
            this.groupDirection.Text = (string)sjXAZp5EZmyEY9VjtVe.AY40Ox5H1WEZHkJULQ7.Marsbs3Rmfa(148440);
            this.radioDown.AutoSize = true;
            this.radioDown.Checked = true;
            this.radioDown.Location = new Point(92, 22);
            this.radioDown.Name = (string)sjXAZp5EZmyEY9VjtVe.AY40Ox5H1WEZHkJULQ7.Marsbs3Rmfa(148448);
            this.radioDown.Size = new Size(47, 16);
            this.radioDown.TabIndex = 1;
            this.radioDown.TabStop = true;
            this.radioDown.Text = (string)sjXAZp5EZmyEY9VjtVe.AY40Ox5H1WEZHkJULQ7.Marsbs3Rmfa(148484);
            this.radioDown.UseVisualStyleBackColor = true;
            this.radioDown.CheckedChanged += this.radioDown_CheckedChanged;
            this.radioUp.AutoSize = true;
            this.radioUp.Location = new Point(28, 22);
            this.radioUp.Name = (string)sjXAZp5EZmyEY9VjtVe.AY40Ox5H1WEZHkJULQ7.Marsbs3Rmfa(148492);
            this.radioUp.Size = new Size(47, 16);
            this.radioUp.TabIndex = 0;
            this.radioUp.Text = (string)sjXAZp5EZmyEY9VjtVe.AY40Ox5H1WEZHkJULQ7.Marsbs3Rmfa(148524);
            this.radioUp.UseVisualStyleBackColor = true;
            this.radioUp.CheckedChanged += this.radioUp_CheckedChanged;
            this.groupMode.Controls.Add(this.radioLeft);
            this.groupMode.Controls.Add(this.radioWhole);
            this.groupMode.Controls.Add(this.radioLike);
            this.groupMode.Location = new Point(12, 34);
            this.groupMode.LookAndFeel.Style = LookAndFeelStyle.Style3D;
            this.groupMode.LookAndFeel.UseDefaultLookAndFeel = false;
            this.groupMode.Name = (string)sjXAZp5EZmyEY9VjtVe.AY40Ox5H1WEZHkJULQ7.Marsbs3Rmfa(148532);
            this.groupMode.Size = new Size(172, 105);
            this.groupMode.TabIndex = 4;
            this.groupMode.Text = (string)sjXAZp5EZmyEY9VjtVe.AY40Ox5H1WEZHkJULQ7.Marsbs3Rmfa(148562);
            this.radioLeft.AutoSize = true;
            this.radioLeft.Location = new Point(8, 75);
            this.radioLeft.Name = (string)sjXAZp5EZmyEY9VjtVe.AY40Ox5H1WEZHkJULQ7.Marsbs3Rmfa(148570);
            this.radioLeft.Size = new Size(71, 16);
            this.radioLeft.TabIndex = 2;
            this.radioLeft.Text = (string)sjXAZp5EZmyEY9VjtVe.AY40Ox5H1WEZHkJULQ7.Marsbs3Rmfa(148614);
            this.radioLeft.UseVisualStyleBackColor = true;
            this.radioLeft.CheckedChanged += this.radioLeft_CheckedChanged;
            this.radioWhole.AutoSize = true;
            this.radioWhole.Location = new Point(8, 53);
            this.radioWhole.Name = (string)sjXAZp5EZmyEY9VjtVe.AY40Ox5H1WEZHkJULQ7.Marsbs3Rmfa(148626);
            this.radioWhole.Size = new Size(71, 16);
            this.radioWhole.TabIndex = 1;
            this.radioWhole.Text = (string)sjXAZp5EZmyEY9VjtVe.AY40Ox5H1WEZHkJULQ7.Marsbs3Rmfa(148658);
            this.radioWhole.UseVisualStyleBackColor = true;
            this.radioWhole.CheckedChanged += this.radioWhole_CheckedChanged;
            this.radioLike.AutoSize = true;
            this.radioLike.Checked = true;
            this.radioLike.Location = new Point(8, 31);
            this.radioLike.Name = (string)sjXAZp5EZmyEY9VjtVe.AY40Ox5H1WEZHkJULQ7.Marsbs3Rmfa(148670);
            this.radioLike.Size = new Size(95, 16);
            this.radioLike.TabIndex = 0;
            this.radioLike.TabStop = true;
            this.radioLike.Text = (string)sjXAZp5EZmyEY9VjtVe.AY40Ox5H1WEZHkJULQ7.Marsbs3Rmfa(148700);
            this.radioLike.UseVisualStyleBackColor = true;
            this.radioLike.CheckedChanged += this.radioLike_CheckedChanged;
            this.buttonFind.Enabled = false;
            this.buttonFind.Location = new Point(190, 116);
            this.buttonFind.LookAndFeel.Style = LookAndFeelStyle.Style3D;
            this.buttonFind.LookAndFeel.UseDefaultLookAndFeel = false;
            this.buttonFind.Name = (string)sjXAZp5EZmyEY9VjtVe.AY40Ox5H1WEZHkJULQ7.Marsbs3Rmfa(148716);
            this.buttonFind.Size = new Size(101, 23);
            this.buttonFind.TabIndex = 5;
            this.buttonFind.Text = (string)sjXAZp5EZmyEY9VjtVe.AY40Ox5H1WEZHkJULQ7.Marsbs3Rmfa(148734);
            this.buttonFind.Click += this.buttonFind_Click;
            this.buttonClose.Location = new Point(297, 116);
            this.buttonClose.LookAndFeel.Style = LookAndFeelStyle.Style3D;
            this.buttonClose.LookAndFeel.UseDefaultLookAndFeel = false;
            this.buttonClose.Name = (string)sjXAZp5EZmyEY9VjtVe.AY40Ox5H1WEZHkJULQ7.Marsbs3Rmfa(1710);
            this.buttonClose.Size = new Size(65, 23);
            this.buttonClose.TabIndex = 6;
            this.buttonClose.Text = (string)sjXAZp5EZmyEY9VjtVe.AY40Ox5H1WEZHkJULQ7.Marsbs3Rmfa(148756);
            this.buttonClose.Click += this.buttonClose_Click;
            this.checkMatchCase.AutoSize = true;
            this.checkMatchCase.Location = new Point(190, 90);
            this.checkMatchCase.Name = (string)sjXAZp5EZmyEY9VjtVe.AY40Ox5H1WEZHkJULQ7.Marsbs3Rmfa(148772);
            this.checkMatchCase.Size = new Size(84, 16);
            this.checkMatchCase.TabIndex = 7;
            this.checkMatchCase.Text = (string)sjXAZp5EZmyEY9VjtVe.AY40Ox5H1WEZHkJULQ7.Marsbs3Rmfa(148820);
            this.checkMatchCase.UseVisualStyleBackColor = true;
            this.checkMatchCase.CheckedChanged += this.checkMatchCase_CheckedChanged;
            this.comboText.FlatStyle = FlatStyle.Popup;
            this.comboText.FormattingEnabled = true;
            this.comboText.Location = new Point(83, 6);
            this.comboText.Name = (string)sjXAZp5EZmyEY9VjtVe.AY40Ox5H1WEZHkJULQ7.Marsbs3Rmfa(148834);
            this.comboText.Size = new Size(279, 20);
            this.comboText.TabIndex = 8;
            this.comboText.TextChanged += this.comboText_TextChanged;
            this.AutoScaleDimensions = new SizeF(6f, 12f);
            this.AutoScaleMode = AutoScaleMode.Font;
            base.ClientSize = new Size(371, 150);
            base.Controls.Add(this.comboText);
            base.Controls.Add(this.checkMatchCase);
            base.Controls.Add(this.buttonClose);
            base.Controls.Add(this.buttonFind);
            base.Controls.Add(this.groupMode);
            base.Controls.Add(this.groupDirection);
            base.Controls.Add(this.labelFind);
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            base.Name = (string)sjXAZp5EZmyEY9VjtVe.AY40Ox5H1WEZHkJULQ7.Marsbs3Rmfa(148860);
            this.ShowInTaskbar = false;
            this.StartPosition = FormStartPosition.CenterScreen;
            this.Text = (string)sjXAZp5EZmyEY9VjtVe.AY40Ox5H1WEZHkJULQ7.Marsbs3Rmfa(148880);
            this.FormClosed += this.FindForm_FormClosed;
            ((ISupportInitialize)this.groupDirection).EndInit();
            this.groupDirection.ResumeLayout(false);
            this.groupDirection.PerformLayout();
            ((ISupportInitialize)this.groupMode).EndInit();
            this.groupMode.ResumeLayout(false);
            this.groupMode.PerformLayout();
            base.ResumeLayout(false);
            base.PerformLayout();
        }
    }
}
