/*
 * Shows a dialog of FyItem entries as check boxes, prefills four factor boxes and some ticks from
 * the selected XmItem's FsXx text, and returns the factors and the ticked items. The constructor
 * runs InitializeComponent, fills tlMain from one of two Data lists, attaches the cell-value
 * handler, and then parses FsXx through SetXmItem. A click on OK turns the four boxes into doubles
 * and copies the ticked items into FyItemList before closing. The form's public properties are the
 * only output, and callers read them after ShowDialog returns.
 */
using RaldaZa.Framework.Extension;
using RaldaZa.QD2013.Model;
using RaldaZa.UIControl;
using DevExpress.XtraTreeList;
using DevExpress.XtraTreeList.Nodes;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;

namespace RaldaZa.QD2013.工程量.Forms
{
    /// <summary>
    /// Until OK is clicked the four factor properties stay at 0 and FyItemList stays null, so a
    /// cancelled dialog leaves them at those defaults.
    /// </summary>
    public class 广西附注信息窗口 : Form
    {
        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.GroupBox gbRatio;
        private System.Windows.Forms.TextBox tbJxRatio;
        private System.Windows.Forms.Label lblJxRatio;
        private System.Windows.Forms.TextBox tbClRatio;
        private System.Windows.Forms.Label lblClRatio;
        private System.Windows.Forms.TextBox tbRgRatio;
        private System.Windows.Forms.Label lblRgRatio;
        private System.Windows.Forms.TextBox tbAllRatio;
        private System.Windows.Forms.Label lblAllRatio;
        private System.Windows.Forms.TabControl tabMain;
        private System.Windows.Forms.TabPage tpFyItem;
        private System.Windows.Forms.TabPage tpNote;
        private System.Windows.Forms.RichTextBox rtbNote;
        private System.Windows.Forms.Button btnOk;
        private System.Windows.Forms.Button btnCancle;
        /// <summary>
        /// Holds one top-level node per listed FyItem, and both CheckItem and btnOk_Click scan its
        /// Nodes collection directly.
        /// </summary>
        public RaldaZa.UIControl.cxTreeList tlMain;
        private DevExpress.XtraTreeList.Columns.TreeListColumn colBz;

        /// <summary>
        /// The workspace must have a non-null ActiveCatalog and Selection.XmFilter, because both
        /// are dereferenced without checks, and GetRealRation is called once per item inside the
        /// filter loop.
        /// </summary>
        public 广西附注信息窗口(IDocumentWorkspace workspace)
        {
            InitializeComponent();
            List<FyItem> items;
            // The ration text picks the item list: it uses the Jz list when the ration contains
            // "建" and the Qt list otherwise.
            if (workspace.ActiveCatalog.GetRealRation().Contains("建"))
            {
                items = Data.GetJzFyItemList();
            }
            else
            {
                items = Data.GetQtFyItemList();
            }

            foreach (var item in items)
            {
                // An item whose Bz contains the marker is listed only when the ration also
                // contains the second marker; every other item is always listed.
                if (!item.Bz.Contains("UNREADABLE_253450") || workspace.ActiveCatalog.GetRealRation().Contains("UNREADABLE_172056"))
                {
                    // Every item is added with a null parent, so all nodes are top-level and both
                    // loops over tlMain.Nodes reach all of them.
                    this.tlMain.AppendObject(null, item);
                }
            }

            // InitializeComponent sets OnGetNodeValue to null, so this handler can only be
            // attached after that call has run.
            this.tlMain.OnGetNodeValue += this.DataSetNodeValue;

            // This runs after the list is filled because CheckItem can only tick nodes that
            // already exist.
            this.SetXmItem((Model.XmItem)workspace.Selection.XmFilter.SelectDeItem);
        }

        /// <summary>
        /// A null SelectDeItem casts to null and reaches the early return, while an object of
        /// another type makes the explicit cast in the constructor throw before this method runs.
        /// </summary>
        private void SetXmItem(Model.XmItem xmItem)
        {
            // With no selected project item the factor boxes stay empty and nothing is ticked.
            if (xmItem == null)
            {
                return;
            }

            // The notes are cut into segments; a segment holding one of the four headings fills a
            // factor box with the rest of its text, and a segment equal to an item name ticks that
            // item. Checks run in order and the first match wins, so a segment holding two
            // headings fills only the earlier box.
            var items = xmItem.FsXx.Split(new string[] { "分部分项" });
            for (var i = 0; i < items.Length; i++)
            {
                var item = items[i];
                // Contains finds a heading anywhere in the segment, and Replace deletes every copy
                // of it while keeping the text around it, including any leading text.
                if (item.Contains("其他必要的说明"))
                {
                    this.tbAllRatio.Text = item.Replace("其他必要的说明", "");
                    continue;
                }

                if (item.Contains("人工、材料调整说明"))
                {
                    this.tbRgRatio.Text = item.Replace("人工、材料调整说明", "");
                    continue;
                }

                // For example, the segment "主要材料数量说明1.02" leaves "1.02" in tbClRatio, and
                // btnOk_Click later parses that into ClRatio.
                if (item.Contains("主要材料数量说明"))
                {
                    this.tbClRatio.Text = item.Replace("主要材料数量说明", "");
                    continue;
                }

                if (item.Contains("税率与相关规定执行说明"))
                {
                    this.tbJxRatio.Text = item.Replace("税率与相关规定执行说明", "");
                    continue;
                }

                // These six names must equal the whole segment, so a segment with extra spaces or
                // text around a name ticks nothing, and any segment that matches no check is
                // ignored.
                if (item == "计价方式")
                {
                    this.CheckItem(item);
                    continue;
                }

                if (item == "编制依据")
                {
                    this.CheckItem(item);
                    continue;
                }

                if (item == "其他需要说明的问题")
                {
                    this.CheckItem(item);
                    continue;
                }

                if (item == "补充附加合同未定事项")
                {
                    this.CheckItem(item);
                    continue;
                }

                if (item == "清单项目说明")
                {
                    this.CheckItem(item);
                    continue;
                }

                if (item == "工程结算计算方法")
                {
                    this.CheckItem(item);
                    continue;
                }
            }
        }

        /// <summary>
        /// Ticks every top-level node whose MC equals the name exactly, so duplicate names are all
        /// ticked.
        /// </summary>
        private void CheckItem(string name)
        {
            foreach (TreeListNode node in this.tlMain.Nodes)
            {
                // A node that carries no FyItem data is skipped, so it can never be ticked from
                // the notes.
                var fyItem = node.DataAs<FyItem>();
                if (fyItem == null)
                {
                    continue;
                }

                if (fyItem.MC == name)
                {
                    node.Checked = true;
                }
            }
        }

        /// <summary>
        /// Supplies the cell text for colBz, whose FieldName matches the one tested here, from the
        /// item's Bz.
        /// </summary>
        private void DataSetNodeValue(object sender, GetNodeValueEventArgs e)
        {
            var column = e.Column;
            // Node.Tag is checked here because NodeTagAs reads the item from the tag, not through
            // DataAs as the other methods do.
            if (e.Node == null || e.Node.Tag == null || column == null)
            {
                return;
            }

            if (string.IsNullOrEmpty(column.FieldName))
            {
                return;
            }

            var fyItem = e.NodeTagAs<FyItem>();
            if (fyItem == null)
            {
                return;
            }

            // colBz is the only column in tlMain, so every other field name leaves e.Val
            // unchanged.
            if (column.FieldName == "UNREADABLE_250490")
            {
                e.Val = fyItem.Bz;
            }
        }
        
        /// <summary>
        /// The four boxes are read in a fixed order, and each one that holds text is handed to
        /// ToParseDouble.
        /// </summary>
        private void btnOk_Click(object sender, EventArgs e)
        {
            // An empty box gives a factor of 1, so "" becomes 1 while "1.05" is parsed.
            this.AllRatio = this.tbAllRatio.Text.IsNotNullOrEmpty() ? this.tbAllRatio.Text.ToParseDouble() : 1;
            this.RgRatio = this.tbRgRatio.Text.IsNotNullOrEmpty() ? this.tbRgRatio.Text.ToParseDouble() : 1;
            this.ClRatio = this.tbClRatio.Text.IsNotNullOrEmpty() ? this.tbClRatio.Text.ToParseDouble() : 1;
            this.JxRatio = this.tbJxRatio.Text.IsNotNullOrEmpty() ? this.tbJxRatio.Text.ToParseDouble() : 1;

            // The list is rebuilt on each click, so only the nodes ticked at that moment are
            // returned.
            this.FyItemList = new List<FyItem>();            
            var nodes = this.tlMain.Nodes;
            foreach (TreeListNode node in nodes)
            {
                if (!node.Checked)
                {
                    continue;
                }       

                // The item comes from the node's data, so FyItemList holds the same FyItem objects
                // that were added in the constructor.
                var fyItem = node.DataAs<FyItem>();
                if (fyItem == null)
                {
                    return;
                }                

                this.FyItemList.Add(fyItem);
            }

            // Callers should read the factors and FyItemList only after the dialog returns OK.
            this.DialogResult = DialogResult.OK;
        }

        /// <summary>
        /// These are assigned only in btnOk_Click, and each one is 1 when its box was empty.
        /// </summary>
        public double AllRatio { get; set; }
        public double RgRatio { get; set; }
        public double ClRatio { get; set; }
        public double JxRatio { get; set; }

        /// <summary>
        /// Replaced with a new list on every OK click, and null before the first click.
        /// </summary>
        public List<FyItem> FyItemList { get; set; }

        /// <summary>
        /// Returns the same fixed string every time, whatever state the dialog is in.
        /// </summary>
        public string BlList
        {
            get { return "UNREADABLE_554898"; }
        }

        /// <summary>
        /// Cancel assigns nothing, so the factor properties and FyItemList keep whatever values
        /// they already had.
        /// </summary>
        private void btnCancle_Click(object sender, EventArgs e)
        {
            this.DialogResult = DialogResult.Cancel;
        }

        /// <summary>
        /// The components container is disposed only on an explicit Dispose, while base.Dispose
        /// runs in both cases.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }

            base.Dispose(disposing);
        }

        /// <summary>
        /// Builds the fixed layout: the factor group, a two-page tab control with the checkable
        /// tree and a read-only note loaded from the form's resources, and the OK and Cancel
        /// buttons. tlMain shows check boxes and one non-editable, non-sortable column, colBz.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(广西附注信息窗口));
            this.gbRatio = new System.Windows.Forms.GroupBox();
            this.tbJxRatio = new System.Windows.Forms.TextBox();
            this.lblJxRatio = new System.Windows.Forms.Label();
            this.tbClRatio = new System.Windows.Forms.TextBox();
            this.lblClRatio = new System.Windows.Forms.Label();
            this.tbRgRatio = new System.Windows.Forms.TextBox();
            this.lblRgRatio = new System.Windows.Forms.Label();
            this.tbAllRatio = new System.Windows.Forms.TextBox();
            this.lblAllRatio = new System.Windows.Forms.Label();
            this.tabMain = new System.Windows.Forms.TabControl();
            this.tpFyItem = new System.Windows.Forms.TabPage();
            this.tlMain = new RaldaZa.UIControl.cxTreeList();
            this.colBz = new DevExpress.XtraTreeList.Columns.TreeListColumn();
            this.tpNote = new System.Windows.Forms.TabPage();
            this.rtbNote = new System.Windows.Forms.RichTextBox();
            this.btnOk = new System.Windows.Forms.Button();
            this.btnCancle = new System.Windows.Forms.Button();
            this.gbRatio.SuspendLayout();
            this.tabMain.SuspendLayout();
            this.tpFyItem.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.tlMain)).BeginInit();
            this.tpNote.SuspendLayout();
            this.SuspendLayout();
            // 
            // gbRatio
            // 
            this.gbRatio.Controls.Add(this.tbJxRatio);
            this.gbRatio.Controls.Add(this.lblJxRatio);
            this.gbRatio.Controls.Add(this.tbClRatio);
            this.gbRatio.Controls.Add(this.lblClRatio);
            this.gbRatio.Controls.Add(this.tbRgRatio);
            this.gbRatio.Controls.Add(this.lblRgRatio);
            this.gbRatio.Controls.Add(this.tbAllRatio);
            this.gbRatio.Controls.Add(this.lblAllRatio);
            this.gbRatio.Location = new System.Drawing.Point(12, 12);
            this.gbRatio.Name = "gbRatio";
            this.gbRatio.Size = new System.Drawing.Size(372, 103);
            this.gbRatio.TabIndex = 0;
            this.gbRatio.TabStop = false;
            this.gbRatio.Text = "UNREADABLE_555082";
            // 
            // tbJxRatio
            // 
            this.tbJxRatio.Location = new System.Drawing.Point(278, 60);
            this.tbJxRatio.Name = "tbJxRatio";
            this.tbJxRatio.Size = new System.Drawing.Size(75, 21);
            this.tbJxRatio.TabIndex = 7;
            // 
            // lblJxRatio
            // 
            this.lblJxRatio.AutoSize = true;
            this.lblJxRatio.Location = new System.Drawing.Point(190, 67);
            this.lblJxRatio.Name = "lblJxRatio";
            this.lblJxRatio.Size = new System.Drawing.Size(83, 12);
            this.lblJxRatio.TabIndex = 6;
            this.lblJxRatio.Text = "UNREADABLE_555108";
            // 
            // tbClRatio
            // 
            this.tbClRatio.Location = new System.Drawing.Point(106, 60);
            this.tbClRatio.Name = "tbClRatio";
            this.tbClRatio.Size = new System.Drawing.Size(75, 21);
            this.tbClRatio.TabIndex = 5;
            // 
            // lblClRatio
            // 
            this.lblClRatio.AutoSize = true;
            this.lblClRatio.Location = new System.Drawing.Point(19, 67);
            this.lblClRatio.Name = "lblClRatio";
            this.lblClRatio.Size = new System.Drawing.Size(83, 12);
            this.lblClRatio.TabIndex = 4;
            this.lblClRatio.Text = "UNREADABLE_555140";
            // 
            // tbRgRatio
            // 
            this.tbRgRatio.Location = new System.Drawing.Point(278, 20);
            this.tbRgRatio.Name = "tbRgRatio";
            this.tbRgRatio.Size = new System.Drawing.Size(75, 21);
            this.tbRgRatio.TabIndex = 3;
            // 
            // lblRgRatio
            // 
            this.lblRgRatio.AutoSize = true;
            this.lblRgRatio.Location = new System.Drawing.Point(190, 27);
            this.lblRgRatio.Name = "lblRgRatio";
            this.lblRgRatio.Size = new System.Drawing.Size(83, 12);
            this.lblRgRatio.TabIndex = 2;
            this.lblRgRatio.Text = "UNREADABLE_555172";
            // 
            // tbAllRatio
            // 
            this.tbAllRatio.Location = new System.Drawing.Point(107, 20);
            this.tbAllRatio.Name = "tbAllRatio";
            this.tbAllRatio.Size = new System.Drawing.Size(75, 21);
            this.tbAllRatio.TabIndex = 1;
            // 
            // lblAllRatio
            // 
            this.lblAllRatio.AutoSize = true;
            this.lblAllRatio.Location = new System.Drawing.Point(19, 27);
            this.lblAllRatio.Name = "lblAllRatio";
            this.lblAllRatio.Size = new System.Drawing.Size(83, 12);
            this.lblAllRatio.TabIndex = 0;
            this.lblAllRatio.Text = "UNREADABLE_555206";
            // 
            // tabMain
            // 
            this.tabMain.Controls.Add(this.tpFyItem);
            this.tabMain.Controls.Add(this.tpNote);
            this.tabMain.Location = new System.Drawing.Point(12, 121);
            this.tabMain.Name = "tabMain";
            this.tabMain.SelectedIndex = 0;
            this.tabMain.Size = new System.Drawing.Size(372, 285);
            this.tabMain.TabIndex = 1;
            // 
            // tpFyItem
            // 
            this.tpFyItem.Controls.Add(this.tlMain);
            this.tpFyItem.Location = new System.Drawing.Point(4, 22);
            this.tpFyItem.Name = "tpFyItem";
            this.tpFyItem.Padding = new System.Windows.Forms.Padding(3);
            this.tpFyItem.Size = new System.Drawing.Size(364, 259);
            this.tpFyItem.TabIndex = 0;
            this.tpFyItem.Text = "UNREADABLE_555224";
            this.tpFyItem.UseVisualStyleBackColor = true;
            // 
            // tlMain
            // 
            this.tlMain.AllowAutoBestFitRows = false;
            this.tlMain.AllowCustomDrawColumnHeader = false;
            this.tlMain.AllowCustomDrawIndicatorImage = false;
            this.tlMain.AllowCustomDrawIndicatorText = true;
            this.tlMain.Appearance.FocusedCell.BackColor = System.Drawing.Color.PaleTurquoise;
            this.tlMain.Appearance.FocusedCell.Options.UseBackColor = true;
            this.tlMain.AppearancePrint.Row.Options.UseTextOptions = true;
            this.tlMain.AppearancePrint.Row.TextOptions.WordWrap = DevExpress.Utils.WordWrap.Wrap;
            this.tlMain.BandPanelRowHeight = 18;
            this.tlMain.CellState = RaldaZa.UIControl.TreeCellState.tcsBrowse;
            this.tlMain.ChangeEditStateOnColHeaderClick = false;
            this.tlMain.Columns.AddRange(new DevExpress.XtraTreeList.Columns.TreeListColumn[] {
            this.colBz});
            this.tlMain.Cursor = System.Windows.Forms.Cursors.Default;
            this.tlMain.CustomColorDictionary = null;
            this.tlMain.CustomCursorOfColumnButton = true;
            this.tlMain.CustomCursorOfRowIndicator = true;
            this.tlMain.CustomDrawTreeLine = true;
            this.tlMain.CustomNodeIndicator = true;
            this.tlMain.DataSourcePlus = null;
            this.tlMain.DecimalsColumns = null;
            this.tlMain.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tlMain.FixedColCaption = "UNREADABLE_139026";
            this.tlMain.FixedNodeCellLine = true;
            this.tlMain.HideButtonWhenEmptyItems = false;
            this.tlMain.IndicatorWidth = 18;
            this.tlMain.KeepAutoControlColumnVisible = false;
            this.tlMain.LayoutName = null;
            this.tlMain.Location = new System.Drawing.Point(3, 3);
            this.tlMain.LookAndFeel.SkinName = "UNREADABLE_245206";
            this.tlMain.LookAndFeel.UseDefaultLookAndFeel = false;
            this.tlMain.Name = "tlMain";
            this.tlMain.OnCustomDoubleClick = null;
            this.tlMain.OnGetNodeValue = null;
            this.tlMain.OnSetNodeValue = null;
            this.tlMain.OptionsBehavior.AllowExpandOnDblClick = false;
            this.tlMain.OptionsBehavior.ShowToolTips = false;
            this.tlMain.OptionsCustomization.AllowBandMoving = false;
            this.tlMain.OptionsCustomization.AllowColumnMoving = false;
            this.tlMain.OptionsMenu.EnableColumnMenu = false;
            this.tlMain.OptionsSelection.EnableAppearanceFocusedCell = false;
            this.tlMain.OptionsSelection.KeepSelectedOnClick = false;
            this.tlMain.OptionsSelection.UseIndicatorForSelection = true;
            this.tlMain.OptionsView.AutoWidth = false;
            this.tlMain.OptionsView.ShowCheckBoxes = true;
            this.tlMain.OptionsView.ShowFirstLines = false;
            this.tlMain.OptionsView.ShowIndicator = false;
            this.tlMain.RowHeight = 26;
            this.tlMain.ShowButtonMode = DevExpress.XtraTreeList.ShowButtonModeEnum.Default;
            this.tlMain.Size = new System.Drawing.Size(358, 253);
            this.tlMain.TabIndex = 3;
            this.tlMain.TreeLineStyle = DevExpress.XtraTreeList.LineStyle.Percent50;
            // 
            // colBz
            // 
            this.colBz.AppearanceCell.Options.UseTextOptions = true;
            this.colBz.AppearanceCell.TextOptions.VAlignment = DevExpress.Utils.VertAlignment.Center;
            this.colBz.AppearanceCell.TextOptions.WordWrap = DevExpress.Utils.WordWrap.Wrap;
            this.colBz.AppearanceHeader.Options.UseTextOptions = true;
            this.colBz.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.colBz.Caption = "UNREADABLE_245824";
            this.colBz.FieldName = "UNREADABLE_250490";
            this.colBz.MaxWidth = 900;
            this.colBz.Name = "colBz";
            this.colBz.OptionsColumn.AllowEdit = false;
            this.colBz.OptionsColumn.AllowMove = false;
            this.colBz.OptionsColumn.AllowSort = false;
            this.colBz.OptionsFilter.AllowAutoFilter = false;
            this.colBz.OptionsFilter.AllowFilter = false;
            this.colBz.Visible = true;
            this.colBz.VisibleIndex = 0;
            this.colBz.Width = 346;
            // 
            // tpNote
            // 
            this.tpNote.Controls.Add(this.rtbNote);
            this.tpNote.Location = new System.Drawing.Point(4, 22);
            this.tpNote.Name = "tpNote";
            this.tpNote.Padding = new System.Windows.Forms.Padding(3);
            this.tpNote.Size = new System.Drawing.Size(364, 259);
            this.tpNote.TabIndex = 1;
            this.tpNote.Text = "UNREADABLE_237714";
            this.tpNote.UseVisualStyleBackColor = true;
            // 
            // rtbNote
            // 
            this.rtbNote.Dock = System.Windows.Forms.DockStyle.Fill;
            this.rtbNote.Location = new System.Drawing.Point(3, 3);
            this.rtbNote.Name = "rtbNote";
            this.rtbNote.ReadOnly = true;
            this.rtbNote.Size = new System.Drawing.Size(358, 253);
            this.rtbNote.TabIndex = 1;
            this.rtbNote.Text = resources.GetString("rtbNote.Text");
            this.rtbNote.WordWrap = false;
            // 
            // btnOk
            // 
            this.btnOk.Location = new System.Drawing.Point(160, 431);
            this.btnOk.Name = "btnOk";
            this.btnOk.Size = new System.Drawing.Size(75, 23);
            this.btnOk.TabIndex = 2;
            this.btnOk.Text = "UNREADABLE_400802";
            this.btnOk.UseVisualStyleBackColor = true;
            this.btnOk.Click += new System.EventHandler(this.btnOk_Click);
            // 
            // btnCancle
            // 
            this.btnCancle.Location = new System.Drawing.Point(276, 431);
            this.btnCancle.Name = "btnCancle";
            this.btnCancle.Size = new System.Drawing.Size(75, 23);
            this.btnCancle.TabIndex = 2;
            this.btnCancle.Text = "UNREADABLE_148314";
            this.btnCancle.UseVisualStyleBackColor = true;
            this.btnCancle.Click += new System.EventHandler(this.btnCancle_Click);
            // 
            // 广西附注信息窗口
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(395, 475);
            this.Controls.Add(this.btnCancle);
            this.Controls.Add(this.btnOk);
            this.Controls.Add(this.tabMain);
            this.Controls.Add(this.gbRatio);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "广西附注信息窗口";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "UNREADABLE_555256";
            this.gbRatio.ResumeLayout(false);
            this.gbRatio.PerformLayout();
            this.tabMain.ResumeLayout(false);
            this.tpFyItem.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.tlMain)).EndInit();
            this.tpNote.ResumeLayout(false);
            this.ResumeLayout(false);
        }
    }
}
