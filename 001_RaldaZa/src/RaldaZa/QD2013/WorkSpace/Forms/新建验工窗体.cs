/*
 * Shows a modal dialog that collects a project file, a document name and a save folder, then
 * builds a document from the project file and writes it into that folder. GetNewDoument creates
 * the form, loads the last used folder and the file filter, and shows it. The Save button runs
 * CheckForm and an overwrite prompt before setting DialogResult to OK, which closes the dialog.
 * Only after that does CreateNewProjectDocument generate and save the document. The saved file's
 * name joins the folder, the name box and an extension derived from the project file's extension.
 */
using System;
using System.Drawing;
using System.IO;
using System.Windows.Forms;
using RaldaZa.QD2013.Model;
using RaldaZa.QD2013.QDCommon;

namespace RaldaZa.QD2013.WorkSpace.Forms
{
    /// <summary>
    /// 新建验工窗体
    /// </summary>
    public class 新建验工窗体 : Form
    {
        private System.ComponentModel.IContainer components = null;
        private Button SaveButton;
        private Panel MainPanel;
        private Button FilePathOpenButton;
        /// <summary>
        /// The link label's Text doubles as the chosen save folder; until LoadLastProjectPath runs
        /// it holds a placeholder caption.
        /// </summary>
        private LinkLabel SaveDocumentPathTextBox;
        private TextBox DocumentName;
        private TextBox PGFilePathTextBox;
        private Label DocumentNameLabel;
        private Label PGFilePathLabel;
        private Label SaveDocumentPathLabel;
        private Label DocumentNameRequiredLabel;
        private Label PGFilePathRequiredLabel;
        private OpenFileDialog OpenFileDialog;

        /// <summary>
        /// 初始化窗体
        /// </summary>
        public 新建验工窗体()
        {
            this.InitializeComponent();
        }

        /// <summary>
        /// 用于创建对话窗体
        /// </summary>
        /// <param name="owner">父窗体</param>
        /// <param name="document">储存验工文档的变量</param>
        /// <returns>是否确认创建了验工文档</returns>
        internal static bool GetNewDoument(object owner, out Document document)
        {
            document = null;

            try
            {
                using (新建验工窗体 fm = new 新建验工窗体())
                {
                    // owner must be a Form; any other object throws InvalidCastException here,
                    // which the catch below turns into a message box and false.
                    fm.Owner = (Form)owner;
                    // Must run before ShowDialog so the browse filter and the starting save folder
                    // are in place when the form appears.
                    fm.LoadLastProjectPath();
                    if (fm.ShowDialog() == DialogResult.OK)
                    {
                        // Reached only after SaveButtonClick passed its checks, so the boxes hold
                        // an existing project path, a name and a rooted folder.
                        fm.CreateNewProjectDocument(out document);
                        return true;
                    }
                    return false;
                }
            }
            catch (Exception ex)
            {
                // Errors from setting up the form, generating or saving end here, and the caller
                // only sees false.
                MessageBox.Show(ex.Message, "错误", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return false;
            }
        }

        /// <summary>
        /// 根据窗体上的信息创建并且储存一个工程的备份文档
        /// </summary>
        /// <param name="document">储存了工程数据的文档</param>
        private void CreateNewProjectDocument(out Document document)
        {
            // 根据工程文件创建验工文档
            if (YanGongDocument.GenerateDocument(this.PGFilePathTextBox.Text, out document))
            {
                //文檔保存位置
                string filePath = Path.Combine(this.SaveDocumentPathTextBox.Text,
                    this.DocumentName.Text +
                    GcSpecialtyConfig.GetYanGongExtByExt(Path.GetExtension(this.PGFilePathTextBox.Text)));

                // 保存工程文档
                YanGongDocument.SaveToFile(filePath, document);
            }
        }

        /// <summary>
        /// 加载最近使用的路径
        /// </summary>
        private void LoadLastProjectPath()
        {
            this.OpenFileDialog.Filter = GcSpecialtyConfig.GetNormalProjectFilter();
            this.SaveDocumentPathTextBox.Text = QdPath.LastFilePath;
        }

        private void LinkLabel_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            FolderBrowserDialog fbd = new FolderBrowserDialog();
            // Only an existing folder is preselected; otherwise the browser opens with its default
            // selection.
            if (Directory.Exists(this.SaveDocumentPathTextBox.Text))
            {
                fbd.SelectedPath = this.SaveDocumentPathTextBox.Text;
            }

            fbd.ShowDialog();
            // The dialog result is not checked, so Cancel keeps whatever SelectedPath already
            // held: the preselected folder, or an empty string when none was set, which CheckForm
            // later rejects as not rooted.
            this.SaveDocumentPathTextBox.Text = fbd.SelectedPath;
        }

        /// <summary>
        /// 获得验工文件扩展名
        /// </summary>
        /// <returns>与工程文件对应的验工文件扩展名</returns>
        private string YanGongExtension()
        {
            return GcSpecialtyConfig.GetYanGongExtByExt(Path.GetExtension(this.PGFilePathTextBox.Text));
        }

        /// <summary>
        /// 获得文件地址
        /// </summary>
        /// <returns>工作路径+文档名+扩展名</returns>
        private string PGFilePath()
        {
            // For example, folder D:\work and name 验工-A give D:\work\验工-A followed by the derived
            // extension; CreateNewProjectDocument builds the same path for saving.
            return Path.Combine(this.SaveDocumentPathTextBox.Text, this.DocumentName.Text + this.YanGongExtension());
        }

        /// <summary>
        /// 验工文件是否已存在
        /// </summary>
        /// <returns>文件是否存在</returns>
        private bool DocumentFileExists()
        {
            if (File.Exists(this.PGFilePath()))
            {
                return true;
            }

            return false;
        }

        /// <summary>
        /// 检查窗体数据完成情况
        /// </summary>
        /// <returns>检查是否通过</returns>
        private bool CheckForm()
        {
            // Checks run in this order and stop at the first failure, so the user sees one message
            // at a time.
            if (!File.Exists(this.PGFilePathTextBox.Text))
            {
                MessageBox.Show("请选择要使用的工程文件路径", "确认", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                return false;
            }

            if (string.IsNullOrEmpty(this.DocumentName.Text))
            {
                MessageBox.Show("请输入验工文件名", "确认", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                return false;
            }

            // The extension comes from the project file's extension, so an unrecognised project
            // type fails here even when both boxes are filled.
            if (string.IsNullOrEmpty(this.YanGongExtension()))
            {
                MessageBox.Show("未能获取验工文件扩展名", "确认", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                return false;
            }

            // The placeholder caption or an empty text would save under the working folder. A
            // full path to a folder that is gone passes: saving creates it.
            if (!Path.IsPathRooted(this.SaveDocumentPathTextBox.Text))
            {
                MessageBox.Show("请选择验工文件保存路径", "确认", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                return false;
            }

            return true;
        }

        /// <summary>
        /// 获得工程文件的初始浏览目录
        /// </summary>
        /// <returns>初始目录</returns>
        private string ProjectDirectory()
        {
            // Resolved against the application's startup folder each time the browse button is
            // clicked.
            return Path.Combine(Application.StartupPath, "工程文件");
        }

        /// <summary>
        /// 打开工程浏览框的事件
        /// </summary>
        private void FilePathOpenButtonClick(object sender, System.EventArgs e)
        {
            this.OpenFileDialog.InitialDirectory = this.ProjectDirectory();
            // The loop runs once; break lets a cancelled dialog skip updating both the path and
            // the name.
            do
            {
                // 工程文档浏览
                if (DialogResult.OK != this.OpenFileDialog.ShowDialog())
                {
                    break;
                }

                this.PGFilePathTextBox.Text = this.OpenFileDialog.FileName;
                // Called directly rather than from a TextChanged event, so a path typed by hand
                // does not refresh the name. Picking Bridge.xyz sets the name to 验工-Bridge and
                // replaces anything already typed.
                this.TextBoxPGFilePathTextChanged(this.OpenFileDialog.FileName);
            } while (false);
        }

        /// <summary>
        /// 保存按钮的点击事件
        /// </summary>
        /// <param name="sender">保存按钮</param>
        /// <param name="e">事件参数</param>
        private void SaveButtonClick(object sender, EventArgs e)
        {
            if (!CheckForm())
            {
                return;
            }

            // Uses the same folder, name and extension that CreateNewProjectDocument saves to, so
            // answering Yes lets that file be written over.
            if (this.DocumentFileExists())
            {
                if (DialogResult.No == MessageBox.Show("是否确定打开工程文件!", "确认", MessageBoxButtons.YesNo, MessageBoxIcon.Question))
                {
                    return;
                }
            }

            // Setting DialogResult on a modal form closes it and makes ShowDialog in GetNewDoument
            // return OK.
            this.DialogResult = DialogResult.OK;
        }

        /// <summary>
        /// 选择工程文件后设置默认验工文件名
        /// </summary>
        /// <param name="selectedFilePath">选择的工程文件全路径</param>
        private void TextBoxPGFilePathTextChanged(string selectedFilePath)
        {
            // 获取默认名
            string defaultDocumentName = Path.GetFileNameWithoutExtension(selectedFilePath);

            // 设置验工文件名
            this.DocumentName.Text = string.Format("{0}-{1}", "验工", defaultDocumentName);
        }

        protected override void Dispose(bool disposing)
        {
            // InitializeComponent never creates components, so it stays null and only the base
            // disposal runs.
            if (disposing && this.components != null)
            {
                this.components.Dispose();
            }

            base.Dispose(disposing);
        }

        /// <summary>
        /// Lays out the controls inside the white panel; the red asterisks mark the required
        /// project path and name, and the save path link opens the folder browser.
        /// </summary>
        private void InitializeComponent()
        {
            this.SaveButton = new Button();
            this.MainPanel = new Panel();
            this.FilePathOpenButton = new Button();
            this.SaveDocumentPathTextBox = new LinkLabel();
            this.DocumentName = new TextBox();
            this.PGFilePathTextBox = new TextBox();
            this.DocumentNameLabel = new Label();
            this.PGFilePathLabel = new Label();
            this.SaveDocumentPathLabel = new Label();
            this.DocumentNameRequiredLabel = new Label();
            this.PGFilePathRequiredLabel = new Label();
            this.OpenFileDialog = new OpenFileDialog();
            this.MainPanel.SuspendLayout();
            this.SuspendLayout();
            //
            // SaveButton
            //
            this.SaveButton.Location = new Point(700, 281);
            this.SaveButton.Name = "SaveButton";
            this.SaveButton.Size = new Size(75, 23);
            this.SaveButton.TabIndex = 3;
            this.SaveButton.Text = "确定";
            this.SaveButton.UseVisualStyleBackColor = true;
            this.SaveButton.Click += new EventHandler(this.SaveButtonClick);
            //
            // MainPanel
            //
            this.MainPanel.BackColor = Color.White;
            this.MainPanel.BorderStyle = BorderStyle.FixedSingle;
            this.MainPanel.Controls.Add(this.FilePathOpenButton);
            this.MainPanel.Controls.Add(this.SaveDocumentPathTextBox);
            this.MainPanel.Controls.Add(this.DocumentName);
            this.MainPanel.Controls.Add(this.PGFilePathTextBox);
            this.MainPanel.Controls.Add(this.DocumentNameLabel);
            this.MainPanel.Controls.Add(this.PGFilePathLabel);
            this.MainPanel.Controls.Add(this.SaveDocumentPathLabel);
            this.MainPanel.Controls.Add(this.DocumentNameRequiredLabel);
            this.MainPanel.Controls.Add(this.PGFilePathRequiredLabel);
            this.MainPanel.Location = new Point(26, 21);
            this.MainPanel.Name = "MainPanel";
            this.MainPanel.Size = new Size(749, 226);
            this.MainPanel.TabIndex = 2;
            //
            // FilePathOpenButton
            //
            this.FilePathOpenButton.Location = new Point(636, 56);
            this.FilePathOpenButton.Name = "FilePathOpenButton";
            this.FilePathOpenButton.Size = new Size(75, 23);
            this.FilePathOpenButton.TabIndex = 11;
            this.FilePathOpenButton.Text = "浏览...";
            this.FilePathOpenButton.UseVisualStyleBackColor = true;
            this.FilePathOpenButton.Click += new EventHandler(this.FilePathOpenButtonClick);
            //
            // SaveDocumentPathTextBox
            //
            this.SaveDocumentPathTextBox.AutoSize = true;
            this.SaveDocumentPathTextBox.Location = new Point(172, 167);
            this.SaveDocumentPathTextBox.Name = "SaveDocumentPathTextBox";
            this.SaveDocumentPathTextBox.Size = new Size(65, 12);
            this.SaveDocumentPathTextBox.TabIndex = 10;
            this.SaveDocumentPathTextBox.TabStop = true;
            this.SaveDocumentPathTextBox.Text = "选择路径";
            this.SaveDocumentPathTextBox.LinkClicked += new LinkLabelLinkClickedEventHandler(this.LinkLabel_LinkClicked);
            //
            // DocumentName
            //
            this.DocumentName.Location = new Point(174, 128);
            this.DocumentName.Name = "DocumentName";
            this.DocumentName.Size = new Size(294, 21);
            this.DocumentName.TabIndex = 8;
            //
            // PGFilePathTextBox
            //
            this.PGFilePathTextBox.Location = new Point(174, 58);
            this.PGFilePathTextBox.Name = "PGFilePathTextBox";
            this.PGFilePathTextBox.Size = new Size(456, 21);
            this.PGFilePathTextBox.TabIndex = 7;
            //
            // DocumentNameLabel
            //
            this.DocumentNameLabel.AutoSize = true;
            this.DocumentNameLabel.Location = new Point(99, 131);
            this.DocumentNameLabel.Name = "DocumentNameLabel";
            this.DocumentNameLabel.Size = new Size(65, 12);
            this.DocumentNameLabel.TabIndex = 6;
            this.DocumentNameLabel.Text = "验工文件名:";
            //
            // PGFilePathLabel
            //
            this.PGFilePathLabel.AutoSize = true;
            this.PGFilePathLabel.Location = new Point(75, 61);
            this.PGFilePathLabel.Name = "PGFilePathLabel";
            this.PGFilePathLabel.Size = new Size(77, 12);
            this.PGFilePathLabel.TabIndex = 5;
            this.PGFilePathLabel.Text = "工程文件路径:";
            //
            // SaveDocumentPathLabel
            //
            this.SaveDocumentPathLabel.AutoSize = true;
            this.SaveDocumentPathLabel.Location = new Point(75, 167);
            this.SaveDocumentPathLabel.Name = "SaveDocumentPathLabel";
            this.SaveDocumentPathLabel.Size = new Size(89, 12);
            this.SaveDocumentPathLabel.TabIndex = 4;
            this.SaveDocumentPathLabel.Text = "验工文件保存路径:";
            //
            // DocumentNameRequiredLabel
            //
            this.DocumentNameRequiredLabel.AutoSize = true;
            this.DocumentNameRequiredLabel.ForeColor = Color.Red;
            this.DocumentNameRequiredLabel.Location = new Point(82, 131);
            this.DocumentNameRequiredLabel.Name = "DocumentNameRequiredLabel";
            this.DocumentNameRequiredLabel.Size = new Size(11, 12);
            this.DocumentNameRequiredLabel.TabIndex = 3;
            this.DocumentNameRequiredLabel.Text = "*";
            //
            // PGFilePathRequiredLabel
            //
            this.PGFilePathRequiredLabel.AutoSize = true;
            this.PGFilePathRequiredLabel.ForeColor = Color.Red;
            this.PGFilePathRequiredLabel.Location = new Point(46, 61);
            this.PGFilePathRequiredLabel.Name = "PGFilePathRequiredLabel";
            this.PGFilePathRequiredLabel.Size = new Size(11, 12);
            this.PGFilePathRequiredLabel.TabIndex = 1;
            this.PGFilePathRequiredLabel.Text = "*";
            //
            // 新建验工窗体
            //
            this.AutoScaleDimensions = new SizeF(6F, 12F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.ClientSize = new Size(800, 326);
            this.Controls.Add(this.SaveButton);
            this.Controls.Add(this.MainPanel);
            this.Name = "新建验工窗体";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = FormStartPosition.CenterScreen;
            this.Text = "新建验工窗体";
            this.MainPanel.ResumeLayout(false);
            this.MainPanel.PerformLayout();
            this.ResumeLayout(false);
        }
    }
}
