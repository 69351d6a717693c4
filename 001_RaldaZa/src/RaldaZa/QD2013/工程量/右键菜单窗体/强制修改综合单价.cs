/*
 * Dialog that forces a new composite unit price onto a bill item and stores the options used. The
 * caller sets QdItem, OldDj, ZhdjFytable and Calcer, then calls Init, which fills both price boxes
 * and reloads the options last saved on the item's Dwgc. On OK, GetSetting gathers the controls
 * into a QzzhdjSetting. A changed price is spread through QdItem.FenTan and then each child item's
 * DeFenTan, while an unchanged one may clear the child items. The setting is then written back to
 * the Dwgc before the dialog closes with OK, and the checkbox and radio handlers only toggle which
 * options can be edited.
 */
using System;
using System.Windows.Forms;
using RaldaZa.QD2013.Model;
using RaldaZa.QD2013.PrjCalc;
using RaldaZa.Framework.Core;

namespace RaldaZa.QD2013.工程量.右键菜单窗体
{
    /// <summary>
    /// 强制修改综合单价窗体
    /// </summary>
    public class 强制修改综合单价 : Form
    {
        /// <summary>
        /// 综合单价计算服务字段
        /// </summary>
        private ICalcer _calcer;

        /// <summary>
        /// 当前选中的清单项
        /// </summary>
        public RaldaZa.QD2013.Model.XmItem QdItem { get; set; }


        /// <summary>
        /// 综合单价计算服务
        /// </summary>
        public ICalcer Calcer
        {
            get { return _calcer; }
            set { _calcer = value; }
        }

        /// <summary>
        /// 当前的综合单价
        /// </summary>
        public double OldDj { get; set; }

        /// <summary>
        /// 费条表
        /// </summary>
        public RaldaZa.QD2013.Model.FyTable ZhdjFytable { get; set; }

        /// <summary>
        /// 强制修改综合单价
        /// </summary>
        public 强制修改综合单价()
        {
            InitializeComponent();
        }

        /// <summary>
        /// 初始化
        /// </summary>
        public void Init()
        {
            // Both boxes get the same text, which also fires txtNewZhDj_TextChanged and enables
            // OK, so pressing OK without editing takes the unchanged-price branch of btnOk_Click.
            txtOldZhDj.Text = OldDj.ToString();
            txtNewZhDj.Text = OldDj.ToString();

            // When no Dwgc is found, the controls keep the defaults from InitializeComponent:
            // chbZJSave and chbcbsfkj checked, rbtnGLJ selected, no fee checkboxes checked.
            var dwgc = QdItem.ReversalParent<RaldaZa.QD2013.Model.Dwgc>(false);
            if (dwgc != null)
            {
                ReadSetting(dwgc);
            }
        }

        /// <summary>
        /// 确定(按修改的综合单价分摊计算)
        /// </summary>
        private void btnOk_Click(object sender, EventArgs e)
        {
            QzzhdjSetting setting;

            if (!double.TryParse(txtNewZhDj.Text, out _))
            {
                txtNewZhDj.Focus();
                return;
            }

            setting = GetSetting();

            // Compares the text, not the numbers: with OldDj 12 the old box reads "12", so typing
            // "12.0" counts as a change and runs the apportioning branch.
            if (txtNewZhDj.Text.Equals(txtOldZhDj.Text))
            {
                // An unchanged price with SaveZj unchecked empties QdItem.XmItems; with SaveZj
                // checked, nothing changes besides storing the setting.
                if (!setting.SaveZj)
                {
                    QdItem.XmItems.Clear();
                }
            }
            else
            {
                var calc = new ProjectCalcHelper();

                // FenTan works out the split for the whole item from the setting and ZhdjFytable.
                // The explicit cast throws InvalidCastException if it returns a non-null object of
                // another type, while a null result skips the per-item step.
                var result = (RaldaZa.QD2013.Model.RetrunQzDj)QdItem.FenTan(setting, ZhdjFytable);
                if (result != null)
                {
                    QdItem.XmItems.ForEach((de) =>
                    {
                        // Items flagged TempDel get no share. CalcZhdjByXmItem is evaluated before
                        // DeFenTan runs, so each item receives its price as computed before its
                        // own adjustment; Calcer must be set beforehand or this throws
                        // NullReferenceException.
                        if (!de.TempDel)
                        {
                            de.DeFenTan(result, setting, Calcer.CalcZhdjByXmItem(de));
                        }
                    });
                }
            }

            var dwgc = QdItem.ReversalParent<Dwgc>(false);
            // Storing the setting on the Dwgc is what lets ReadSetting restore these choices the
            // next time the dialog opens for an item under it.
            dwgc.QzzhdjSetting = setting;
            // Assigning DialogResult on a form shown with ShowDialog closes it and returns OK to
            // the caller.
            DialogResult = DialogResult.OK;
        }

        /// <summary>
        /// 取消
        /// </summary>
        private void btnCancle_Click(object sender, EventArgs e)
        {
            DialogResult = DialogResult.Cancel;
        }

        /// <summary>
        /// 获取界面上输入的值
        /// </summary>
        /// <returns>强制修改综合单价设置</returns>
        public QzzhdjSetting GetSetting()
        {
            QzzhdjSetting setting = new QzzhdjSetting();

            setting.SaveZj = chbZJSave.Checked;

            // Both flags come from the two radio buttons in gbxZhDj, which exclude each other; if
            // neither is checked, both flags stay false.
            setting.FtGlj = rbtnGLJ.Checked;
            setting.FtZmGcl = rbtnGCL.Checked;

            setting.ZgNotSet = chbZG.Checked;
            setting.JgNotSet = chbJG.Checked;
            setting.JdNotSet = chbJD.Checked;
            setting.ZcSbNotSet = chbZCSB.Checked;
            setting.RgNotSet = chbRG.Checked;
            setting.JxNotSet = chbJX.Checked;

            setting.AllowUpdateInDwgc = chbcbsfkj.Checked;

            // Whitespace-only text still enables OK; btnOk_Click checks the text before calling here.
            setting.NewZHDJ = Convert.ToDouble(txtNewZhDj.Text);
            return setting;
        }

        /// <summary>
        /// 读取已计算过的取费设置
        /// </summary>
        /// <param name="dwgc">单位工程</param>
        public void ReadSetting(RaldaZa.QD2013.Model.Dwgc dwgc)
        {
            if (dwgc == null)
            {
                return;
            }

            // Each assignment fires the matching CheckedChanged handler when the value changes, so
            // the enabled state of the option controls follows the restored values.
            chbZJSave.Checked = dwgc.QzzhdjSetting.SaveZj;

            // GCL is set before GLJ, and checking either radio button unchecks the other because
            // both sit in gbxZhDj.
            rbtnGCL.Checked = dwgc.QzzhdjSetting.FtZmGcl;

            rbtnGLJ.Checked = dwgc.QzzhdjSetting.FtGlj;

            chbZG.Checked = dwgc.QzzhdjSetting.ZgNotSet;

            chbJG.Checked = dwgc.QzzhdjSetting.JgNotSet;

            chbJD.Checked = dwgc.QzzhdjSetting.JdNotSet;

            chbZCSB.Checked = dwgc.QzzhdjSetting.ZcSbNotSet;

            chbRG.Checked = dwgc.QzzhdjSetting.RgNotSet;

            chbJX.Checked = dwgc.QzzhdjSetting.JxNotSet;

            chbcbsfkj.Checked = dwgc.QzzhdjSetting.AllowUpdateInDwgc;
        }

        /// <summary>
        /// 分摊复选框改变事件,勾选时启用分摊方式和取费设置,反之禁用
        /// </summary>
        private void chbZJSave_CheckedChanged(object sender, EventArgs e)
        {
            if (((CheckBox)sender).Checked)
            {
                rbtnGCL.Enabled = true;

                rbtnGLJ.Enabled = true;

                // Every control in gbxSetting is cast to CheckBox, which holds for the six
                // checkboxes added in InitializeComponent; adding another control type to that
                // group would throw InvalidCastException.
                foreach (CheckBox chbControl in this.gbxSetting.Controls)
                {
                    chbControl.Enabled = true;
                }
            }
            else
            {
                rbtnGCL.Enabled = false;

                rbtnGLJ.Enabled = false;

                foreach (CheckBox chbControl in gbxSetting.Controls)
                {
                    chbControl.Enabled = false;
                }
            }
        }

        /// <summary>
        /// 选择单选按钮事件,选中时禁用取费设置,反之启用
        /// </summary>
        private void rbtnGCL_CheckedChanged(object sender, EventArgs e)
        {
            // This handler is wired only to rbtnGCL. Selecting rbtnGLJ unchecks rbtnGCL and raises
            // this event too, which re-enables the fee checkboxes.
            if (((RadioButton)sender).Checked)
            {
                foreach (CheckBox chbControl in this.gbxSetting.Controls)
                {
                    chbControl.Enabled = false;
                }
            }
            else
            {
                foreach (CheckBox chbControl in this.gbxSetting.Controls)
                {
                    chbControl.Enabled = true;
                }
            }
        }

        /// <summary>
        /// 新综合单价输入文本框事件(该输入框有内容时确定按钮启用,反之按钮不可用)
        /// </summary>
        private void txtNewZhDj_TextChanged(object sender, EventArgs e)
        {
            if (string.IsNullOrEmpty(((TextBox)sender).Text))
            {
                btnOk.Enabled = false;
            }
            else
            {
                btnOk.Enabled = true;
            }
        }

        /// <summary>
        /// 重写清理函数
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            // InitializeComponent never assigns components, so this branch is skipped and
            // base.Dispose alone releases the child controls.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region 为设计器支持所需的方法 - 不要修改
        /// <summary>
        /// 设计器支持所需的方法 - 不要使用代码编辑器修改
        /// 此方法的内容。
        /// </summary>
        private void InitializeComponent()
        {
            this.gbxAllowUpdate = new System.Windows.Forms.GroupBox();
            this.chbcbsfkj = new System.Windows.Forms.CheckBox();
            this.gbxSetting = new System.Windows.Forms.GroupBox();
            this.chbZJSave = new System.Windows.Forms.CheckBox();
            this.chbJX = new System.Windows.Forms.CheckBox();
            this.chbRG = new System.Windows.Forms.CheckBox();
            this.chbZCSB = new System.Windows.Forms.CheckBox();
            this.chbJD = new System.Windows.Forms.CheckBox();
            this.chbJG = new System.Windows.Forms.CheckBox();
            this.chbZG = new System.Windows.Forms.CheckBox();
            this.rbtnGLJ = new System.Windows.Forms.RadioButton();
            this.rbtnGCL = new System.Windows.Forms.RadioButton();
            this.lblNewZhDj = new System.Windows.Forms.Label();
            this.txtNewZhDj = new System.Windows.Forms.TextBox();
            this.lblOldZhDj = new System.Windows.Forms.Label();
            this.txtOldZhDj = new System.Windows.Forms.TextBox();
            this.lblTip = new System.Windows.Forms.Label();
            this.btnOk = new System.Windows.Forms.Button();
            this.btnCancle = new System.Windows.Forms.Button();
            this.gbxZhDj = new System.Windows.Forms.GroupBox();
            this.gbxAllowUpdate.SuspendLayout();
            this.gbxSetting.SuspendLayout();
            this.gbxZhDj.SuspendLayout();
            this.SuspendLayout();
            // 
            // gbxAllowUpdate
            // 
            this.gbxAllowUpdate.Controls.Add(this.chbcbsfkj);
            this.gbxAllowUpdate.Location = new System.Drawing.Point(24, 347);
            this.gbxAllowUpdate.Name = "gbxAllowUpdate";
            this.gbxAllowUpdate.Size = new System.Drawing.Size(493, 50);
            this.gbxAllowUpdate.TabIndex = 9;
            this.gbxAllowUpdate.TabStop = false;
            // 
            // chbcbsfkj
            // 
            this.chbcbsfkj.AutoSize = true;
            this.chbcbsfkj.Checked = true;
            this.chbcbsfkj.CheckState = System.Windows.Forms.CheckState.Checked;
            this.chbcbsfkj.Location = new System.Drawing.Point(122, 20);
            this.chbcbsfkj.Name = "chbcbsfkj";
            this.chbcbsfkj.Size = new System.Drawing.Size(192, 16);
            this.chbcbsfkj.TabIndex = 0;
            this.chbcbsfkj.Text = "本次修改的综合单价，下次允许修改";
            this.chbcbsfkj.UseVisualStyleBackColor = true;
            // 
            // gbxSetting
            // 
            this.gbxSetting.Controls.Add(this.chbJX);
            this.gbxSetting.Controls.Add(this.chbRG);
            this.gbxSetting.Controls.Add(this.chbZCSB);
            this.gbxSetting.Controls.Add(this.chbJD);
            this.gbxSetting.Controls.Add(this.chbJG);
            this.gbxSetting.Controls.Add(this.chbZG);
            this.gbxSetting.Location = new System.Drawing.Point(24, 232);
            this.gbxSetting.Name = "gbxSetting";
            this.gbxSetting.Size = new System.Drawing.Size(493, 100);
            this.gbxSetting.TabIndex = 5;
            this.gbxSetting.TabStop = false;
            this.gbxSetting.Text = "取费设置";
            // 
            // chbZJSave
            // 
            this.chbZJSave.AutoSize = true;
            this.chbZJSave.Checked = true;
            this.chbZJSave.CheckState = System.Windows.Forms.CheckState.Checked;
            this.chbZJSave.Location = new System.Drawing.Point(41, 48);
            this.chbZJSave.Name = "chbZJSave";
            this.chbZJSave.Size = new System.Drawing.Size(96, 16);
            this.chbZJSave.TabIndex = 0;
            this.chbZJSave.Text = "计算该项目ZG";
            this.chbZJSave.UseVisualStyleBackColor = true;
            this.chbZJSave.CheckedChanged += new System.EventHandler(this.chbZJSave_CheckedChanged);
            // 
            // chbJX
            // 
            this.chbJX.AutoSize = true;
            this.chbJX.Location = new System.Drawing.Point(300, 65);
            this.chbJX.Name = "chbJX";
            this.chbJX.Size = new System.Drawing.Size(60, 16);
            this.chbJX.TabIndex = 5;
            this.chbJX.Text = "计算JD";
            this.chbJX.UseVisualStyleBackColor = true;
            // 
            // chbRG
            // 
            this.chbRG.AutoSize = true;
            this.chbRG.Location = new System.Drawing.Point(167, 65);
            this.chbRG.Name = "chbRG";
            this.chbRG.Size = new System.Drawing.Size(60, 16);
            this.chbRG.TabIndex = 4;
            this.chbRG.Text = "计算ZC";
            this.chbRG.UseVisualStyleBackColor = true;
            // 
            // chbZCSB
            // 
            this.chbZCSB.AutoSize = true;
            this.chbZCSB.Location = new System.Drawing.Point(28, 65);
            this.chbZCSB.Name = "chbZCSB";
            this.chbZCSB.Size = new System.Drawing.Size(72, 16);
            this.chbZCSB.TabIndex = 3;
            this.chbZCSB.Text = "计算ZCSB";
            this.chbZCSB.UseVisualStyleBackColor = true;
            // 
            // chbJD
            // 
            this.chbJD.AutoSize = true;
            this.chbJD.Location = new System.Drawing.Point(300, 32);
            this.chbJD.Name = "chbJD";
            this.chbJD.Size = new System.Drawing.Size(72, 16);
            this.chbJD.TabIndex = 2;
            this.chbJD.Text = "计算JX费";
            this.chbJD.UseVisualStyleBackColor = true;
            // 
            // chbJG
            // 
            this.chbJG.AutoSize = true;
            this.chbJG.Location = new System.Drawing.Point(167, 32);
            this.chbJG.Name = "chbJG";
            this.chbJG.Size = new System.Drawing.Size(72, 16);
            this.chbJG.TabIndex = 1;
            this.chbJG.Text = "计算RG费";
            this.chbJG.UseVisualStyleBackColor = true;
            // 
            // chbZG
            // 
            this.chbZG.AutoSize = true;
            this.chbZG.Location = new System.Drawing.Point(28, 32);
            this.chbZG.Name = "chbZG";
            this.chbZG.Size = new System.Drawing.Size(72, 16);
            this.chbZG.TabIndex = 0;
            this.chbZG.Text = "计算ZJ费";
            this.chbZG.UseVisualStyleBackColor = true;
            // 
            // rbtnGLJ
            // 
            this.rbtnGLJ.AutoSize = true;
            this.rbtnGLJ.Checked = true;
            this.rbtnGLJ.Location = new System.Drawing.Point(312, 47);
            this.rbtnGLJ.Name = "rbtnGLJ";
            this.rbtnGLJ.Size = new System.Drawing.Size(119, 16);
            this.rbtnGLJ.TabIndex = 4;
            this.rbtnGLJ.TabStop = true;
            this.rbtnGLJ.Text = "按工料机文件重算";
            this.rbtnGLJ.UseVisualStyleBackColor = true;
            // 
            // rbtnGCL
            // 
            this.rbtnGCL.AutoSize = true;
            this.rbtnGCL.Location = new System.Drawing.Point(167, 47);
            this.rbtnGCL.Name = "rbtnGCL";
            this.rbtnGCL.Size = new System.Drawing.Size(119, 16);
            this.rbtnGCL.TabIndex = 3;
            this.rbtnGCL.TabStop = true;
            this.rbtnGCL.Text = "按费条表计取基价";
            this.rbtnGCL.UseVisualStyleBackColor = true;
            this.rbtnGCL.CheckedChanged += new System.EventHandler(this.rbtnGCL_CheckedChanged);
            // 
            // lblNewZhDj
            // 
            this.lblNewZhDj.AutoSize = true;
            this.lblNewZhDj.Location = new System.Drawing.Point(50, 71);
            this.lblNewZhDj.Name = "lblNewZhDj";
            this.lblNewZhDj.Size = new System.Drawing.Size(47, 12);
            this.lblNewZhDj.TabIndex = 1;
            this.lblNewZhDj.Text = "原因：";
            // 
            // txtNewZhDj
            // 
            this.txtNewZhDj.Location = new System.Drawing.Point(112, 68);
            this.txtNewZhDj.Name = "txtNewZhDj";
            this.txtNewZhDj.Size = new System.Drawing.Size(325, 21);
            this.txtNewZhDj.TabIndex = 3;
            this.txtNewZhDj.TextChanged += new System.EventHandler(this.txtNewZhDj_TextChanged);
            // 
            // lblOldZhDj
            // 
            this.lblOldZhDj.AutoSize = true;
            this.lblOldZhDj.Location = new System.Drawing.Point(35, 27);
            this.lblOldZhDj.Name = "lblOldZhDj";
            this.lblOldZhDj.Size = new System.Drawing.Size(71, 12);
            this.lblOldZhDj.TabIndex = 0;
            this.lblOldZhDj.Text = "修改前综合";
            // 
            // txtOldZhDj
            // 
            this.txtOldZhDj.Location = new System.Drawing.Point(112, 24);
            this.txtOldZhDj.Name = "txtOldZhDj";
            this.txtOldZhDj.ReadOnly = true;
            this.txtOldZhDj.Size = new System.Drawing.Size(325, 21);
            this.txtOldZhDj.TabIndex = 2;
            // 
            // lblTip
            // 
            this.lblTip.AutoSize = true;
            this.lblTip.Location = new System.Drawing.Point(22, 409);
            this.lblTip.Name = "lblTip";
            this.lblTip.Size = new System.Drawing.Size(257, 12);
            this.lblTip.TabIndex = 6;
            this.lblTip.Text = "反映实际情况的下限（不勾选则异型管工需估工的做）";
            // 
            // btnOk
            // 
            this.btnOk.Location = new System.Drawing.Point(362, 409);
            this.btnOk.Name = "btnOk";
            this.btnOk.Size = new System.Drawing.Size(75, 23);
            this.btnOk.TabIndex = 7;
            this.btnOk.Text = "确定";
            this.btnOk.UseVisualStyleBackColor = true;
            this.btnOk.Click += new System.EventHandler(this.btnOk_Click);
            // 
            // btnCancle
            // 
            this.btnCancle.Location = new System.Drawing.Point(455, 409);
            this.btnCancle.Name = "btnCancle";
            this.btnCancle.Size = new System.Drawing.Size(75, 23);
            this.btnCancle.TabIndex = 8;
            this.btnCancle.Text = "取消";
            this.btnCancle.UseVisualStyleBackColor = true;
            this.btnCancle.Click += new System.EventHandler(this.btnCancle_Click);
            // 
            // gbxZhDj
            // 
            this.gbxZhDj.Controls.Add(this.rbtnGLJ);
            this.gbxZhDj.Controls.Add(this.rbtnGCL);
            this.gbxZhDj.Controls.Add(this.chbZJSave);
            this.gbxZhDj.Location = new System.Drawing.Point(24, 110);
            this.gbxZhDj.Name = "gbxZhDj";
            this.gbxZhDj.Size = new System.Drawing.Size(493, 91);
            this.gbxZhDj.TabIndex = 4;
            this.gbxZhDj.TabStop = false;
            // 
            // 强制修改综合单价
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(542, 444);
            this.Controls.Add(this.gbxAllowUpdate);
            this.Controls.Add(this.btnCancle);
            this.Controls.Add(this.btnOk);
            this.Controls.Add(this.lblTip);
            this.Controls.Add(this.gbxSetting);
            this.Controls.Add(this.gbxZhDj);
            this.Controls.Add(this.txtNewZhDj);
            this.Controls.Add(this.txtOldZhDj);
            this.Controls.Add(this.lblNewZhDj);
            this.Controls.Add(this.lblOldZhDj);
            this.Name = "强制修改综合单价";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "强制修改综合单价";
            this.gbxAllowUpdate.ResumeLayout(false);
            this.gbxAllowUpdate.PerformLayout();
            this.gbxSetting.ResumeLayout(false);
            this.gbxSetting.PerformLayout();
            this.gbxZhDj.ResumeLayout(false);
            this.gbxZhDj.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion
        /// <summary>
        /// 允许修改设置分组
        /// </summary>
        private System.Windows.Forms.GroupBox gbxAllowUpdate;
        /// <summary>
        /// 本次修改的综合单价下次允许修改
        /// </summary>
        private System.Windows.Forms.CheckBox chbcbsfkj;
        /// <summary>
        /// 取费设置分组
        /// </summary>
        private System.Windows.Forms.GroupBox gbxSetting;
        /// <summary>
        /// 分摊到子目(SaveZj)
        /// </summary>
        private System.Windows.Forms.CheckBox chbZJSave;
        /// <summary>
        /// JX 不调整
        /// </summary>
        private System.Windows.Forms.CheckBox chbJX;
        /// <summary>
        /// RG 不调整
        /// </summary>
        private System.Windows.Forms.CheckBox chbRG;
        /// <summary>
        /// ZCSB 不调整
        /// </summary>
        private System.Windows.Forms.CheckBox chbZCSB;
        /// <summary>
        /// JD 不调整
        /// </summary>
        private System.Windows.Forms.CheckBox chbJD;
        /// <summary>
        /// JG 不调整
        /// </summary>
        private System.Windows.Forms.CheckBox chbJG;
        /// <summary>
        /// ZG 不调整
        /// </summary>
        private System.Windows.Forms.CheckBox chbZG;
        /// <summary>
        /// 按工料机分摊
        /// </summary>
        private System.Windows.Forms.RadioButton rbtnGLJ;
        /// <summary>
        /// 按子目工程量分摊
        /// </summary>
        private System.Windows.Forms.RadioButton rbtnGCL;
        /// <summary>
        /// 新综合单价标签
        /// </summary>
        private System.Windows.Forms.Label lblNewZhDj;
        /// <summary>
        /// 新综合单价文本框
        /// </summary>
        private System.Windows.Forms.TextBox txtNewZhDj;
        /// <summary>
        /// 修改前综合单价标签
        /// </summary>
        private System.Windows.Forms.Label lblOldZhDj;
        /// <summary>
        /// 修改前综合单价文本框
        /// </summary>
        private System.Windows.Forms.TextBox txtOldZhDj;
        /// <summary>
        /// 提示标签
        /// </summary>
        private System.Windows.Forms.Label lblTip;
        /// <summary>
        /// 确定按钮
        /// </summary>
        private System.Windows.Forms.Button btnOk;
        /// <summary>
        /// 取消按钮
        /// </summary>
        private System.Windows.Forms.Button btnCancle;
        /// <summary>
        /// 分摊方式分组
        /// </summary>
        private System.Windows.Forms.GroupBox gbxZhDj;
        /// <summary>
        /// 窗体设计器所需的设计器变量。
        /// </summary>
        private System.ComponentModel.IContainer components = null;
    }
}
