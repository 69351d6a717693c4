using System;
using System.IO;
using System.Windows.Forms;
using RaldaZa.QD2013.QDBusiness.exports;

namespace RaldaZa.QD2013.WorkSpace.业绩备案
{
    /// <summary>
    /// 导出业绩备案导则（工程.导出业绩备案导则）：给出导则文件名后写出工程的导则文件。
    /// 命令先 Init、InitData 再以对话框打开；在不需选项的地区直接 Export。
    /// </summary>
    public partial class 导出业绩备案导则窗体 : BaseExpansionView
    {
        public 导出业绩备案导则窗体()
        {
            InitializeComponent();
            // 以对话框打开（BaseExpansionView 默认嵌在工作空间的页里）
            TopLevel = true;
            FormBorderStyle = FormBorderStyle.FixedDialog;
        }

        /// <summary>导则文件名，默认为工程名称</summary>
        public string FileName
        {
            get { return txtFileName.Text; }
            set { txtFileName.Text = value; }
        }

        public void InitData(IDocumentWorkspace workspace)
        {
            Workspace = workspace;
            FileName = workspace.Document.Name + ".txt";
        }

        /// <summary>选定要写的文件（默认为所给的文件名）后写出导则文件；取消时不写</summary>
        public void Export(IDocumentWorkspace workspace)
        {
            string name = string.IsNullOrEmpty(FileName) ? workspace.Document.Name + ".txt" : FileName;
            using (SaveFileDialog dialog = new SaveFileDialog { FileName = name })
            {
                if (dialog.ShowDialog() != DialogResult.OK)
                    return;
                new 重庆全国导则导出().ExportToFile(workspace, dialog.FileName);
            }
        }

        private void btnOK_Click(object sender, EventArgs e)
        {
            Export(Workspace);
            DialogResult = DialogResult.OK;
        }

        private void btnCancel_Click(object sender, EventArgs e)
        {
            DialogResult = DialogResult.Cancel;
        }
    }
}
