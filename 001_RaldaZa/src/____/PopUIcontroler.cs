/*
 * A WinForms control that hosts a DevExpress popup for picking a material from a filtered grid.
 * GenerateTonHs adds one button per top-level group to tsGroups, but only once, and then clicks
 * the matching group or the first one. That click rebuilds a second level of ToolStrips, one per
 * sub-item, each holding operator buttons with one marked Indeterminate. GetMatchNames joins the
 * group condition with the Tj of every Indeterminate button using AND, and RefreshMaterials passes
 * that text to the workspace data provider and binds the result to grdMats. Init,
 * GrouStripButtons, MatchName and CurHlGg must be set before the first group button is clicked.
 */
namespace 标准换算
{
    #region using

    using System;
    using System.Collections.Generic;
    using System.Data;
    using System.Drawing;
    using System.Linq;
    using System.Text;
    using System.Windows.Forms;
    using DevExpress.XtraEditors;
    using RaldaZa.QD2013;
    using RaldaZa.QD2013.QDBusiness;
    using RaldaZa.QD2013.QDCommon;
    using RaldaZa.QD2013.Model;
    using RaldaZa.Framework.Core;
    using RaldaZa.UIControl;
    using RaldaZa.Framework.Extension;

    #endregion

    /// <summary>
    /// Double-clicking a grid row closes the popup and ends editing in the tree list; the caller
    /// then reads the chosen row through GetTongHsMaterialDataItem.
    /// </summary>
    public class PopUIcontroler : UserControl
    {
        /// <summary>
        /// Tree list whose active editor is closed after a grid row is double-clicked.
        /// </summary>
        private cxTreeList _tlMain;
        private IDocumentWorkspace workspace;
        private StandardConversionViewModel scViewModel;

        /// <summary>
        /// Group button that GenerateTonHs clicks: the first group matching the row name, otherwise
        /// the first button.
        /// </summary>
        private ToolStripButton ToggleButton = null;
        public List<ToolStripButton> GrouStripButtons { get; set; }

        /// <summary>
        /// Number of group buttons added so far. A separator is added only while Count &gt; 1, so
        /// from 0 the first two buttons get none and the third gets one.
        /// </summary>
        public int Count { get; set; }

        /// <summary>
        /// Set after the group buttons are built, so later GenerateTonHs calls skip building and
        /// only click again.
        /// </summary>
        private bool IsGenerated = false;

        /// <summary>
        /// Second-level strips currently shown in pnlStrips; they are disposed and replaced on
        /// every group click.
        /// </summary>
        private List<ToolStrip> StripList;

        /// <summary>
        /// Every operator button across the current strips; GetMatchNames scans it for
        /// Indeterminate ones.
        /// </summary>
        private List<ToolStripButton> TopToggleButtonList;

        /// <summary>
        /// Condition of the selected group, used as the first term of the filter.
        /// </summary>
        private string txtZLJG = string.Empty;

        public string MatchName { get; set; }

        public string CurHlMc { get; set; }

        public string CurHlGg { get; set; }

        public bool IsYb2Xb { get { return this.rbYb2Xb.Checked; } }

        private System.ComponentModel.IContainer components = null;
        private PopupContainerControl popupContainer;
        private Panel pnlMain;
        public DataGridView grdMats;
        private DataGridViewTextBoxColumn colBH;
        private DataGridViewTextBoxColumn colMC;
        private DataGridViewTextBoxColumn colGG;
        private DataGridViewTextBoxColumn colDW;
        private Panel pnlHeader;
        private Panel pnlStrips;
        private ToolStrip tsGroups;
        private Panel pnlBottom;
        private GroupBox grpMode;
        private RadioButton rbYb2Xb;
        private RadioButton rbDefault;

        public PopUIcontroler(cxTreeList tlMain)
        {
            InitializeComponent();
            _tlMain = tlMain;
        }

        public PopupContainerControl GetPopUp()
        {
            return popupContainer;
        }


        /// <summary>
        /// Must be called before any group click, since RefreshMaterials reads workspace and
        /// grdMats_Click writes to scViewModel.
        /// </summary>
        public void Init(IDocumentWorkspace workspace, StandardConversionViewModel scViewModel)
        {
            this.workspace = workspace;
            this.scViewModel = scViewModel;
        }

        public void GenerateTonHs(IEnumerable<TonHsItem> groupitems, HLItem tonHlItem)
        {
            if (!this.IsGenerated)
            {
                List<TonHsItem> tonHsItems = groupitems.ToList();
                for (int i = 0; i < tonHsItems.Count(); i++)
                {
                    TonHsItem groupItem = tonHsItems[i];
                    if (Count > 1)
                    {
                        tsGroups.Items.Add(new ToolStripSeparator());
                    }
                    ToolStripButton toggleButton = new ToolStripButton
                    {
                        Text = groupItem.Name,
                        DisplayStyle = ToolStripItemDisplayStyle.Text
                    };
                    toggleButton.Click += new EventHandler(GeneralButton_Click);
                    toggleButton.Tag = groupItem;
                    // Each pass overwrites this, so after the loop CurrentTonHsItem holds the last
                    // group in groupitems.
                    if (scViewModel != null)
                    {
                        scViewModel.CurrentTonHsItem = groupItem;
                    }

                    tsGroups.Items.Add(toggleButton);
                    GrouStripButtons.Add(toggleButton);
                    // Only the first group whose IsMatchClMc accepts the trimmed name is kept;
                    // later matches are ignored.
                    if (ToggleButton == null && groupItem.IsMatchClMc(tonHlItem.MC.Trim()))
                    {
                        ToggleButton = toggleButton;
                    }
                    Count++;
                }
                IsGenerated = true;
            }

            if (this.GrouStripButtons.Count > 0 && this.ToggleButton == null)
                ToggleButton = this.GrouStripButtons.First();
            // PerformClick raises Click and runs GeneralButton_Click, so each call rebuilds the
            // second level and refreshes the grid, even when the buttons already exist.
            if (ToggleButton != null)
                ToggleButton.PerformClick();
        }

        /// <summary>
        /// Exceptions are logged and not rethrown, so a failed rebuild leaves the popup open with
        /// whatever it last showed.
        /// </summary>
        private void GeneralButton_Click(object sender, EventArgs e)
        {
            try
            {
                TonHsItem groItem = (sender as ToolStripButton).Tag as TonHsItem;
                GenerateByGroupItem(groItem, true);
            }
            catch (Exception ex)
            {
                LogHelper.LogError("组合采集类型值改变，事件中异常:");
                LogHelper.LogError(ex);
            }
        }

        private void GenerateByGroupItem(TonHsItem mGroItem, bool isActive)
        {
            if (mGroItem == null)
            {
                return;
            }

            // Disposing the old strips takes them out of pnlStrips before the new ones are added.
            StripList = StripList ?? new List<ToolStrip>();
            TopToggleButtonList = new List<ToolStripButton>();
            foreach (ToolStrip oldStrip in StripList)
            {
                oldStrip.Dispose();
            }
            StripList.Clear();
            TopToggleButtonList.Clear();

            txtZLJG = mGroItem.Tj;

            //建立第二级控件
            foreach (TonHsItem item in mGroItem.HsItems)
            {
                ToolStrip ts = new ToolStrip();
                ts.Text = item.Name;
                ts.Tag = item;
                ts.Dock = DockStyle.Top;
                ts.LayoutStyle = ToolStripLayoutStyle.Flow;
                StripList.Add(ts);

                //显示子级的标题信息
                ToolStripLabel labGroupItem = new ToolStripLabel();
                labGroupItem.Text = string.Format("类别({0})", item.Name);
                labGroupItem.DisplayStyle = ToolStripItemDisplayStyle.Text;
                ts.Items.Add(labGroupItem);
                // Ends as the last operator whose name occurs in MatchName or CurHlGg, because
                // later matches overwrite earlier ones.
                ToolStripButton firstToolStripButton = null;
                int cnt = 1;
                //建立第三级(工料机)控件
                foreach (TonHsOpr opr in item.Oprs)
                {
                    // cnt starts at 1, so separators go between buttons and never before the first
                    // one.
                    if (cnt > 1)
                        ts.Items.Add(new ToolStripSeparator());
                    ToolStripButton toggleButton = new ToolStripButton();
                    toggleButton.Text = opr.Name;
                    toggleButton.Tag = opr;
                    toggleButton.DisplayStyle = ToolStripItemDisplayStyle.Text;
                    toggleButton.Click += new EventHandler(OprButton_Click);
                    // CheckedChanged restyles the button whenever its state changes, including the
                    // Indeterminate set just below.
                    toggleButton.CheckedChanged += new EventHandler(bt_Click);
                    ts.Items.Add(toggleButton);
                    TopToggleButtonList.Add(toggleButton);

                    if (isActive && (MatchName.Contains(opr.Name) || CurHlGg.Contains(opr.Name)))
                    {
                        firstToolStripButton = toggleButton;
                    }
                    cnt++;
                }
                if (firstToolStripButton == null)
                {
                    // The title is a ToolStripLabel, so OfType skips it. A strip with no operators
                    // gets no selected button.
                    firstToolStripButton = ts.Items.OfType<ToolStripButton>().FirstOrDefault();
                }

                if (firstToolStripButton != null)
                {
                    // Indeterminate marks the chosen operator of this strip; Checked also reads
                    // true in this state, so bt_Click shows it bold.
                    firstToolStripButton.CheckState = CheckState.Indeterminate;
                }
            }

            // Strips are added from last to first so that, stacked with Dock Top, they appear in
            // the order of mGroItem.HsItems.
            int cnt2 = StripList.Count - 1;
            while (cnt2 >= 0)
            {
                pnlStrips.Controls.Add(StripList[cnt2]);
                cnt2--;
            }

            AutoSizeCurrentPanel();
            RefreshMaterials();
        }


        /// <summary>
        /// With tsGroups 25 high and two strips of 25, pnlStrips becomes 50 and pnlHeader 75, and
        /// grdMats fills the rest.
        /// </summary>
        private void AutoSizeCurrentPanel()
        {
            pnlStrips.Location = new Point(pnlStrips.Location.X, tsGroups.Height);
            int sizeY = StripList.Sum(c => c.Height);
            this.pnlHeader.Height = sizeY + tsGroups.Height;
            this.pnlStrips.Height = sizeY;
        }


        #region [ 组合采集类型值改变，事件 ]

        /// <summary>
        /// Gives radio-like behaviour within one strip: the clicked operator becomes Indeterminate,
        /// every other button in the same strip goes Unchecked, and the grid is refreshed with the
        /// new filter.
        /// </summary>
        private void OprButton_Click(object sender, EventArgs e)
        {
            ToolStripButton button = sender as ToolStripButton;
            if (button == null)
            {
                return;
            }
            if (button.CheckState != CheckState.Indeterminate)
            {
                button.CheckState = CheckState.Indeterminate;
            }
            ToolStrip owner = button.GetCurrentParent();
            if (owner == null)
            {
                return;
            }
            owner.Items.OfType<ToolStripButton>().ForEach(p =>
            {
                if (p != button)
                {
                    p.CheckState = CheckState.Unchecked;
                }
            });
            RefreshMaterials();
        }

        /// <summary>
        /// Checked buttons get bold brown text and unchecked ones regular text in the system
        /// colour. A new Font is built only when the weight actually has to change.
        /// </summary>
        private void bt_Click(object sender, EventArgs e)
        {
            ToolStripButton button = sender as ToolStripButton;
            if (button == null)
            {
                return;
            }
            if (button.Checked)
            {
                if (!button.Font.Bold)
                {
                    button.Font = new System.Drawing.Font(button.Font, FontStyle.Bold);
                }
                button.ForeColor = System.Drawing.Color.Brown;
            }
            else
            {
                if (button.Font.Bold)
                {
                    button.Font = new System.Drawing.Font(button.Font, FontStyle.Regular);
                }
                button.ForeColor = System.Drawing.SystemColors.ControlText;
            }
        }

        #endregion

        private void RefreshMaterials()
        {
            // The filter text is queried against the current province and the default library, and
            // the returned list is bound read-only through the grid's own columns.
            string matchNames = GetMatchNames();
            System.Collections.ObjectModel.ReadOnlyCollection<TongHsMaterial> list =
                ((IDataProvider)workspace.DataProvider).GetTongHsMaterialList(AppSetting.CurProvince, AppSetting.DefaultRcjLib, matchNames).AsReadOnly();
            grdMats.AutoGenerateColumns = false;
            grdMats.DataSource = list;
            if (grdMats.Rows.Count <= 0)
            {
                return;
            }
            // No row is left selected after binding, so GetTongHsMaterialDataItem returns null
            // until the user picks a row.
            grdMats.ClearSelection();
            if (string.IsNullOrEmpty(CurHlMc))
            {
                return;
            }
            // A null spec is stored as empty so it can be compared with material.GG.
            if (CurHlGg == null)
            {
                CurHlGg = string.Empty;
            }
            foreach (DataGridViewRow row in grdMats.Rows)
            {
                TongHsMaterial material = row.DataBoundItem as TongHsMaterial;
                if (material == null)
                {
                    continue;
                }
                if (material.MC == CurHlMc && material.GG == CurHlGg)
                {
                    return;
                }
            }
        }

        #region [ Father Dose ]

        /// <summary>
        /// 获取组合数据结构过滤到的选项集合
        /// </summary>
        /// <returns></returns>
        private string GetMatchNames()
        {
            // Example: with txtZLJG "A" and Indeterminate buttons with Tj "B" and "C", the result
            // is "(A) AND (B) AND (C)". With txtZLJG empty it is "(B) AND (C)", and with nothing
            // selected it is an empty string.
            StringBuilder matchName = new StringBuilder();
            if (!string.IsNullOrEmpty(txtZLJG))
            {
                matchName.Append("(" + txtZLJG + ")");
            }

            foreach (ToolStripButton button in TopToggleButtonList)
            {
                // Only the operator marked in each strip adds a term; unchecked buttons and those
                // with an empty Tj are skipped.
                if (button.CheckState != CheckState.Indeterminate)
                {
                    continue;
                }
                TonHsBase selectBase = button.Tag as TonHsBase;
                if (selectBase == null || string.IsNullOrEmpty(selectBase.Tj))
                {
                    continue;
                }
                if (matchName.Length > 0)
                {
                    matchName.Append(" AND (" + selectBase.Tj + ")");
                }
                else
                {
                    matchName.Append("(" + selectBase.Tj + ")");
                }
            }
            return matchName.ToString();
        }

        private void grdMats_DoubleClick(object sender, EventArgs e)
        {
            // Does nothing when the popup is not open from an editor.
            if (this.popupContainer.OwnerEdit != null)
            {
                this.popupContainer.OwnerEdit.ClosePopup();
                this._tlMain.CloseEditor();
            }
        }

        private void Control_Load(object sender, EventArgs e)
        {
            grdMats.ClearSelection();
        }

        #endregion

        /// <summary>
        /// 获取属性对象
        /// </summary>
        public RaldaZa.QD2013.QDCommon.TongHsMaterial GetTongHsMaterialDataItem()
        {
            // Returns the first selected row's material, or null when no row is selected or the
            // row holds something else.
            if (grdMats.SelectedRows.Count > 0)
            {
                return grdMats.SelectedRows[0].DataBoundItem as TongHsMaterial;
            }
            else
            {
                return null;
            }
        }

        private void grdMats_Click(object sender, EventArgs e)
        {
            if (grdMats.SelectedRows.Count > 0)
            {
                // The first selected material becomes scViewModel.HsMaterial, so Init must have
                // supplied the view model.
                IEnumerable<TongHsMaterial> selecteds = grdMats.SelectedRows.Cast<DataGridViewRow>()
                    .Select(c => c.DataBoundItem).Cast<TongHsMaterial>();
                if (selecteds.Count() == 0)
                {
                    return;
                }
                scViewModel.HsMaterial = selecteds.First();
            }
        }

        /// <summary>
        /// 选择显示符合表达式的数据项
        /// </summary>
        /// <param name="hlItem"></param>
        public void SetSelectedItem(HLItem hlItem)
        {
            // Every row whose BH equals hlItem.BH is selected, and the current cell moves to the
            // last such row. A null hlItem or a row holding no TongHsMaterial selects nothing.
            foreach (DataGridViewRow row in grdMats.Rows)
            {
                if (!(row.DataBoundItem is TongHsMaterial))
                {
                    continue;
                }
                if (hlItem == null)
                {
                    continue;
                }
                if ((row.DataBoundItem as TongHsMaterial).BH != hlItem.BH)
                {
                    continue;
                }
                grdMats.CurrentCell = row.Cells[0];
                row.Selected = true;
            }
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// popupContainer holds pnlBottom, with the radio group that sets IsYb2Xb, and pnlMain,
        /// with the header panels above grdMats. The grid's four read-only columns bind to BH, MC,
        /// GG and DW.
        /// </summary>
        private void InitializeComponent()
        {
            DataGridViewCellStyle dataGridViewCellStyle1 = new DataGridViewCellStyle();
            DataGridViewCellStyle dataGridViewCellStyle2 = new DataGridViewCellStyle();
            this.popupContainer = new PopupContainerControl();
            this.pnlMain = new Panel();
            this.grdMats = new DataGridView();
            this.colBH = new DataGridViewTextBoxColumn();
            this.colMC = new DataGridViewTextBoxColumn();
            this.colGG = new DataGridViewTextBoxColumn();
            this.colDW = new DataGridViewTextBoxColumn();
            this.pnlHeader = new Panel();
            this.pnlStrips = new Panel();
            this.tsGroups = new ToolStrip();
            this.pnlBottom = new Panel();
            this.rbYb2Xb = new RadioButton();
            this.rbDefault = new RadioButton();
            this.grpMode = new GroupBox();
            ((System.ComponentModel.ISupportInitialize)(this.popupContainer)).BeginInit();
            this.popupContainer.SuspendLayout();
            this.pnlMain.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.grdMats)).BeginInit();
            this.pnlHeader.SuspendLayout();
            this.pnlBottom.SuspendLayout();
            this.grpMode.SuspendLayout();
            this.SuspendLayout();
            //
            // popupContainer
            //
            this.popupContainer.Controls.Add(this.pnlBottom);
            this.popupContainer.Controls.Add(this.pnlMain);
            this.popupContainer.Location = new Point(3, 2);
            this.popupContainer.Name = "popupContainer";
            this.popupContainer.Size = new Size(537, 272);
            this.popupContainer.TabIndex = 6;
            //
            // pnlMain
            //
            this.pnlMain.Controls.Add(this.grdMats);
            this.pnlMain.Controls.Add(this.pnlHeader);
            this.pnlMain.Dock = DockStyle.Fill;
            this.pnlMain.Location = new Point(0, 0);
            this.pnlMain.Name = "pnlMain";
            this.pnlMain.Size = new Size(537, 272);
            this.pnlMain.TabIndex = 2;
            //
            // grdMats
            //
            this.grdMats.AllowUserToAddRows = false;
            this.grdMats.AllowUserToDeleteRows = false;
            this.grdMats.AllowUserToOrderColumns = true;
            this.grdMats.AutoSizeRowsMode = DataGridViewAutoSizeRowsMode.AllCellsExceptHeaders;
            this.grdMats.BackgroundColor = Color.WhiteSmoke;
            this.grdMats.Columns.AddRange(new DataGridViewColumn[] {
                this.colBH,
                this.colMC,
                this.colGG,
                this.colDW});
            this.grdMats.Dock = DockStyle.Fill;
            this.grdMats.Location = new Point(0, 48);
            this.grdMats.Name = "grdMats";
            this.grdMats.ReadOnly = true;
            this.grdMats.RowHeadersVisible = false;
            this.grdMats.RowTemplate.Height = 23;
            this.grdMats.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
            this.grdMats.Size = new Size(537, 224);
            this.grdMats.TabIndex = 4;
            this.grdMats.Click += new EventHandler(this.grdMats_Click);
            this.grdMats.DoubleClick += new EventHandler(this.grdMats_DoubleClick);
            //
            // colBH
            //
            this.colBH.DataPropertyName = "BH";
            this.colBH.HeaderText = "编号";
            this.colBH.Name = "colBH";
            this.colBH.ReadOnly = true;
            this.colBH.Width = 70;
            //
            // colMC
            //
            this.colMC.DataPropertyName = "MC";
            dataGridViewCellStyle1.WrapMode = DataGridViewTriState.True;
            this.colMC.DefaultCellStyle = dataGridViewCellStyle1;
            this.colMC.HeaderText = "名称";
            this.colMC.MinimumWidth = 100;
            this.colMC.Name = "colMC";
            this.colMC.ReadOnly = true;
            this.colMC.Width = 180;
            //
            // colGG
            //
            this.colGG.DataPropertyName = "GG";
            dataGridViewCellStyle2.WrapMode = DataGridViewTriState.True;
            this.colGG.DefaultCellStyle = dataGridViewCellStyle2;
            this.colGG.HeaderText = "规格";
            this.colGG.Name = "colGG";
            this.colGG.ReadOnly = true;
            this.colGG.Width = 220;
            //
            // colDW
            //
            this.colDW.DataPropertyName = "DW";
            this.colDW.HeaderText = "单位";
            this.colDW.Name = "colDW";
            this.colDW.ReadOnly = true;
            this.colDW.Width = 45;
            //
            // pnlHeader
            //
            this.pnlHeader.Controls.Add(this.pnlStrips);
            this.pnlHeader.Controls.Add(this.tsGroups);
            this.pnlHeader.Dock = DockStyle.Top;
            this.pnlHeader.Location = new Point(0, 0);
            this.pnlHeader.Name = "pnlHeader";
            this.pnlHeader.Size = new Size(537, 48);
            this.pnlHeader.TabIndex = 0;
            //
            // pnlStrips
            //
            this.pnlStrips.AutoSizeMode = AutoSizeMode.GrowAndShrink;
            this.pnlStrips.BackColor = SystemColors.Control;
            this.pnlStrips.Dock = DockStyle.Bottom;
            this.pnlStrips.Location = new Point(0, 33);
            this.pnlStrips.Name = "pnlStrips";
            this.pnlStrips.Size = new Size(537, 15);
            this.pnlStrips.TabIndex = 2;
            //
            // tsGroups
            //
            this.tsGroups.BackColor = SystemColors.Control;
            this.tsGroups.LayoutStyle = ToolStripLayoutStyle.Flow;
            this.tsGroups.Location = new Point(0, 0);
            this.tsGroups.Name = "tsGroups";
            this.tsGroups.Size = new Size(537, 0);
            this.tsGroups.TabIndex = 1;
            this.tsGroups.Text = "toolStrip1";
            //
            // pnlBottom
            //
            this.pnlBottom.Controls.Add(this.grpMode);
            this.pnlBottom.Dock = DockStyle.Bottom;
            this.pnlBottom.Location = new Point(0, 228);
            this.pnlBottom.Name = "pnlBottom";
            this.pnlBottom.Size = new Size(537, 44);
            this.pnlBottom.TabIndex = 5;
            //
            // rbYb2Xb
            //
            this.rbYb2Xb.AutoSize = true;
            this.rbYb2Xb.Location = new Point(160, 22);
            this.rbYb2Xb.Name = "rbYb2Xb";
            this.rbYb2Xb.Size = new Size(85, 18);
            this.rbYb2Xb.TabIndex = 1;
            this.rbYb2Xb.Text = "原表转新表";
            this.rbYb2Xb.UseVisualStyleBackColor = true;
            //
            // rbDefault
            //
            this.rbDefault.AutoSize = true;
            this.rbDefault.Checked = true;
            this.rbDefault.Location = new Point(37, 22);
            this.rbDefault.Name = "rbDefault";
            this.rbDefault.Size = new Size(73, 18);
            this.rbDefault.TabIndex = 0;
            this.rbDefault.TabStop = true;
            this.rbDefault.Text = "默认";
            this.rbDefault.UseVisualStyleBackColor = true;
            //
            // grpMode
            //
            this.grpMode.Controls.Add(this.rbYb2Xb);
            this.grpMode.Controls.Add(this.rbDefault);
            this.grpMode.Dock = DockStyle.Fill;
            this.grpMode.Location = new Point(0, 0);
            this.grpMode.Name = "grpMode";
            this.grpMode.Size = new Size(537, 44);
            this.grpMode.TabIndex = 2;
            this.grpMode.TabStop = false;
            this.grpMode.Text = "换算方式";
            //
            // PopUIcontroler
            //
            this.AutoScaleDimensions = new SizeF(6F, 12F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.Controls.Add(this.popupContainer);
            this.Name = "PopUIcontroler";
            this.Size = new Size(543, 279);
            this.Load += new EventHandler(this.Control_Load);
            ((System.ComponentModel.ISupportInitialize)(this.popupContainer)).EndInit();
            this.popupContainer.ResumeLayout(false);
            this.pnlMain.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.grdMats)).EndInit();
            this.pnlHeader.ResumeLayout(false);
            this.pnlHeader.PerformLayout();
            this.pnlBottom.ResumeLayout(false);
            this.grpMode.ResumeLayout(false);
            this.grpMode.PerformLayout();
            this.ResumeLayout(false);
        }
    }
}
