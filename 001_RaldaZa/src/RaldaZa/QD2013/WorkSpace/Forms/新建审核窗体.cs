/*
 * Collects a main project file, an optional reference file, an output name and an output folder
 * through a modal dialog, then generates a pair of audit documents and saves them to one file.
 * ShowCreateDialog drives the whole sequence. It shows the form, and CreateDocuments runs only
 * after the OK handler has validated the inputs and closed the dialog. CreateDocuments picks the
 * one-file or two-file generator by which path fields hold text. Both generators write to a path
 * built from the output folder link, the output name and an audit extension mapped from the main
 * file's extension, and the documentsSaved flag carries the save outcome back to
 * ShowCreateDialog's return value.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.IO;
using System.Windows.Forms;
using RaldaZa.Framework.Core;
using RaldaZa.QD2013.Model;
using RaldaZa.QD2013.QDCommon;

namespace RaldaZa.QD2013.WorkSpace.Forms
{
    /// <summary>
    /// ShowCreateDialog creates, shows and disposes one instance per call, so per-dialog state such
    /// as documentsSaved starts fresh each time.
    /// </summary>
    public class 新建审核窗体 : Form
    {
        private IContainer components;
        private Panel panel_Main;
        private Button btn_openStandard;
        private Button btn_OpenNormal;
        private LinkLabel tlinkl_LastFilePath;
        private TextBox tb_standardPath;
        private TextBox tb_outputDirName;
        private TextBox tb_normalPath;
        private Label lbl_OutputName;
        private Label lbl_NormalPath;
        private Label lbl_OutputPath;
        private Label lbl_OutputNameStar;
        private Label lbl_StandardPath;
        private Label lbl_NormalPathStar;
        private PictureBox pb_Sample;
        private Button btn_OK;
        private OpenFileDialog ofd_Normal;
        private OpenFileDialog ofd_Standard;
        /// <summary>
        /// Starts false and is set only after MultDocument.SaveToFileByM returns in either
        /// generator, so a failed generation or an exception from the save leaves it false.
        /// </summary>
        private bool documentsSaved;

        /// <summary>
        /// The constructor only builds the controls; the file filters and the output folder are
        /// filled by InitControlDefaultValue, which ShowCreateDialog calls before showing the form.
        /// </summary>
        public 新建审核窗体()
        {
            InitializeComponent();
        }


        /// <summary>
        /// 初始化控件默认值
        /// </summary>
        private void InitControlDefaultValue()
        {
            //设置默认的导入工程文件过滤器
            ofd_Normal.Filter = GcSpecialtyConfig.GetNormalProjectFilter();
            // Both pickers use the same filter, so the reference file is limited to the same
            // project file types as the main file.
            ofd_Standard.Filter = GcSpecialtyConfig.GetNormalProjectFilter();

            //初始化上次导出文件夹
            tlinkl_LastFilePath.Text = QdPath.LastFilePath;
        }

        /// <summary>
        /// Path fields are returned exactly as typed, with no trimming, so stray spaces reach the
        /// existence check and the generators unchanged.
        /// </summary>
        private string GetNormalPathText()
        {
            return tb_normalPath.Text;
        }

        private string GetStandardPathText()
        {
            return tb_standardPath.Text;
        }

        /// <summary>
        /// Shows the dialog modally and, on OK, builds and saves the audit documents; isDouble is
        /// true only when a reference file was given.
        /// </summary>
        internal static bool ShowCreateDialog(object owner, out bool isDouble, out Document normalDocument, out Document standardDocument)
        {
            // Clearing the out documents before the try lets the catch return without assigning
            // them again; isDouble is instead set both inside the try and in the catch.
            normalDocument = null;
            standardDocument = null;
            try
            {
                using (新建审核窗体 form = new 新建审核窗体())
                {
                    // The cast needs owner to be a Form or null; any other type throws here, and
                    // the catch turns that into a false result.
                    form.Owner = (Form)owner;
                    form.InitControlDefaultValue();
                    isDouble = false;
                    if (form.ShowDialog() != DialogResult.OK)
                    {
                        return false;
                    }

                    // Building and saving run after the dialog has closed with OK, so an exception
                    // from either lands in the catch below and the caller sees false with both
                    // documents null. Otherwise the result is true only once the documents are saved.
                    form.CreateDocuments(out isDouble, out normalDocument, out standardDocument);
                    // documentsSaved is false when a generator reports failure, so the caller can
                    // get false while the out documents are non-null.
                    return form.documentsSaved;
                }
            }
            catch
            {
                isDouble = false;
                return false;
            }
        }

        /// <summary>
        /// A path is counted by whether its text is non-empty, not by whether the file exists.
        /// </summary>
        private bool IsSingleFile()
        {
            return !string.IsNullOrEmpty(tb_normalPath.Text) && string.IsNullOrEmpty(tb_standardPath.Text);
        }

        /// <summary>
        /// Together with IsSingleFile this splits the non-empty main-path cases: empty reference
        /// text gives the one-file path, and any other text gives the two-file path.
        /// </summary>
        private bool IsDoubleFile()
        {
            return !string.IsNullOrEmpty(tb_normalPath.Text) && !string.IsNullOrEmpty(tb_standardPath.Text);
        }

        /// <summary>
        /// Runs only after CheckInput has passed, so the main path names an existing file and one
        /// of the two branches is always taken.
        /// </summary>
        private void CreateDocuments(out bool isDouble, out Document normalDocument, out Document standardDocument)
        {
            normalDocument = null;
            standardDocument = null;
            isDouble = false;

            // The single-file case is tested first; with an empty main path neither branch runs
            // and both documents stay null.
            if (IsSingleFile())
            {
                CreateSingleDocument(out normalDocument, out standardDocument);
                return;
            }

            if (IsDoubleFile())
            {
                // isDouble is set before generation, so it stays true even if CreateDoubleDocument
                // fails and nothing is saved; the caller then gets false overall.
                isDouble = true;
                CreateDoubleDocument(out normalDocument, out standardDocument);
            }
        }

        /// <summary>
        /// GenerateDocumentByM1 receives only the main file but still yields both documents.
        /// </summary>
        private void CreateSingleDocument(out Document normalDocument, out Document standardDocument)
        {
            // The save happens only when generation reports success; otherwise the out documents
            // are returned as the generator left them.
            if (MultDocument.GenerateDocumentByM1(GetNormalFile(), out normalDocument, out standardDocument))
            {
                MultDocument.SaveToFileByM(GetOutputFilePath(), normalDocument, standardDocument);
                documentsSaved = true;
            }
        }

        /// <summary>
        /// The output folder is the link label's text, which InitControlDefaultValue fills from
        /// QdPath.LastFilePath and Choose_Click replaces.
        /// </summary>
        private string GetOutputDirectory()
        {
            return tlinkl_LastFilePath.Text;
        }

        private string GetOutputName()
        {
            return tb_outputDirName.Text;
        }

        private string GetNormalExtension()
        {
            return Path.GetExtension(tb_normalPath.Text);
        }

        /// <summary>
        /// Path.GetExtension keeps the leading dot, so the lookup is keyed by a value such as
        /// ".ext"; a main path with no extension passes an empty string.
        /// </summary>
        private string GetShenHeExtension()
        {
            return GcSpecialtyConfig.GetShenHeExtByExt(GetNormalExtension());
        }

        private string GetOutputFilePath()
        {
            // The audit extension comes from the main file, so a main file "a.ext" with output
            // name "b" gives "b" plus the audit extension mapped from ".ext" in the chosen folder.
            return Path.Combine(GetOutputDirectory(), GetOutputName() + GetShenHeExtension());
        }

        /// <summary>
        /// File.Exists returns false instead of throwing for invalid or inaccessible paths, so a
        /// bad folder text is not caught here and only shows up when saving.
        /// </summary>
        private bool OutputFileExists()
        {
            return File.Exists(Path.Combine(GetOutputDirectory(), GetOutputName() + GetShenHeExtension()));
        }

        private string GetNormalFile()
        {
            return GetNormalPathText();
        }

        private string GetStandardFile()
        {
            return GetStandardPathText();
        }

        /// <summary>
        /// Unlike the single-file case, a failed generation returns at once, leaving the out
        /// documents as the generator set them and documentsSaved false.
        /// </summary>
        private void CreateDoubleDocument(out Document normalDocument, out Document standardDocument)
        {
            if (!MultDocument.GenerateDocumentByM2(GetNormalFile(), GetStandardFile(), out normalDocument, out standardDocument))
            {
                return;
            }

            // Fresh identifiers are assigned only when both documents come back with Ident 0; if
            // just one of them is 0, both keep what the generator returned.
            if (normalDocument.Ident == 0L && standardDocument.Ident == 0L)
            {
                // GuidToLongId is called once per document, so each of the two documents gets its
                // own generated identifier.
                normalDocument.Ident = Identifier.GuidToLongId();
                standardDocument.Ident = Identifier.GuidToLongId();
            }

            MultDocument.SaveToFileByM(GetOutputFilePath(), normalDocument, standardDocument);
            documentsSaved = true;
        }

        /// <summary>
        /// Handles the OK button; every failed check or a No answer returns without setting
        /// DialogResult, so the form stays open for corrections.
        /// </summary>
        private void select_Click(object sender, EventArgs e)
        {
            if (!CheckInput())
            {
                return;
            }

            // The output path is rebuilt from the current text fields, so it is the same path
            // GetOutputFilePath will write to; answering No keeps the dialog open.
            if (OutputFileExists())
            {
                if (MessageBox.Show(HwHp17KdMbb9H16exS3.H3gSDMKsHDQ8wrt746O.YOOnZ6LLN90(406736), HwHp17KdMbb9H16exS3.H3gSDMKsHDQ8wrt746O.YOOnZ6LLN90(139552), MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.No)
                {
                    return;
                }
            }

            // Setting DialogResult closes the modal dialog; this is the only path that yields OK.
            DialogResult = DialogResult.OK;
        }

        /// <summary>
        /// Checks run in order and stop at the first failure, each with its own message: the main
        /// file exists, the output name is non-empty, and an audit extension is found. The output
        /// folder is not checked here.
        /// </summary>
        private bool CheckInput()
        {
            // Only the main file is checked for existence; the reference path is used as typed.
            if (!File.Exists(tb_normalPath.Text))
            {
                MessageBox.Show(HwHp17KdMbb9H16exS3.H3gSDMKsHDQ8wrt746O.YOOnZ6LLN90(456156), HwHp17KdMbb9H16exS3.H3gSDMKsHDQ8wrt746O.YOOnZ6LLN90(281428), MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                return false;
            }

            // IsNullOrEmpty lets a name made only of spaces pass.
            if (string.IsNullOrEmpty(tb_outputDirName.Text))
            {
                MessageBox.Show(HwHp17KdMbb9H16exS3.H3gSDMKsHDQ8wrt746O.YOOnZ6LLN90(456192), HwHp17KdMbb9H16exS3.H3gSDMKsHDQ8wrt746O.YOOnZ6LLN90(281428), MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                return false;
            }

            // An empty extension means the main file's extension has no matching audit extension,
            // and an output path cannot be built from it.
            if (string.IsNullOrEmpty(GetShenHeExtension()))
            {
                MessageBox.Show(HwHp17KdMbb9H16exS3.H3gSDMKsHDQ8wrt746O.YOOnZ6LLN90(456224), HwHp17KdMbb9H16exS3.H3gSDMKsHDQ8wrt746O.YOOnZ6LLN90(281428), MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                return false;
            }

            return true;
        }

        /// <summary>
        /// Cancelling the picker leaves both the main path and the output name unchanged.
        /// </summary>
        private void btn_OpenNormal_Click(object sender, EventArgs e)
        {
            // The main-file picker always opens in a folder under the application's start-up path,
            // while the reference picker keeps its own last folder.
            ofd_Normal.InitialDirectory = GetDefaultDirectory();

            if (ofd_Normal.ShowDialog() == DialogResult.OK)
            {
                tb_normalPath.Text = ofd_Normal.FileName;
                // Picking a main file overwrites any output name typed earlier.
                SetOutputName(ofd_Normal.FileName);
            }
        }

        /// <summary>
        /// Application.StartupPath is joined with a fixed subfolder name, and the result is handed
        /// to the picker without checking that it exists.
        /// </summary>
        private string GetDefaultDirectory()
        {
            return Path.Combine(Application.StartupPath, HwHp17KdMbb9H16exS3.H3gSDMKsHDQ8wrt746O.YOOnZ6LLN90(55284));
        }

        /// <summary>
        /// The file name without its extension is inserted into a format string, so a pick of
        /// "C:\p\a.ext" feeds "a" into the output name pattern.
        /// </summary>
        private void SetOutputName(string fileName)
        {
            string name = Path.GetFileNameWithoutExtension(fileName);
            tb_outputDirName.Text = string.Format(HwHp17KdMbb9H16exS3.H3gSDMKsHDQ8wrt746O.YOOnZ6LLN90(456260), name);
        }

        /// <summary>
        /// No initial folder is set here, so this picker starts wherever the OpenFileDialog
        /// defaults to or last was.
        /// </summary>
        private void btn_openStandard_Click(object sender, EventArgs e)
        {
            if (ofd_Standard.ShowDialog() == DialogResult.OK)
            {
                tb_standardPath.Text = ofd_Standard.FileName;
            }
        }

        /// <summary>
        /// SelectedPath is preset only when the current link text names an existing folder, so the
        /// dialog never starts at a missing path.
        /// </summary>
        private void Choose_Click(object sender, LinkLabelLinkClickedEventArgs e)
        {
            FolderBrowserDialog fbd_Path = new FolderBrowserDialog();

            if (Directory.Exists(tlinkl_LastFilePath.Text))
            {
                fbd_Path.SelectedPath = tlinkl_LastFilePath.Text;
            }

            // The result of the folder dialog is not checked, so on Cancel the link text takes
            // whatever SelectedPath holds, which is the prior folder only if it existed when the
            // dialog opened.
            fbd_Path.ShowDialog();
            tlinkl_LastFilePath.Text = fbd_Path.SelectedPath;
        }

        /// <summary>
        /// The designer component container is disposed only on an explicit Dispose, not from a
        /// finalizer, and Form then releases its own controls.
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
        /// Builds every control, places the inputs and sample picture inside the white bordered
        /// panel with OK below it, and wires the button and link handlers. Layout is suspended
        /// while children are added and resumed at the end, so positions are computed once. Control
        /// names and texts come from YOOnZ6LLN90 calls.
        /// </summary>
        private void InitializeComponent()
        {
            ComponentResourceManager resources = new ComponentResourceManager(typeof(新建审核窗体));
            panel_Main = new Panel();
            btn_openStandard = new Button();
            btn_OpenNormal = new Button();
            tlinkl_LastFilePath = new LinkLabel();
            tb_standardPath = new TextBox();
            tb_outputDirName = new TextBox();
            tb_normalPath = new TextBox();
            lbl_OutputName = new Label();
            lbl_NormalPath = new Label();
            lbl_OutputPath = new Label();
            lbl_OutputNameStar = new Label();
            lbl_StandardPath = new Label();
            lbl_NormalPathStar = new Label();
            pb_Sample = new PictureBox();
            btn_OK = new Button();
            ofd_Normal = new OpenFileDialog();
            ofd_Standard = new OpenFileDialog();
            panel_Main.SuspendLayout();
            ((ISupportInitialize)pb_Sample).BeginInit();
            SuspendLayout();
            // 
            // panel_Main
            // 
            panel_Main.BackColor = Color.White;
            panel_Main.BorderStyle = BorderStyle.FixedSingle;
            panel_Main.Controls.Add(btn_openStandard);
            panel_Main.Controls.Add(btn_OpenNormal);
            panel_Main.Controls.Add(tlinkl_LastFilePath);
            panel_Main.Controls.Add(tb_standardPath);
            panel_Main.Controls.Add(tb_outputDirName);
            panel_Main.Controls.Add(tb_normalPath);
            panel_Main.Controls.Add(lbl_OutputName);
            panel_Main.Controls.Add(lbl_NormalPath);
            panel_Main.Controls.Add(lbl_OutputPath);
            panel_Main.Controls.Add(lbl_OutputNameStar);
            panel_Main.Controls.Add(lbl_StandardPath);
            panel_Main.Controls.Add(lbl_NormalPathStar);
            panel_Main.Controls.Add(pb_Sample);
            panel_Main.Location = new Point(12, 12);
            panel_Main.Name = HwHp17KdMbb9H16exS3.H3gSDMKsHDQ8wrt746O.YOOnZ6LLN90(57396);
            panel_Main.Size = new Size(749, 380);
            panel_Main.TabIndex = 0;
            // 
            // btn_openStandard
            // 
            btn_openStandard.Location = new Point(636, 83);
            btn_openStandard.Name = HwHp17KdMbb9H16exS3.H3gSDMKsHDQ8wrt746O.YOOnZ6LLN90(322392);
            btn_openStandard.Size = new Size(75, 23);
            btn_openStandard.TabIndex = 12;
            btn_openStandard.Text = HwHp17KdMbb9H16exS3.H3gSDMKsHDQ8wrt746O.YOOnZ6LLN90(148256);
            btn_openStandard.UseVisualStyleBackColor = true;
            btn_openStandard.Click += new EventHandler(btn_openStandard_Click);
            // 
            // btn_OpenNormal
            // 
            btn_OpenNormal.Location = new Point(636, 56);
            btn_OpenNormal.Name = HwHp17KdMbb9H16exS3.H3gSDMKsHDQ8wrt746O.YOOnZ6LLN90(281484);
            btn_OpenNormal.Size = new Size(75, 23);
            btn_OpenNormal.TabIndex = 11;
            btn_OpenNormal.Text = HwHp17KdMbb9H16exS3.H3gSDMKsHDQ8wrt746O.YOOnZ6LLN90(148256);
            btn_OpenNormal.UseVisualStyleBackColor = true;
            btn_OpenNormal.Click += new EventHandler(btn_OpenNormal_Click);
            // 
            // tlinkl_LastFilePath
            // 
            tlinkl_LastFilePath.AutoSize = true;
            tlinkl_LastFilePath.Location = new Point(172, 183);
            tlinkl_LastFilePath.Name = HwHp17KdMbb9H16exS3.H3gSDMKsHDQ8wrt746O.YOOnZ6LLN90(456278);
            tlinkl_LastFilePath.Size = new Size(65, 12);
            tlinkl_LastFilePath.TabIndex = 10;
            tlinkl_LastFilePath.TabStop = true;
            tlinkl_LastFilePath.Text = HwHp17KdMbb9H16exS3.H3gSDMKsHDQ8wrt746O.YOOnZ6LLN90(349128);
            tlinkl_LastFilePath.LinkClicked += new LinkLabelLinkClickedEventHandler(Choose_Click);
            // 
            // tb_standardPath
            // 
            tb_standardPath.Location = new Point(174, 85);
            tb_standardPath.Name = HwHp17KdMbb9H16exS3.H3gSDMKsHDQ8wrt746O.YOOnZ6LLN90(456300);
            tb_standardPath.Size = new Size(456, 21);
            tb_standardPath.TabIndex = 9;
            // 
            // tb_outputDirName
            // 
            tb_outputDirName.Location = new Point(174, 144);
            tb_outputDirName.Name = HwHp17KdMbb9H16exS3.H3gSDMKsHDQ8wrt746O.YOOnZ6LLN90(456318);
            tb_outputDirName.Size = new Size(294, 21);
            tb_outputDirName.TabIndex = 8;
            // 
            // tb_normalPath
            // 
            tb_normalPath.Location = new Point(174, 58);
            tb_normalPath.Name = HwHp17KdMbb9H16exS3.H3gSDMKsHDQ8wrt746O.YOOnZ6LLN90(456336);
            tb_normalPath.Size = new Size(456, 21);
            tb_normalPath.TabIndex = 7;
            // 
            // lbl_OutputName
            // 
            lbl_OutputName.AutoSize = true;
            lbl_OutputName.Location = new Point(99, 147);
            lbl_OutputName.Name = HwHp17KdMbb9H16exS3.H3gSDMKsHDQ8wrt746O.YOOnZ6LLN90(143936);
            lbl_OutputName.Size = new Size(65, 12);
            lbl_OutputName.TabIndex = 6;
            lbl_OutputName.Text = HwHp17KdMbb9H16exS3.H3gSDMKsHDQ8wrt746O.YOOnZ6LLN90(407090);
            // 
            // lbl_NormalPath
            // 
            lbl_NormalPath.AutoSize = true;
            lbl_NormalPath.Location = new Point(63, 61);
            lbl_NormalPath.Name = HwHp17KdMbb9H16exS3.H3gSDMKsHDQ8wrt746O.YOOnZ6LLN90(143652);
            lbl_NormalPath.Size = new Size(101, 12);
            lbl_NormalPath.TabIndex = 5;
            lbl_NormalPath.Text = HwHp17KdMbb9H16exS3.H3gSDMKsHDQ8wrt746O.YOOnZ6LLN90(456354);
            // 
            // lbl_OutputPath
            // 
            lbl_OutputPath.AutoSize = true;
            lbl_OutputPath.Location = new Point(75, 183);
            lbl_OutputPath.Name = HwHp17KdMbb9H16exS3.H3gSDMKsHDQ8wrt746O.YOOnZ6LLN90(143678);
            lbl_OutputPath.Size = new Size(89, 12);
            lbl_OutputPath.TabIndex = 4;
            lbl_OutputPath.Text = HwHp17KdMbb9H16exS3.H3gSDMKsHDQ8wrt746O.YOOnZ6LLN90(456374);
            // 
            // lbl_OutputNameStar
            // 
            lbl_OutputNameStar.AutoSize = true;
            lbl_OutputNameStar.ForeColor = Color.Red;
            lbl_OutputNameStar.Location = new Point(82, 147);
            lbl_OutputNameStar.Name = HwHp17KdMbb9H16exS3.H3gSDMKsHDQ8wrt746O.YOOnZ6LLN90(143704);
            lbl_OutputNameStar.Size = new Size(11, 12);
            lbl_OutputNameStar.TabIndex = 3;
            lbl_OutputNameStar.Text = HwHp17KdMbb9H16exS3.H3gSDMKsHDQ8wrt746O.YOOnZ6LLN90(27988);
            // 
            // lbl_StandardPath
            // 
            lbl_StandardPath.AutoSize = true;
            lbl_StandardPath.Enabled = false;
            lbl_StandardPath.Location = new Point(63, 88);
            lbl_StandardPath.Name = HwHp17KdMbb9H16exS3.H3gSDMKsHDQ8wrt746O.YOOnZ6LLN90(143732);
            lbl_StandardPath.Size = new Size(101, 12);
            lbl_StandardPath.TabIndex = 2;
            lbl_StandardPath.Text = HwHp17KdMbb9H16exS3.H3gSDMKsHDQ8wrt746O.YOOnZ6LLN90(456392);
            // 
            // lbl_NormalPathStar
            // 
            lbl_NormalPathStar.AutoSize = true;
            lbl_NormalPathStar.ForeColor = Color.Red;
            lbl_NormalPathStar.Location = new Point(46, 61);
            lbl_NormalPathStar.Name = HwHp17KdMbb9H16exS3.H3gSDMKsHDQ8wrt746O.YOOnZ6LLN90(139584);
            lbl_NormalPathStar.Size = new Size(11, 12);
            lbl_NormalPathStar.TabIndex = 1;
            lbl_NormalPathStar.Text = HwHp17KdMbb9H16exS3.H3gSDMKsHDQ8wrt746O.YOOnZ6LLN90(27988);
            // 
            // pb_Sample
            // 
            pb_Sample.Image = (Image)resources.GetObject(HwHp17KdMbb9H16exS3.H3gSDMKsHDQ8wrt746O.YOOnZ6LLN90(348880));
            pb_Sample.InitialImage = (Image)resources.GetObject(HwHp17KdMbb9H16exS3.H3gSDMKsHDQ8wrt746O.YOOnZ6LLN90(456412));
            pb_Sample.Location = new Point(3, 242);
            pb_Sample.Name = HwHp17KdMbb9H16exS3.H3gSDMKsHDQ8wrt746O.YOOnZ6LLN90(157638);
            pb_Sample.Size = new Size(741, 133);
            pb_Sample.TabIndex = 0;
            pb_Sample.TabStop = false;
            // 
            // btn_OK
            // 
            btn_OK.Location = new Point(682, 398);
            btn_OK.Name = HwHp17KdMbb9H16exS3.H3gSDMKsHDQ8wrt746O.YOOnZ6LLN90(144174);
            btn_OK.Size = new Size(75, 23);
            btn_OK.TabIndex = 1;
            btn_OK.Text = HwHp17KdMbb9H16exS3.H3gSDMKsHDQ8wrt746O.YOOnZ6LLN90(141356);
            btn_OK.UseVisualStyleBackColor = true;
            btn_OK.Click += new EventHandler(select_Click);
            // 
            // 新建审核窗体
            // 
            AutoScaleDimensions = new SizeF(6f, 12f);
            AutoScaleMode = AutoScaleMode.Font;
            ClientSize = new Size(774, 430);
            Controls.Add(btn_OK);
            Controls.Add(panel_Main);
            FormBorderStyle = FormBorderStyle.FixedDialog;
            MaximizeBox = false;
            MinimizeBox = false;
            Name = HwHp17KdMbb9H16exS3.H3gSDMKsHDQ8wrt746O.YOOnZ6LLN90(456464);
            ShowIcon = false;
            ShowInTaskbar = false;
            StartPosition = FormStartPosition.CenterScreen;
            Text = HwHp17KdMbb9H16exS3.H3gSDMKsHDQ8wrt746O.YOOnZ6LLN90(456464);
            panel_Main.ResumeLayout(false);
            panel_Main.PerformLayout();
            ((ISupportInitialize)pb_Sample).EndInit();
            ResumeLayout(false);
        }
    }
}
