/*
 * A dialog that lists entries from a configuration file in a combo box and lets the user choose
 * whether the resulting cost goes at unit, single or whole project level. The caller sets
 * CurGcCatalog and CurLkLcXs, then calls Init, which binds the entries and fills the panel with
 * range controls. When the form is shown, it preselects a level from the node type and an entry
 * from the coefficient. On OK it validates and stores the selected entry in LkLcInfo; GetMl and
 * the In methods then report the chosen level.
 */
using RaldaZa.Framework.Extension;
using RaldaZa.QD2013.Model;
using RaldaZa.QD2013.QDCommon;
using RaldaZa.QD2013.QDCommon.Configs;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Windows.Forms;

namespace RaldaZa.QD2013.工程量.Forms
{
    public class 离昆里程调整窗体 : Form
    {
        private IContainer components;
        private Label lblProject;
        private ComboBox cmbProject;
        private Label lblNote;
        private Label lblNote1;
        private Label lblNote2;
        private FlowLayoutPanel flpLkLcInfo;
        private Button btnOk;
        private Button btnCancel;
        private RadioButton rbDwgc;
        private RadioButton rbDxgc;
        private RadioButton rbZgc;

        public 离昆里程调整窗体()
        {
            InitializeComponent();
        }

        public LkLcInfo LkLcInfo { get; set; }
        /// <summary>
        /// The node the dialog works on: CheckInput rejects null, SetDefaultPosition reads its
        /// runtime type, and GetMl walks up from it.
        /// </summary>
        public GcCatalog CurGcCatalog { get; set; }
        /// <summary>
        /// The internal setter means only code in this assembly can supply the coefficient that
        /// SelectCurLkLc matches against each entry's Xs.
        /// </summary>
        public double CurLkLcXs { get; internal set; }

        public void Init()
        {
            // Init must run before the form is shown, because SelectCurLkLc reads the list that
            // Init binds as DataSource.
            string str = QdPath.GetLklcConfigFile();
            if (!File.Exists(str))
            {
                return;
            }
            var LkLcConfig = new LkLcConfigHelper(str);
            if (LkLcConfig.Items == null)
            {
                return;
            }
            else if (LkLcConfig.Items.Any())
            {
                // Binding a non-empty list makes its first entry the default selection, which
                // stays unless SelectCurLkLc finds a match.
                cmbProject.DataSource = LkLcConfig.Items;
            }
            else
            {
                return;
            }

            cmbProject.DisplayMember = "工程名称";
            int index = 0;
            foreach (LkLcInfo item in LkLcConfig.Items)
            {
                // The first configured item is never rendered as a range control, though it still
                // appears in the combo box.
                if (index == 0)
                {
                    index++;
                    continue;
                }
                // Counting from 1, this is true for items 1, 6, 11 and so on, so an empty
                // LkLcInfoCtrl is added before each group of five; with seven items after the
                // first, blanks precede items 1 and 6.
                if (index % 5 == 1)
                {
                    this.flpLkLcInfo.Controls.Add(new LkLcInfoCtrl());
                }
                // Each control gets the entry's Range and its Xs converted to text by the ToStr
                // extension.
                this.flpLkLcInfo.Controls.Add(new LkLcInfoCtrl(item.Range, item.Xs.ToStr()));
                index++;
            }
        }

        private void btnOk_Click(object sender, EventArgs e)
        {
            if (this.CheckInput())
            {
                // LkLcInfo is set only after validation passes, so a caller that reads it after a
                // cancel gets whatever value it held before.
                this.LkLcInfo = (this.cmbProject.SelectedItem as LkLcInfo);
                // On a modally shown form, setting DialogResult closes it and returns OK to the
                // caller; if CheckInput fails, the form stays open.
                base.DialogResult = DialogResult.OK;
            }
        }
        private void btnCancel_Click(object sender, EventArgs e)
        {
            // Closing a modal form without setting DialogResult makes ShowDialog return Cancel.
            base.Close();
        }

        /// <summary>
        /// Validates only the catalog node and the placement option, not the combo box. If Init
        /// bound nothing, SelectedItem is null and LkLcInfo becomes null after OK.
        /// </summary>
        private bool CheckInput()
        {
            if (this.CurGcCatalog == null)
            {
                MessageBox.Show(@"请选择目录节点", @"提示", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                return false;
            }

            // The empty branches only confirm that some placement option is checked; each accepts
            // the input as is.
            if (this.rbDwgc.Checked) //单位工程
            {
            }
            else if (this.rbDxgc.Checked) //单项工程
            {
            }
            else if (this.rbZgc.Checked) //总工程
            {
            }
            else
            {
                MessageBox.Show(@"请选择费用生成位置!", @"提示", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                return false;
            }

            return true;
        }

        private void 离昆里程调整窗体_Shown(object sender, EventArgs e)
        {
            // Position is set before the coefficient lookup, and both run on Shown so the
            // properties assigned after construction are already in place.
            this.SetDefaultPosition();
            this.SelectCurLkLc();
        }

        private void SelectCurLkLc()
        {
            // The count is zero when Init returned before binding any list.
            if (cmbProject.Items.Count <= 0)
            {
                return;
            }
            // A coefficient of 1 or less leaves the combo box on its default item; only a
            // coefficient above 1 is looked up.
            if (!(CurLkLcXs > 1))
            {
                return;
            }

            // The cast relies on Init having bound a List<LkLcInfo>; Init returns before binding
            // when the file is missing or the list is null or empty.
            var lkLcXss = (List<LkLcInfo>)cmbProject.DataSource;
            if (lkLcXss == null)
            {
                return;
            }

            // The value -1 means no match. The first entry whose Xs equals CurLkLcXs wins; with
            // CurLkLcXs 1.2 and entries whose Xs values are 1.0, 1.2 and 1.2, index 1 is selected.
            int selectedIndex = -1;
            foreach (var lkLcXs in lkLcXss)
            {
                // Exact double comparison: the match succeeds only when the stored coefficient
                // equals the configured value bit for bit.
                if (lkLcXs.Xs == CurLkLcXs)
                {
                    selectedIndex = lkLcXss.IndexOf(lkLcXs);
                    break;
                }
            }

            if (selectedIndex == -1)
            {
                return;
            }

            // This moves the selection that btnOk_Click later reads as SelectedItem.
            cmbProject.SelectedIndex = selectedIndex;
        }
        private void SetDefaultPosition()
        {
            // With no node, no option is preset, and CheckInput stops at the node check.
            if (CurGcCatalog != null)
            {
                // Defaults follow the node level: a document selects the whole project, a single
                // project selects itself, and unit projects and their sub-items select the unit
                // project. Other node types leave the buttons unchanged.
                if (CurGcCatalog is Document)
                {
                    rbZgc.Checked = true;
                    // The three radio buttons share the form as their parent, so checking one
                    // clears the others; the explicit false assignments repeat that.
                    rbDxgc.Checked = false;
                    rbDwgc.Checked = false;
                }
                else if (CurGcCatalog is Dxgc)
                {
                    rbDxgc.Checked = true;
                    rbDwgc.Checked = false;
                }
                else if (CurGcCatalog is Dwgc)
                {
                    rbDwgc.Checked = true;
                }
                else if (CurGcCatalog is Fxgc)
                {
                    rbDwgc.Checked = true;
                }
                else if (CurGcCatalog is ZFxgc)
                {
                    rbDwgc.Checked = true;
                }
            }
        }

        /// <summary>
        /// Returns the nearest ancestor of the chosen level, or null when no option is checked;
        /// CurGcCatalog must not be null here.
        /// </summary>
        public GcCatalog GetMl()
        {
            // At most one button is checked, so the order of these tests does not change the
            // result. The true argument is passed to ReversalParent for every level.
            if (rbZgc.Checked)
            {
                return CurGcCatalog.ReversalParent<Document>(true);
            }
            if (this.rbDwgc.Checked)
            {
                return CurGcCatalog.ReversalParent<Dwgc>(true);
            }
            if (this.rbDxgc.Checked)
            {
                return CurGcCatalog.ReversalParent<Dxgc>(true);
            }
            return null;
        }

        /// <summary>
        /// Each In method reports one radio button, so at most one of them returns true.
        /// </summary>
        public bool InDwgc()
        {
            if (this.rbDwgc.Checked)
            {
                return true;
            }
            return false;
        }

        public bool InDxgc()
        {
            if (this.rbDxgc.Checked)
            {
                return true;
            }
            return false;
        }

        public bool InZgc()
        {
            if (this.rbZgc.Checked)
            {
                return true;
            }
            return false;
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
        /// Builds the controls and places the three radio buttons directly on the form, which
        /// groups them together. It also wires both button Click handlers and the Shown event that
        /// runs the default selection.
        /// </summary>
        private void InitializeComponent()
        {
            this.lblProject = new Label();
            this.cmbProject = new ComboBox();
            this.lblNote = new Label();
            this.lblNote1 = new Label();
            this.lblNote2 = new Label();
            this.flpLkLcInfo = new FlowLayoutPanel();
            this.btnOk = new Button();
            this.btnCancel = new Button();
            this.rbDwgc = new RadioButton();
            this.rbDxgc = new RadioButton();
            this.rbZgc = new RadioButton();
            this.SuspendLayout();
            // 
            // lblProject
            // 
            this.lblProject.AutoSize = true;
            this.lblProject.Location = new Point(24, 35);
            this.lblProject.Name = "lblProject";
            this.lblProject.Size = new Size(89, 12);
            this.lblProject.TabIndex = 0;
            this.lblProject.Text = "工程名称：";
            // 
            // cmbProject
            // 
            this.cmbProject.DropDownStyle = ComboBoxStyle.DropDownList;
            this.cmbProject.FormattingEnabled = true;
            this.cmbProject.Location = new Point(119, 32);
            this.cmbProject.Name = "cmbProject";
            this.cmbProject.Size = new Size(418, 20);
            this.cmbProject.TabIndex = 3;
            // 
            // lblNote
            // 
            this.lblNote.AutoSize = true;
            this.lblNote.Location = new Point(38, 78);
            this.lblNote.Name = "lblNote";
            this.lblNote.Size = new Size(41, 12);
            this.lblNote.TabIndex = 2;
            this.lblNote.Text = "";
            // 
            // lblNote1
            // 
            this.lblNote1.AutoSize = true;
            this.lblNote1.Location = new Point(38, 106);
            this.lblNote1.Name = "lblNote1";
            this.lblNote1.Size = new Size(485, 12);
            this.lblNote1.TabIndex = 3;
            this.lblNote1.Text = "";
            // 
            // lblNote2
            // 
            this.lblNote2.AutoSize = true;
            this.lblNote2.Location = new Point(38, 132);
            this.lblNote2.Name = "lblNote2";
            this.lblNote2.Size = new Size(485, 12);
            this.lblNote2.TabIndex = 4;
            this.lblNote2.Text = "";
            // 
            // flpLkLcInfo
            // 
            this.flpLkLcInfo.AutoScroll = true;
            this.flpLkLcInfo.Location = new Point(34, 161);
            this.flpLkLcInfo.MaximumSize = new Size(1000, 205);
            this.flpLkLcInfo.Name = "flpLkLcInfo";
            this.flpLkLcInfo.Size = new Size(525, 205);
            this.flpLkLcInfo.TabIndex = 5;
            // 
            // btnOk
            // 
            this.btnOk.Location = new Point(381, 430);
            this.btnOk.Name = "btnOk";
            this.btnOk.Size = new Size(75, 23);
            this.btnOk.TabIndex = 0;
            this.btnOk.Text = "确定";
            this.btnOk.UseVisualStyleBackColor = true;
            this.btnOk.Click += new EventHandler(this.btnOk_Click);
            // 
            // btnCancel
            // 
            this.btnCancel.Location = new Point(462, 430);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new Size(75, 23);
            this.btnCancel.TabIndex = 2;
            this.btnCancel.Text = "取消";
            this.btnCancel.UseVisualStyleBackColor = true;
            this.btnCancel.Click += new EventHandler(this.btnCancel_Click);
            // 
            // rbDwgc
            // 
            this.rbDwgc.AutoSize = true;
            this.rbDwgc.Location = new Point(34, 387);
            this.rbDwgc.Name = "rbDwgc";
            this.rbDwgc.Size = new Size(95, 16);
            this.rbDwgc.TabIndex = 6;
            this.rbDwgc.TabStop = true;
            this.rbDwgc.Text = "单位工程";
            this.rbDwgc.UseVisualStyleBackColor = true;
            // 
            // rbDxgc
            // 
            this.rbDxgc.AutoSize = true;
            this.rbDxgc.Location = new Point(169, 387);
            this.rbDxgc.Name = "rbDxgc";
            this.rbDxgc.Size = new Size(95, 16);
            this.rbDxgc.TabIndex = 7;
            this.rbDxgc.TabStop = true;
            this.rbDxgc.Text = "单项工程";
            this.rbDxgc.UseVisualStyleBackColor = true;
            // 
            // rbZgc
            // 
            this.rbZgc.AutoSize = true;
            this.rbZgc.Location = new Point(307, 387);
            this.rbZgc.Name = "rbZgc";
            this.rbZgc.Size = new Size(95, 16);
            this.rbZgc.TabIndex = 8;
            this.rbZgc.TabStop = true;
            this.rbZgc.Text = "总工程";
            this.rbZgc.UseVisualStyleBackColor = true;
            // 
            // 离昆里程调整窗体
            // 
            this.AutoScaleDimensions = new SizeF(6F, 12F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.AutoSizeMode = AutoSizeMode.GrowAndShrink;
            this.ClientSize = new Size(571, 465);
            this.Controls.Add(this.rbZgc);
            this.Controls.Add(this.rbDxgc);
            this.Controls.Add(this.rbDwgc);
            this.Controls.Add(this.btnCancel);
            this.Controls.Add(this.btnOk);
            this.Controls.Add(this.flpLkLcInfo);
            this.Controls.Add(this.lblNote2);
            this.Controls.Add(this.lblNote1);
            this.Controls.Add(this.lblNote);
            this.Controls.Add(this.cmbProject);
            this.Controls.Add(this.lblProject);
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "离昆里程调整窗体";
            this.StartPosition = FormStartPosition.CenterScreen;
            this.Text = "离昆里程调整";
            this.Shown += new EventHandler(this.离昆里程调整窗体_Shown);
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
