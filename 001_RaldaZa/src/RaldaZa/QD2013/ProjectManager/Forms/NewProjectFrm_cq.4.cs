using System;
using System.Linq;
using System.Collections.Generic; 
using System.Windows.Forms;
using RaldaZa.Framework.Core;
using RaldaZa.QD2013.QDCommon;
using RaldaZa.Framework.Utility;
using RaldaZa.Framework.UIBase;
using RaldaZa.QD2013.QDForms;

namespace RaldaZa.QD2013.ProjectManager.Forms
{
    public partial class NewProjectFrm_cq : Form
    {
        #region 方法
        #region 按钮事件

        private void BtnSelectStoreDir_Click(object sender, EventArgs e)
        {
            using (System.Windows.Forms.FolderBrowserDialog fbd = new System.Windows.Forms.FolderBrowserDialog())
            {
                // Start browsing from the current folder when one is set.
                if (!string.IsNullOrEmpty(this.StoredPath))
                {
                    fbd.SelectedPath = this.StoredPath;
                }
                if (fbd.ShowDialog() == System.Windows.Forms.DialogResult.OK)
                {
                    this.StoredPath = fbd.SelectedPath;
                }
            }
        }

        private void BtnOk_Click(object sender, EventArgs e)
        {
            this.CreateProject();
        }

        #endregion


        #region 私有方法

        #region 初始化

        private void NewProjectFrm_cq_Load(object sender, EventArgs e)
        {
            // Guard so Init runs only once, even if Load is raised again.
            if (OotZlPJlLnY) return; OotZlPJlLnY = true;
            try
            {
                this.Init();
            }
            catch (Exception ex)
            {
                // A load error is logged and also shown to the user. The form stays open
                // afterwards.
                LogHelper.Debug("初始化" + UtilHelper.TraceException<Exception>(ex));
                MessageBox.Show("初始化" + UtilHelper.TraceException<Exception>(ex));
            }
        }

        #endregion

        #region 关闭前


        private void NewProjectFrm_cq_FormClosing(object sender, EventArgs e)
        {
        }
        #endregion
        #region outlookBar1_ButtonClick
        private void outlookBar1_ButtonClick(object sender, OutlookBar.ButtonClickEventArgs e)
        {
            dVhZlJDOo4B.SelectedIndexChanged -= cmb_TradeName_SelectedIndexChanged;
            try
            {
                this.dVhZlJDOo4B.Items.Clear();
                // Rebuild the trade list for the clicked category. The selection handler is
                // detached above so that clearing and refilling does not call SetCodeTables for
                // each intermediate index change.
                this.dVhZlJDOo4B.Items.AddRange(GcSpecialtyConfig.GetRations(true, e.SelectedButton.Caption).ToArray());
            }
            finally
            {
                // Reattach in finally so the handler is restored even if GetRations throws.
                // Setting SelectedIndex afterwards fires the handler once, setting up code tables
                // for the first trade.
                dVhZlJDOo4B.SelectedIndexChanged += cmb_TradeName_SelectedIndexChanged;
                // An empty trade list leaves no selection, so SetCodeTables is not called.
                if (this.dVhZlJDOo4B.Items.Count > 0)
                    this.dVhZlJDOo4B.SelectedIndex = 0;

                // With no checked category the label is cleared rather than left showing the
                // previous category.
                if (this.ditZl9Vio9t.CheckedButton != null)
                    this.H5qZlRjIuAE.Text = "广联达标准(" + (this.ditZl9Vio9t.CheckedButton.Caption);
                else
                    this.H5qZlRjIuAE.Text = null;
            }
        }

        #endregion

        #region cmb_TradeName_SelectedIndexChanged

        private void cmb_TradeName_SelectedIndexChanged(object sender, EventArgs e)
        {
            this.SetCodeTables(this.dVhZlJDOo4B.Text, this.gBaZlBxhPly.Text, this.vsiZlNJoybk.Text);
        }
        #endregion
        #endregion

        #endregion

        protected override void Dispose(bool disposing)
        {
            if (disposing && gGUZl4xDIob != null)
            {
                gGUZl4xDIob.Dispose();
            }
            base.Dispose(disposing);
        }
    }
}
