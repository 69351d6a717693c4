/*
 * Lets the user pick an Excel price file and copies it into a folder tree under the system
 * info-price folder, built from area, city, year and month. The caller must call Init with the
 * city list and area after construction and before showing the form, because Init fills the combo
 * boxes and sets their defaults. Browse stores the picked file's full path. Import checks that the
 * file exists, builds NewXxjPath from the current selections, creates the folders and copies with
 * overwrite. It then closes with DialogResult.OK, so the caller can read NewXxjPath.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using System.IO;
using RaldaZa.Framework.Common;
using RaldaZa.QD2013.QDCommon;

namespace 信息价维护.OtherFrm
{
    /// <summary>
    /// 添加信息价文件窗体
    /// </summary>
    public class AddInfoPriceFileFrm : Form
    {
        #region 私有成员

        /// <summary>
        /// 目标文件夹路径
        /// </summary>
        private String DestPath;

        /// <summary>
        /// 选择的信息价表格路径
        /// </summary>
        private String SelectedXxjPath;

        #endregion

        /// <summary>
        /// 新的信息价文件路径
        /// </summary>
        public String NewXxjPath;

        /// <summary>
        /// 新的信息价文件名称
        /// </summary>
        public String NewXxjName { get; set; }

        /// <summary>
        /// 初始化
        /// </summary>
        /// <param name="cityList">城市列表</param>
        /// <param name="area">区域</param>
        public void Init(List<String> cityList,String area)
        {
            // 设置目标文件夹
            DestPath = area;

            // Cities are added in list order, and cbCity is a DropDownList, so the user can pick
            // only one of these entries.
            foreach (String directory in cityList)
            {
                // The city text is used as-is as a folder name in the import path.
                this.cbCity.Items.Add(directory);
            }
            // Items[0] needs at least one city; an empty cityList throws here. Init only appends,
            // so calling it twice lists every city twice.
            this.cbCity.SelectedItem = this.cbCity.Items[0];

            // Clearing drops the designer's fixed year list, so the choices always run from 2005
            // up to the current year.
            this.cbYear.Items.Clear();
            // The upper bound follows the clock, so in 2013 the list runs from 2005年 to 2013年
            // (nine items).
            for (int i = 2005; i <= DateTime.Now.Year; i++)
            {
                // This text, including the 年 suffix, becomes the year folder name when Import
                // formats SelectedItem into the path.
                this.cbYear.Items.Add(i + "年");
            }

            // The last entry is the current year, so the current year is the default.
            this.cbYear.SelectedItem = this.cbYear.Items[this.cbYear.Items.Count - 1];

            // 期数
            String periodDefault = Int32.Parse(DateTime.Now.ToString("MM")) + "月份";
            // The default must match an item's text exactly. Parsing the "MM" string drops the
            // leading zero, so March gives "03" -> 3 -> "3月份".
            this.cbPeriod.SelectedItem = periodDefault;
        }

        #region 构造函数
        /// <summary>
        /// 构造函数
        /// </summary>
        public AddInfoPriceFileFrm()
        {
            // Builds the controls and wires the three button Click handlers; the city list stays
            // empty until Init runs.
            InitializeComponent();
        }
        #endregion

        #region 事件响应

        #region [btnBrowse_Click(当点击"浏览"按钮时执行)]
        /// <summary>
        /// 当点击"浏览"按钮时执行
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnBrowse_Click(Object sender, EventArgs e)
        {
            // Both .xls and .xlsx can be picked; the copy keeps the picked file's extension.
            FileDialog openFileDialog = new OpenFileDialog();
            // The part before the bar is the label the dialog shows; the part after it lists the
            // patterns, separated by semicolons.
            openFileDialog.Filter = "EXCEL文件(*.xls,*.xlsx)|*.xls;*.xlsx";   // 过滤器
            // If the dialog is cancelled, the earlier pick and the text box stay unchanged.
            if (openFileDialog.ShowDialog() == DialogResult.OK)
            {
                // 选择的文件路径
                SelectedXxjPath = Path.GetFullPath(openFileDialog.FileName);
                // 显示文件名
                this.txtXxjFile.Text = Path.GetFileNameWithoutExtension(openFileDialog.FileName);
            }
        }
        #endregion

        #region [btnImport_Click(当点击"导入"按钮时执行)]
        /// <summary>
        /// 当点击"导入"按钮时执行
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnImport_Click(Object sender, EventArgs e)
        {
            // 检查
            if (!File.Exists(this.SelectedXxjPath))
            {
                // Also shown when Browse was never used, because File.Exists returns false for a
                // null path.
                SysUtils.ShowCxMsg("选择文件", "请选择要添加的信息价文件!");
                // The form stays open, so the user can browse and try again.
                return;
            }

            // Covers folder creation and the copy; any exception there is reported below, and the
            // form stays open without a result.
            try
            {
                // If building the path throws, dir stays empty and the directory calls below throw
                // into the outer catch.
                String dir = String.Empty;
                // Path.Combine drops the system price folder if DestPath is itself an absolute
                // path.
                try
                {
                    // 生成目标文件
                    NewXxjPath = string.Format(@"{0}\{1}\{2}\{3}{4}", Path.Combine(QdPath.GetSystemInfoPricePath(), DestPath), cbCity.SelectedItem, cbYear.SelectedItem, cbPeriod.SelectedItem, Path.GetExtension(SelectedXxjPath));
                    // The target path is price folder\area\city\year\period plus the picked file's
                    // extension, for example ...\area\city\2013年\3月份.xls. The directory part
                    // stops at the year folder.
                    dir = Path.GetDirectoryName(NewXxjPath);

                }
                catch
                {
                    // Only path building fails here; a failed copy is reported by the outer catch.
                    MessageBox.Show(string.Format("系统错误:{0}该文件可能已经存在", SelectedXxjPath), "清单导入消息", MessageBoxButtons.OK, MessageBoxIcon.Information);
                }

                // 如果目标文件夹不存在则创建
                if (!Directory.Exists(dir))
                {
                    // CreateDirectory also creates any missing area, city or year levels.
                    Directory.CreateDirectory(dir);
                }

                // 拷贝文件到目标目录
                File.Copy(SelectedXxjPath, NewXxjPath, true);

            }
            catch
            {

                // File.Copy is called with overwrite set to true, so an existing target file alone
                // does not reach this handler; only failures in folder creation or the copy do.
                MessageBox.Show(string.Format("系统错误:{0}该文件可能已经存在", NewXxjPath), "清单导入消息", MessageBoxButtons.OK, MessageBoxIcon.Information);
                // Returning here leaves DialogResult unset, so the caller never sees OK for a
                // failed import.
                return;
            }
            // On a modal form, setting DialogResult ends ShowDialog with OK; this is the only
            // place the form signals a successful copy.
            this.DialogResult = DialogResult.OK;
            this.Close();
        }
        #endregion

        #region [btnCancel_Click(当点击"取消"按钮时执行)]

        /// <summary>
        /// 当点击"取消"按钮时执行
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnCancel_Click(Object sender, EventArgs e)
        {
            // Closes without an OK result. A failed import may already have filled NewXxjPath, so
            // callers should check the dialog result before using it.
            this.Close();
        }
        #endregion
        #endregion

        #region 窗体设计器生成的代码

        /// <summary>
        /// 必需的设计器变量
        /// </summary>
        private IContainer components = null;

        private Button btnBrowse;
        private TextBox txtXxjFile;
        private Label lblXxjFile;
        private ComboBox cbPeriod;
        private ComboBox cbYear;
        private ComboBox cbCity;
        private Label lblPeriod;
        private Label lblYear;
        private Label lblCity;
        private Panel pnlBottom;
        private Button btnCancel;
        private Button btnImport;

        /// <summary>
        /// 清理所有正在使用的资源
        /// </summary>
        /// <param name="disposing">如果应释放托管资源，为 true；否则为 false。</param>
        protected override void Dispose(bool disposing)
        {
            // components is disposed only on an explicit Dispose call and only when the designer
            // has created it; the base class then releases the child controls.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// 设计器支持所需的方法
        /// </summary>
        private void InitializeComponent()
        {
            ComponentResourceManager resources = new ComponentResourceManager(typeof(AddInfoPriceFileFrm));
            this.btnBrowse = new Button();
            this.txtXxjFile = new TextBox();
            this.lblXxjFile = new Label();
            this.cbPeriod = new ComboBox();
            this.cbYear = new ComboBox();
            this.cbCity = new ComboBox();
            this.lblPeriod = new Label();
            this.lblYear = new Label();
            this.lblCity = new Label();
            this.pnlBottom = new Panel();
            this.btnCancel = new Button();
            this.btnImport = new Button();
            this.pnlBottom.SuspendLayout();
            this.SuspendLayout();
            // 
            // btnBrowse
            // 
            this.btnBrowse.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            this.btnBrowse.FlatAppearance.BorderSize = 0;
            this.btnBrowse.FlatStyle = FlatStyle.Flat;
            this.btnBrowse.Image = (Image)resources.GetObject("btnBrowse.Image");
            this.btnBrowse.Location = new Point(394, 119);
            this.btnBrowse.Name = "btnBrowse";
            this.btnBrowse.Size = new Size(27, 23);
            this.btnBrowse.TabIndex = 26;
            this.btnBrowse.UseVisualStyleBackColor = true;
            this.btnBrowse.Click += new EventHandler(this.btnBrowse_Click);
            // 
            // txtXxjFile
            // 
            this.txtXxjFile.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            this.txtXxjFile.Location = new Point(81, 121);
            this.txtXxjFile.Name = "txtXxjFile";
            this.txtXxjFile.Size = new Size(314, 21);
            this.txtXxjFile.TabIndex = 25;
            // 
            // lblXxjFile
            // 
            this.lblXxjFile.AutoSize = true;
            this.lblXxjFile.Location = new Point(7, 124);
            this.lblXxjFile.Name = "lblXxjFile";
            this.lblXxjFile.Size = new Size(77, 12);
            this.lblXxjFile.TabIndex = 24;
            this.lblXxjFile.Text = "信息价文件:";
            // 
            // cbPeriod
            // 
            this.cbPeriod.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            this.cbPeriod.FormattingEnabled = true;
            this.cbPeriod.Items.AddRange(new object[] {
            "1月份",
            "2月份",
            "3月份",
            "4月份",
            "5月份",
            "6月份",
            "7月份",
            "8月份",
            "9月份",
            "10月份",
            "11月份",
            "12月份"});
            this.cbPeriod.Location = new Point(81, 84);
            this.cbPeriod.Name = "cbPeriod";
            this.cbPeriod.Size = new Size(338, 20);
            this.cbPeriod.TabIndex = 23;
            // 
            // cbYear
            // 
            this.cbYear.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            this.cbYear.FormattingEnabled = true;
            this.cbYear.Items.AddRange(new object[] {
            "2005年",
            "2006年",
            "2007年",
            "2008年",
            "2009年",
            "2010年",
            "2011年",
            "2012年",
            "2013年",
            "2014年",
            "2015年",
            "2016年",
            "2017年",
            "2018年",
            "2019年",
            "2020年"});
            this.cbYear.Location = new Point(81, 51);
            this.cbYear.Name = "cbYear";
            this.cbYear.Size = new Size(338, 20);
            this.cbYear.TabIndex = 22;
            // 
            // cbCity
            // 
            this.cbCity.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            this.cbCity.DropDownStyle = ComboBoxStyle.DropDownList;
            this.cbCity.FormattingEnabled = true;
            this.cbCity.Location = new Point(81, 19);
            this.cbCity.Name = "cbCity";
            this.cbCity.Size = new Size(338, 20);
            this.cbCity.TabIndex = 21;
            // 
            // lblPeriod
            // 
            this.lblPeriod.AutoSize = true;
            this.lblPeriod.Location = new Point(43, 87);
            this.lblPeriod.Name = "lblPeriod";
            this.lblPeriod.Size = new Size(41, 12);
            this.lblPeriod.TabIndex = 20;
            this.lblPeriod.Text = "期数:";
            // 
            // lblYear
            // 
            this.lblYear.AutoSize = true;
            this.lblYear.Location = new Point(55, 54);
            this.lblYear.Name = "lblYear";
            this.lblYear.Size = new Size(29, 12);
            this.lblYear.TabIndex = 19;
            this.lblYear.Text = "年份";
            // 
            // lblCity
            // 
            this.lblCity.AutoSize = true;
            this.lblCity.Location = new Point(43, 22);
            this.lblCity.Name = "lblCity";
            this.lblCity.Size = new Size(41, 12);
            this.lblCity.TabIndex = 18;
            this.lblCity.Text = "城市:";
            // 
            // pnlBottom
            // 
            this.pnlBottom.Anchor = AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            this.pnlBottom.BorderStyle = BorderStyle.FixedSingle;
            this.pnlBottom.Controls.Add(this.btnCancel);
            this.pnlBottom.Controls.Add(this.btnImport);
            this.pnlBottom.Location = new Point(1, 158);
            this.pnlBottom.Name = "pnlBottom";
            this.pnlBottom.Size = new Size(428, 48);
            this.pnlBottom.TabIndex = 27;
            // 
            // btnCancel
            // 
            this.btnCancel.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
            this.btnCancel.Location = new Point(337, 12);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new Size(75, 23);
            this.btnCancel.TabIndex = 7;
            this.btnCancel.Text = "取消";
            this.btnCancel.UseVisualStyleBackColor = true;
            this.btnCancel.Click += new EventHandler(this.btnCancel_Click);
            // 
            // btnImport
            // 
            this.btnImport.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
            this.btnImport.Location = new Point(244, 12);
            this.btnImport.Name = "btnImport";
            this.btnImport.Size = new Size(75, 23);
            this.btnImport.TabIndex = 6;
            this.btnImport.Text = "导入";
            this.btnImport.UseVisualStyleBackColor = true;
            this.btnImport.Click += new EventHandler(this.btnImport_Click);
            // 
            // AddInfoPriceFileFrm
            // 
            this.AutoScaleDimensions = new SizeF(6F, 12F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.ClientSize = new Size(431, 207);
            this.Controls.Add(this.pnlBottom);
            this.Controls.Add(this.btnBrowse);
            this.Controls.Add(this.txtXxjFile);
            this.Controls.Add(this.lblXxjFile);
            this.Controls.Add(this.cbPeriod);
            this.Controls.Add(this.cbYear);
            this.Controls.Add(this.cbCity);
            this.Controls.Add(this.lblPeriod);
            this.Controls.Add(this.lblYear);
            this.Controls.Add(this.lblCity);
            this.Name = "AddInfoPriceFileFrm";
            this.ShowIcon = false;
            this.StartPosition = FormStartPosition.CenterParent;
            this.Text = "添加信息价文件";
            this.pnlBottom.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion

    }}
