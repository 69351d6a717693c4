/*
 * Base for report commands bound to a ReportViewForm, which it hands to the base class as View. It
 * provides an output permission check and file dialog helpers. Subclasses use these helpers to get
 * a path, then pass it to a View method.
 */
using RaldaZa.QD2013.Report.FastReport1;
using RaldaZa.QD2013.QDCommon;
using RaldaZa.QD2013.Lock;
using System.Windows.Forms;

namespace RaldaZa.QD2013.Report.Actions
{
    public abstract class ReportViewAction : DocumentViewExpansionAction<ReportViewForm>
    {
        public ReportViewAction(ReportViewForm view)
            : base(view)
        {

        }

        /// <summary>
        /// Study-version users may always output. For everyone else, the answer comes from
        /// SafeJjLock.MySafeJjLock.ExistMainId().
        /// </summary>
        public bool CanOutPut(bool isShowMessage = true)
        {
            if (UserInfo.IsStudyVersion)
            {
                return true;
            }
            else
            {
                return SafeJjLock.MySafeJjLock.ExistMainId();
            }
        }


        #region helper

        /// <summary>
        /// 打开文件对话框
        /// </summary>
        internal string OpenFileDialog()
        {
            var openFileDialog = new OpenFileDialog();
            openFileDialog.Filter = QdConstant.OpenFileDialogFilter;
            if (openFileDialog.ShowDialog() == DialogResult.OK)
            {
                return openFileDialog.FileName;
            }
            // A cancelled or closed dialog yields an empty string, not null, and callers pass that
            // result straight on.
            return "";
        }

        /// <summary>
        /// 打开保存文件对话框
        /// </summary>
        internal string SaveFileDialog()
        {
            var saveFileDialog = new SaveFileDialog();
            // This uses the same filter as the open dialog, so export offers the same file types
            // that import accepts.
            saveFileDialog.Filter = QdConstant.OpenFileDialogFilter;
            if (saveFileDialog.ShowDialog() == DialogResult.OK)
            {
                return saveFileDialog.FileName;
            }
            return "";
        }
        #endregion
    }
}
