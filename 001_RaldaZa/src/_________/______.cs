/*
 * Shows a modal dialog that loads display-rule settings from the application config into two radio
 * groups and two combo boxes. On confirm, it exposes the chosen values through properties for the
 * caller to read. Call Init after construction to load the saved values; otherwise the designer
 * defaults, with rb4 and rb1 checked, remain. Confirming runs GetCheckState to copy the radio
 * state into Xhxz and IsUseQj, then copies the combo texts into FhLeft and FhRight. Only the
 * custom sequence text is written back to config, through XhUserDefind, when the custom dialog is
 * accepted.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;

using RaldaZa.QD2013;
using RaldaZa.QD2013.QDCommon;
using RaldaZa.QD2013.Model;

namespace 工作特征和工作内容
{
    public class 显示规则窗体 : Form
    {
        public 显示规则窗体()
        {
            InitializeComponent();
        }


        /// <summary>
        /// rb3, rb4 and rb5 all compare against the value stored under the key "rb3", so at most
        /// one of them matches; if none of their texts matches, all three end up unchecked.
        /// </summary>
        public void Init()
        {
            rb1.Checked = ((ConfigRw)AppSetting.ConfigRw).ValueAs<bool>("不显示工程量规则");

            rb3.Checked = ((ConfigRw)AppSetting.ConfigRw).ValueAs<string>(nameof(rb3)) == rb3.Text;
            rb4.Checked = ((ConfigRw)AppSetting.ConfigRw).ValueAs<string>(nameof(rb3)) == rb4.Text;


            cb2.Text = ((ConfigRw)AppSetting.ConfigRw).ValueAs<string>("XhPrefix");

            rb5.Checked = ((ConfigRw)AppSetting.ConfigRw).ValueAs<string>(nameof(rb3)) == rb5.Text;



            cb3.Text = ((ConfigRw)AppSetting.ConfigRw).ValueAs<string>("XhSuffix");



            // Set after rb1 so the two radio buttons in groupBox3 always end up opposite, whatever
            // the stored bool holds.
            rb2.Checked = !((ConfigRw)AppSetting.ConfigRw).ValueAs<bool>("不显示工程量规则");


        }
        
        /// <summary>
        /// 文档工作区
        /// </summary>
        public IDocumentWorkspace Workspace { get; set; }

        /// <summary>
        /// 获取列表选择的项目用于插入
        /// </summary>
        /// <returns></returns>
        public List<XmItem> GetSelectItems()
        {
            // Returns null when there is no selector or when it yields null; otherwise returns a
            // new list copied from the selector's items.
            if (xmSelector != null)
            {
                var list = xmSelector.GetSelectXmItems(false);
                if (list != null)
                    return list.ToList();
            }
            return null;
        }

        private void button1_Click(object sender, EventArgs e)
        {
            // GetCheckState runs first so Xhxz and IsUseQj are current when the caller reads them
            // after ShowDialog returns OK; setting DialogResult closes the modal form once this
            // handler returns.
            this.GetCheckState();

            this.DialogResult = DialogResult.OK;

            // The mapping crosses over: FhLeft takes cb3, which was loaded from XhSuffix, and
            // FhRight takes cb2, which was loaded from XhPrefix.
            FhLeft = cb3.Text;
            FhRight = cb2.Text;
        }

        public string FhLeft
        {
            get { return fhLeft; }
            set { fhLeft = value; }
        }
        public string FhRight
        {
            get { return fhRight; }
            set { fhRight = value; }
        }
        /// <summary>
        /// 封装获取界面控件状态值的过程
        /// 可以得到 是否使用清单和序号等相关结果
        /// </summary>
        public void GetCheckState()
        {
            // Xhxz becomes the Text of the checked sequence radio button, for example 概算 when rb4
            // is checked; if none is checked, it keeps its previous value.
            if (rb3.Checked)
            {
                Xhxz = rb3.Text;
            }
            else if (rb4.Checked)
            {
                Xhxz = rb4.Text;
            }
            else if (rb5.Checked)
            {
                Xhxz = rb5.Text;
            }

            // IsUseQj is true for rb1 and false for rb2; rb1 is loaded as checked when the
            // "不显示工程量规则" setting is true.
            if (rb1.Checked)
            {
                IsUseQj = true;
            }
            else if (rb2.Checked)
            {
                IsUseQj = false;
            }
        }

        public bool IsUseQj
        {
            get { return isUseQj; }
            set { isUseQj = value; }
        }
        /// <summary>
        /// 序号序列的选项
        /// </summary>
        public string Xhxz
        {
            get { return xhxz; }
            set { xhxz = value; }
        }

        private void button2_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        public string XhByUser;
        /// <summary>
        /// Each get rereads the config key "XhByUser" and caches it in the public field; each set
        /// updates the field and persists it as a user setting.
        /// </summary>
        public string XhUserDefind {
            get {
                XhByUser = ((ConfigRw)AppSetting.ConfigRw).ValueAs<string>(nameof(XhByUser));
                return XhByUser;
            }
            set {
                this.XhByUser = value;
                ((ConfigRw)AppSetting.ConfigRw).SetValue($"{nameof(XhByUser)}", XhByUser, CfgType.User);
            }
        }



        private void rb5_Click(object sender, EventArgs e)
        {
            // Opens the custom sequence dialog only while rb5 is checked, seeded with the stored
            // value; the new value is saved only on OK, and cancelling leaves rb5 checked with the
            // old value.
            if (!rb5.Checked) return;

            var dh = new 显示规则序号自定义();
            using (dh)
            {
                dh.Init(XhUserDefind);
                if (dh.ShowDialog() != DialogResult.OK) return;
                XhUserDefind = dh.XhUserDefind;
            }
        }


        /// <summary>
        /// 清理所有正在使用的资源。
        /// </summary>
        /// <param name="disposing">释放资源为 true；否则为 false。</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows 窗体设计器生成的代码

        /// <summary>
        /// 设计器支持所需的方法 - 不要
        /// 使用代码编辑器修改此方法的内容。
        /// </summary>
        private void InitializeComponent()
        {
            GROUPBOX1cu = new System.Windows.Forms.GroupBox();
            rb5 = new System.Windows.Forms.RadioButton();
            rb4 = new System.Windows.Forms.RadioButton();
            rb3 = new System.Windows.Forms.RadioButton();
            groupBox3 = new System.Windows.Forms.GroupBox();
            rb2 = new System.Windows.Forms.RadioButton();
            rb1 = new System.Windows.Forms.RadioButton();
            groupBox2 = new System.Windows.Forms.GroupBox();
            cb2 = new System.Windows.Forms.ComboBox();
            cb3 = new System.Windows.Forms.ComboBox();
            button1 = new System.Windows.Forms.Button();
            button2 = new System.Windows.Forms.Button();
            GROUPBOX1cu.SuspendLayout();
            groupBox3.SuspendLayout();
            groupBox2.SuspendLayout();
            SuspendLayout();
            // 
            // GROUPBOX1cu
            // 
            GROUPBOX1cu.Controls.Add(rb5);
            GROUPBOX1cu.Controls.Add(rb4);
            GROUPBOX1cu.Controls.Add(rb3);
            GROUPBOX1cu.Location = new System.Drawing.Point(3, 3);
            GROUPBOX1cu.Name = "GROUPBOX1cu";
            GROUPBOX1cu.Size = new System.Drawing.Size(279, 44);
            GROUPBOX1cu.TabIndex = 0;
            GROUPBOX1cu.TabStop = false;
            GROUPBOX1cu.Text = "其他规则";
            // 
            // rb5
            // 
            rb5.AutoSize = true;
            rb5.Location = new System.Drawing.Point(184, 20);
            rb5.Name = "rb5";
            rb5.Size = new System.Drawing.Size(59, 16);
            rb5.TabIndex = 2;
            rb5.TabStop = true;
            rb5.Text = "自定义";
            rb5.UseVisualStyleBackColor = true;
            rb5.Click += new System.EventHandler(rb5_Click);
            // 
            // rb4
            // 
            rb4.AutoSize = true;
            rb4.Checked = true;
            rb4.Location = new System.Drawing.Point(93, 20);
            rb4.Name = "rb4";
            rb4.Size = new System.Drawing.Size(47, 16);
            rb4.TabIndex = 1;
            rb4.TabStop = true;
            rb4.Text = "概算";
            rb4.UseVisualStyleBackColor = true;
            // 
            // rb3
            // 
            rb3.AutoSize = true;
            rb3.Location = new System.Drawing.Point(9, 20);
            rb3.Name = "rb3";
            rb3.Size = new System.Drawing.Size(35, 16);
            rb3.TabIndex = 0;
            rb3.TabStop = true;
            rb3.Text = "清单";
            rb3.UseVisualStyleBackColor = true;
            // 
            // groupBox3
            // 
            groupBox3.Controls.Add(rb2);
            groupBox3.Controls.Add(rb1);
            groupBox3.Location = new System.Drawing.Point(3, 53);
            groupBox3.Name = "groupBox3";
            groupBox3.Size = new System.Drawing.Size(279, 44);
            groupBox3.TabIndex = 1;
            groupBox3.TabStop = false;
            groupBox3.Text = "内容序号规则";
            // 
            // rb2
            // 
            rb2.AutoSize = true;
            rb2.Location = new System.Drawing.Point(93, 20);
            rb2.Name = "rb2";
            rb2.Size = new System.Drawing.Size(47, 16);
            rb2.TabIndex = 1;
            rb2.TabStop = true;
            rb2.Text = "无序";
            rb2.UseVisualStyleBackColor = true;
            // 
            // rb1
            // 
            rb1.AutoSize = true;
            rb1.Checked = true;
            rb1.Location = new System.Drawing.Point(9, 20);
            rb1.Name = "rb1";
            rb1.Size = new System.Drawing.Size(47, 16);
            rb1.TabIndex = 0;
            rb1.TabStop = true;
            rb1.Text = "灰色规则";
            rb1.UseVisualStyleBackColor = true;
            // 
            // groupBox2
            // 
            groupBox2.Controls.Add(cb2);
            groupBox2.Controls.Add(cb3);
            groupBox2.Location = new System.Drawing.Point(12, 144);
            groupBox2.Name = "groupBox2";
            groupBox2.Size = new System.Drawing.Size(279, 44);
            groupBox2.TabIndex = 3;
            groupBox2.TabStop = false;
            groupBox2.Text = "项名隔符(仅在清单编码规则不使用时启用)";
            groupBox2.Visible = false;
            // 
            // cb2
            // 
            cb2.FormattingEnabled = true;
            cb2.Items.AddRange(new object[] { "", "-", "_", "_-_", "-_-" });
            cb2.Location = new System.Drawing.Point(152, 18);
            cb2.Name = "cb2";
            cb2.Size = new System.Drawing.Size(91, 20);
            cb2.TabIndex = 1;
            // 
            // cb3
            // 
            cb3.FormattingEnabled = true;
            cb3.Items.AddRange(new object[] { "", "A", "a", "Aa", "aA" });
            cb3.Location = new System.Drawing.Point(9, 18);
            cb3.Name = "cb3";
            cb3.Size = new System.Drawing.Size(100, 20);
            cb3.TabIndex = 0;
            // 
            // button1
            // 
            button1.Location = new System.Drawing.Point(57, 115);
            button1.Name = "button1";
            button1.Size = new System.Drawing.Size(75, 23);
            button1.TabIndex = 0;
            button1.Text = "确认";
            button1.UseVisualStyleBackColor = true;
            button1.Click += new System.EventHandler(button1_Click);
            // 
            // button2
            // 
            button2.Location = new System.Drawing.Point(153, 115);
            button2.Name = "button2";
            button2.Size = new System.Drawing.Size(75, 23);
            button2.TabIndex = 1;
            button2.Text = "取消";
            button2.UseVisualStyleBackColor = true;
            button2.Click += new System.EventHandler(button2_Click);
            // 
            // 显示规则窗体
            // 
            AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            ClientSize = new System.Drawing.Size(293, 143);
            Controls.Add(button2);
            Controls.Add(button1);
            Controls.Add(groupBox2);
            Controls.Add(groupBox3);
            Controls.Add(GROUPBOX1cu);
            MaximizeBox = false;
            MinimizeBox = false;
            Name = "显示规则窗体";
            StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            Text = "工作特征和工作内容显示规则";
            GROUPBOX1cu.ResumeLayout(false);
            GROUPBOX1cu.PerformLayout();
            groupBox3.ResumeLayout(false);
            groupBox3.PerformLayout();
            groupBox2.ResumeLayout(false);
            ResumeLayout(false);
        }

        #endregion

        /// <summary>
        /// Read by GetSelectItems, which returns null while this field is null.
        /// </summary>
        private RaldaZa.QD2013.XmSelector xmSelector;
        private string fhLeft;
        private string fhRight;
        private bool isUseQj;
        private string xhxz;
        private System.ComponentModel.IContainer components;
        private System.Windows.Forms.GroupBox GROUPBOX1cu;
        private System.Windows.Forms.RadioButton rb5;
        private System.Windows.Forms.RadioButton rb4;
        private System.Windows.Forms.RadioButton rb3;
        private System.Windows.Forms.GroupBox groupBox3;
        private System.Windows.Forms.RadioButton rb2;
        private System.Windows.Forms.RadioButton rb1;
        private System.Windows.Forms.GroupBox groupBox2;
        private System.Windows.Forms.ComboBox cb2;
        private System.Windows.Forms.ComboBox cb3;
        private System.Windows.Forms.Button button1;
        private System.Windows.Forms.Button button2;
    }
}
