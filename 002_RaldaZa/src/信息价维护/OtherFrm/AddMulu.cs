/*
 * Dialog that adds a material category row under a catalogue node in an area's information-price
 * database. The caller sets Area, PreXxjName and PreXxjNameExtention, and the constructor sets ID,
 * ParentID and Jibie, before the user clicks the confirm button. Button1_Click opens the database
 * file, reads the sort ID of the target node, then inserts the two typed names with that sort ID.
 * DialogResult becomes OK only when the insert reports affected rows.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using RaldaZa.Framework.Common;
using RaldaZa.QD2013.Data;
using System.Data;
using RaldaZa.QD2013.QDCommon;
using System.IO;
using 信息价维护.OtherClass;

namespace 信息价维护.OtherFrm
{
    /// <summary>
    /// 为目录设置材料类别名称
    /// </summary>
    public partial class AddMulu : Form
    {
        ExcelHelper excelHelper = new ExcelHelper();

        /// <summary>
        /// Password passed to XxjMaterialDataDb along with the file path each time the button is
        /// clicked.
        /// </summary>
        private readonly string dbPassword = "DB_PASSWORD_PLACEHOLDER";

        /// <summary>
        /// Replaced by a new instance on every click rather than reused.
        /// </summary>
        XxjMaterialDataDb xxjMaterialDataDb;

        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.TextBox textBox2;
        private System.Windows.Forms.TextBox textBox1;
        private System.Windows.Forms.Button button1;

        //名称扩展
        string _preXxjNameExtention;

        /// <summary>
        /// Must be set before the button is clicked, because Button1_Click calls ToLower on it and
        /// a null value throws.
        /// </summary>
        public string PreXxjNameExtention
        {
            get { return _preXxjNameExtention; }
            set { _preXxjNameExtention = value; }
        }

        /// <summary>
        /// 地区
        /// </summary>
        string m_Area;
        /// <summary>
        /// 地区
        /// </summary>
        public string Area
        {
            get { return m_Area; }
            set { m_Area = value; }
        }

        /// <summary>
        /// 名称前缀
        /// </summary>
        string _preXxjName;
        /// <summary>
        /// 名称前缀
        /// </summary>
        public string PreXxjName
        {
            get { return _preXxjName; }
            set { _preXxjName = value; }
        }

        /// <summary>
        /// ID
        /// </summary>
        int _id;
        /// <summary>
        /// ID
        /// </summary>
        public int ID
        {
            get { return _id; }
            set { _id = value; }
        }

        /// <summary>
        /// 父节点的ID
        /// </summary>
        int _parentID;
        /// <summary>
        /// 父节点的ID
        /// </summary>
        public int ParentID
        {
            get { return _parentID; }
            set { _parentID = value; }
        }

        /// <summary>
        /// 级别
        /// </summary>
        string _jibie;
        /// <summary>
        /// 级别
        /// </summary>
        public string Jibie
        {
            get { return _jibie; }
            set { _jibie = value; }
        }

        /// <summary>
        /// InitializeComponent runs first so the controls exist before the dialog is shown.
        /// </summary>
        public AddMulu(int id, int parentID, string jibie)
        {
            InitializeComponent();
            this.ID = id;
            this.ParentID = parentID;
            this.Jibie = jibie;
        }

        /// <summary>
        /// 确定按钮的事件
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void Button1_Click(object sender, EventArgs e)
        {
            // Both boxes are required; with either one empty the dialog stays open and nothing is
            // written.
            if (string.IsNullOrEmpty(textBox2.Text) || string.IsNullOrEmpty(textBox1.Text))
            {
                SysUtils.CxMsgOk("请输入2-4级目录名称！", "提示", MessageBoxIcon.Question);
                return;
            }

            string dbPath = string.Empty;
            // The path is built only when the extension is "4". For any other extension it stays
            // empty and is still passed to the database constructor.
            if (PreXxjNameExtention.ToLower() == "4")
            {
                // For example, Area "A", PreXxjName " B " and extension "4" give "<info-price
                // path>\A\B4".
                dbPath = string.Format("{0}\\{1}{2}", Path.Combine(QdPath.GetSystemInfoPricePath(), Area), PreXxjName.Trim(), PreXxjNameExtention);
            }

            this.xxjMaterialDataDb = new XxjMaterialDataDb(dbPath, dbPassword);
            if (xxjMaterialDataDb == null) return;

            DataTable dtOld = null;
            int id = 0;

            // For "5k" the sort ID is read for the parent node, and for every other level it is
            // read for the node itself.
            switch (Jibie)
            {
                case "5k":
                    dtOld = this.xxjMaterialDataDb.selectSortID(this.ParentID);
                    break;
                default:
                    dtOld = this.xxjMaterialDataDb.selectSortID(this.ID);
                    break;
            }

            // Each row overwrites id, so id ends with the first column of the last row. With no
            // rows it stays 0.
            var vSortIDx = dtOld.Rows.GetEnumerator();
            try
            {
                while (vSortIDx.MoveNext())
                {
                    var row = (System.Data.DataRow)vSortIDx.Current;

                    if (string.IsNullOrEmpty(row[0].ToString()) == false)
                    {
                        id = Convert.ToInt32(row[0]);
                    }
                    else
                    {
                        // An empty sort ID value becomes 1.
                        id = 1;
                    }
                }
            }
            finally
            {
                IDisposable disposable = vSortIDx as IDisposable;
                if (disposable != null) disposable.Dispose();
            }

            // Only "5k" with a non-zero parent, or "4", inserts a row. Any other level falls
            // through and writes nothing.
            if (ParentID != 0 && Jibie == "5k")
            {
                if (this.xxjMaterialDataDb.InsertXXJCLLB(this.textBox2.Text, this.textBox1.Text, this.ParentID, id) > 0) this.DialogResult = System.Windows.Forms.DialogResult.OK;
            }
            else if (Jibie == "4")
            {
                // For level "4" the new row is attached to this node's own ID instead of its
                // parent.
                if (this.xxjMaterialDataDb.InsertXXJCLLB(this.textBox2.Text, this.textBox1.Text, this.ID, id) > 0) this.DialogResult = System.Windows.Forms.DialogResult.OK;
            }
        }

        /// <summary>
        /// Disposes the designer container, which InitializeComponent never assigns here.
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
        /// textBox2 sits under the prefix label and textBox1 under the name label. These are the
        /// first and second arguments to InsertXXJCLLB.
        /// </summary>
        private void InitializeComponent()
        {
            this.label1 = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.textBox2 = new System.Windows.Forms.TextBox();
            this.textBox1 = new System.Windows.Forms.TextBox();
            this.button1 = new System.Windows.Forms.Button();
            this.SuspendLayout();

            this.label1.Text = "名称前缀:";
            this.label1.AutoSize = true;
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(41, 12);

            this.label2.Text = "名称:";
            this.label2.AutoSize = true;
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(35, 12);

            this.textBox2.Name = "textBox2";
            this.textBox1.Name = "textBox1";

            this.button1.Text = "确定";
            this.button1.Name = "button1";
            this.button1.UseVisualStyleBackColor = true;

            this.label1.TabIndex = 0;
            this.textBox2.TabIndex = 2;

            this.label2.TabIndex = 1;
            this.textBox1.TabIndex = 3;

            this.button1.TabIndex = 4;

            this.label1.Location = new System.Drawing.Point(26, 26);
            this.textBox2.Location = new System.Drawing.Point(28, 50);

            this.label2.Location = new System.Drawing.Point(26, 91);
            this.textBox1.Location = new System.Drawing.Point(28, 116);

            this.button1.Location = new System.Drawing.Point(152, 161);

            this.ClientSize = new System.Drawing.Size(409, 200);
            this.Name = "AddMulu";
            this.Text = "为 目录 设置 材料类别名称";

            this.textBox1.Size = new System.Drawing.Size(344, 21);
            this.textBox2.Size = new System.Drawing.Size(344, 21);

            this.button1.Size = new System.Drawing.Size(75, 23);

            this.Controls.Add(this.label1);
            this.Controls.Add(this.textBox2);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.textBox1);
            this.Controls.Add(this.button1);
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;

            this.button1.Click += new EventHandler(Button1_Click);
            this.ResumeLayout(false);
            this.PerformLayout();
        }

    }
}
