/*
 * Runs a small dialog that asks a yes/no question and, on yes, an integer typed into a text box.
 * Both radio buttons feed one CheckedChanged handler that records the choice in Type. The OK
 * button parses the text box into Ws only when Type is 1, then closes with OK. Cancel closes with
 * Cancel and leaves Ws and Type as they were. The caller reads the results from the Ws and Type
 * properties.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;
using RaldaZa.QD2013.Model.工具类.ClHz;

namespace RaldaZa.QD2013.材料汇总.主要材料价格表.Forms
{
    public class SetCbrZyclForm : Form
    {
        private readonly ClHzHelper _clHzHelper = new ClHzHelper();

        private IDocumentWorkspace pbWorkbook;
        /// <summary>
        /// Backing field for Ws: 0 on a new form and written only by a successful OK with Type 1,
        /// so any other exit keeps the earlier value.
        /// </summary>
        private int _ws;
        private double _per;
        /// <summary>
        /// Backing field for Type: 0 until a radio button changes, then 1 for "是的", 2 for "否，请返回"
        /// and 3 for any other caption.
        /// </summary>
        private int _type;

        public int Ws
        {
            get => _ws;
            set => _ws = value;
        }

        public double Per
        {
            get => _per;
            set => _per = value;
        }

        public int Type
        {
            get => _type;
            set => _type = value;
        }

        public SetCbrZyclForm()
        {
            InitializeComponent();
        }


        private IContainer components = null;
        private GroupBox groupBox1;
        private RadioButton RabtnZjQc;
        private RadioButton RabtnXrDel;
        private Label labPb;
        private Label label1;
        private TextBox TxtWs;
        private Label label2;
        private Button btnPbjg;
        private Button btnCancel;

        private void RabtnZjQc_CheckedChanged(object sender, EventArgs e)
        {
            // Both radio buttons share this handler. It fires for the button being cleared as well
            // as the one being set, so Type follows whichever event comes last.
            if (sender is RadioButton button)
            {
                // The match is on the exact caption text. Renaming a button caption moves it to
                // Type 3.
                if (button.Text == "是的")
                {
                    Type = 1;
                }
                else if (button.Text == "否，请返回")
                {
                    Type = 2;
                }
                else
                {
                    Type = 3;
                }
            }
        }

        private void btnPbjg_Click(object sender, EventArgs e)
        {
            // Type stays 0 until a radio button changes, so OK with no choice leaves Ws untouched.
            if (Type == 1)
            {
                // Only the "是的" choice (Type 1) reads the box. Empty or non-numeric text, or a
                // value beyond the int range, leaves DialogResult unset and the dialog stays open.
                if (!int.TryParse(TxtWs.Text, out int ws))
                {
                    TxtWs.Focus();
                    return;
                }
                Ws = ws;
            }
            // Type 2 or 0 reach this line without reading the box. Setting DialogResult closes a
            // dialog shown with ShowDialog.
            DialogResult = DialogResult.OK;


        }

        private void btnCancel_Click(object sender, EventArgs e)
        {
            DialogResult = DialogResult.Cancel;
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
        /// Both radio buttons are wired to RabtnZjQc_CheckedChanged here. Their captions are the
        /// exact strings that handler compares, so caption edits must stay in step with it.
        /// </summary>
        private void InitializeComponent()
        {
            this.labPb = new System.Windows.Forms.Label();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.RabtnXrDel = new System.Windows.Forms.RadioButton();
            this.RabtnZjQc = new System.Windows.Forms.RadioButton();
            this.label1 = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.TxtWs = new System.Windows.Forms.TextBox();
            this.btnPbjg = new System.Windows.Forms.Button();
            this.btnCancel = new System.Windows.Forms.Button();
            this.groupBox1.SuspendLayout();
            this.SuspendLayout();
            // 
            // labPb
            // 
            this.labPb.AutoSize = true;
            this.labPb.Location = new System.Drawing.Point(360, 39);
            this.labPb.Name = "labPb";
            this.labPb.Size = new System.Drawing.Size(53, 12);
            this.labPb.TabIndex = 4;
            this.labPb.Text = "评标基数";
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.btnCancel);
            this.groupBox1.Controls.Add(this.btnPbjg);
            this.groupBox1.Controls.Add(this.label2);
            this.groupBox1.Controls.Add(this.TxtWs);
            this.groupBox1.Controls.Add(this.labPb);
            this.groupBox1.Controls.Add(this.label1);
            this.groupBox1.Controls.Add(this.RabtnXrDel);
            this.groupBox1.Controls.Add(this.RabtnZjQc);
            this.groupBox1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.groupBox1.Location = new System.Drawing.Point(0, 0);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(533, 163);
            this.groupBox1.TabIndex = 0;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "选择修改条件";
            // 
            // RabtnXrDel
            // 
            this.RabtnXrDel.AutoSize = true;
            this.RabtnXrDel.Location = new System.Drawing.Point(45, 75);
            this.RabtnXrDel.Name = "RabtnXrDel";
            this.RabtnXrDel.Size = new System.Drawing.Size(71, 16);
            this.RabtnXrDel.TabIndex = 2;
            this.RabtnXrDel.TabStop = true;
            this.RabtnXrDel.Text = "否，请返回";
            this.RabtnXrDel.UseVisualStyleBackColor = true;
            this.RabtnXrDel.CheckedChanged += new System.EventHandler(this.RabtnZjQc_CheckedChanged);
            // 
            // RabtnZjQc
            // 
            this.RabtnZjQc.AutoSize = true;
            this.RabtnZjQc.Location = new System.Drawing.Point(45, 34);
            this.RabtnZjQc.Name = "RabtnZjQc";
            this.RabtnZjQc.Size = new System.Drawing.Size(71, 16);
            this.RabtnZjQc.TabIndex = 0;
            this.RabtnZjQc.TabStop = true;
            this.RabtnZjQc.Text = "是的";
            this.RabtnZjQc.UseVisualStyleBackColor = true;
            this.RabtnZjQc.CheckedChanged += new System.EventHandler(this.RabtnZjQc_CheckedChanged);
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(122, 36);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(77, 12);
            this.label1.TabIndex = 3;
            this.label1.Text = "请选择下限";
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(122, 79);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(77, 12);
            this.label2.TabIndex = 9;
            this.label2.Text = "请设置门槛值";
            // 
            // TxtWs
            // 
            this.TxtWs.Location = new System.Drawing.Point(205, 30);
            this.TxtWs.Name = "TxtWs";
            this.TxtWs.Size = new System.Drawing.Size(140, 21);
            this.TxtWs.TabIndex = 5;
            // 
            // btnPbjg
            // 
            this.btnPbjg.Location = new System.Drawing.Point(338, 134);
            this.btnPbjg.Name = "btnPbjg";
            this.btnPbjg.Size = new System.Drawing.Size(75, 23);
            this.btnPbjg.TabIndex = 10;
            this.btnPbjg.Text = "确定(&Y)";
            this.btnPbjg.UseVisualStyleBackColor = true;
            this.btnPbjg.Click += new System.EventHandler(this.btnPbjg_Click);
            // 
            // btnCancel
            // 
            this.btnCancel.Location = new System.Drawing.Point(428, 134);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(75, 23);
            this.btnCancel.TabIndex = 11;
            this.btnCancel.Text = "取消(&N)";
            this.btnCancel.UseVisualStyleBackColor = true;
            this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
            // 
            // SetCbrZyclForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(533, 163);
            this.Controls.Add(this.groupBox1);
            this.Name = "SetCbrZyclForm";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "设置缺项材料损耗";
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            this.ResumeLayout(false);

        }
    }
}
