/*
 * Lets the user edit two text values and save them through XxjMaterialDataDb. The constructor
 * pre-fills both text boxes, and the caller sets PreXxjNameExtention, Area and PreXxjName before
 * the OK button is clicked. The click handler builds a file path from those three properties,
 * opens the data object on it and passes it the current box contents.
 */
using RaldaZa.QD2013.Data;
using RaldaZa.QD2013.QDCommon;
using 信息价维护.OtherClass;
using System;
using System.Drawing;
using System.Windows.Forms;
using System.IO;

namespace 信息价维护.OtherFrm
{
    public partial class UpdateMulu : Form
    {
        private ExcelHelper _ExcelHelper = new ExcelHelper();
        private readonly string _tconnstr = "CONNECTION_STRING_PLACEHOLDER";
        private string _preName;
        private XxjMaterialDataDb _pubdb;
        private string _preArea;
        private string _preFileName;
        private global::System.ComponentModel.IContainer components;
        private Button btnSure;
        private TextBox txtMs;
        private TextBox txtBz;
        private Label label1;
        private Label label6;

        /// <summary>
        /// The first argument fills the box labelled 名称 and the second fills the box labelled 备注.
        /// </summary>
        public UpdateMulu(string lbmc, string lbbm)
        {

            InitializeComponent();
            txtMs.Text = lbmc;
            txtBz.Text = lbbm;
        }

        public string PreXxjNameExtention
        {
            get
            {
                return _preName;
            }
            set
            {
                _preName = value;
            }
        }

        public string Area
        {
            get
            {
                return _preArea;
            }
            set
            {
                _preArea = value;
            }
        }

        public string PreXxjName
        {
            get
            {
                return _preFileName;
            }
            set
            {
                _preFileName = value;
            }
        }

        private void BtnOk_Click(object sender, EventArgs e)
        {
            string dbPath = string.Empty;
            // Because of ToLower, ".XLSX" also matches. This line needs PreXxjNameExtention to be
            // set before the click.
            if (PreXxjNameExtention.ToLower() == ".xlsx")
            {
                // For example, Area "A", PreXxjName " x " and extension ".xlsx" give "<price
                // path>\A\x.xlsx": the trimmed file name in the area's folder.
                dbPath = string.Format("{0}\\{1}{2}", Path.Combine(QdPath.GetSystemInfoPricePath(), Area), PreXxjName.Trim(), PreXxjNameExtention);
            }

            _pubdb = new XxjMaterialDataDb(dbPath, _tconnstr);

            _pubdb.UpdateXXJCLLB(txtMs.Text, txtBz.Text);
            // Setting DialogResult closes a modally shown form and gives OK back to the ShowDialog
            // caller.
            DialogResult = DialogResult.OK;
        }

        protected override void Dispose(bool disposing)
        {
            // components is disposed only when Dispose is called explicitly, not from the
            // finalizer path.
            if (disposing && (this.components != null))
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {

            btnSure = new Button();
            txtBz = new TextBox();
            txtMs = new TextBox();
            label6 = new Label();
            label1 = new Label();
            base.SuspendLayout();

            btnSure.Click += new EventHandler(this.BtnOk_Click);
            // 
            // txtMs
            // 
            txtMs.Location = new Point(33, 45);
            txtMs.Name = "txtName";
            txtMs.Size = new Size(344, 21);
            txtMs.TabIndex = 7;
            // 
            // txtBz
            // 
            txtBz.Location = new Point(33, 111);
            txtBz.Name = "txtBgrq";
            txtBz.Size = new Size(344, 21);
            txtBz.TabIndex = 8;
            // 
            // label1
            // 
            label1.AutoSize = true;
            label1.Location = new Point(31, 21);
            label1.Name = "label1";
            label1.Size = new Size(41, 12);
            label1.TabIndex = 5;
            label1.Text = "名称";
            // 
            // label6
            // 
            label6.AutoSize = true;
            label6.Location = new Point(31, 86);
            label6.Name = "label6";
            label6.Size = new Size(35, 12);
            label6.TabIndex = 6;
            label6.Text = "备注";
            // 
            // btnSure
            // 
            btnSure.Location = new Point(157, 156);
            btnSure.Name = "btnOk";
            btnSure.Size = new Size(75, 23);
            btnSure.TabIndex = 9;
            btnSure.Text = "确定";
            btnSure.UseVisualStyleBackColor = true;

            // 
            // UpdateMulu
            // 
            base.AutoScaleDimensions = new SizeF(6f, 12f);
            base.AutoScaleMode = AutoScaleMode.Font;
            base.ClientSize = new Size(409, 200);
            base.Controls.Add(btnSure);
            base.Controls.Add(txtBz);
            base.Controls.Add(txtMs);
            base.Controls.Add(label6);
            base.Controls.Add(label1);
            base.Name = "UpdateMulu";
            base.StartPosition = FormStartPosition.CenterParent;
            this.Text = "修改目录";
            base.ResumeLayout(false);
            base.PerformLayout();
        }
    }
}
