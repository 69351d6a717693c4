/*
 * Event handlers for the new-project form. A folder dialog sets StoredPath, OK calls
 * CreateProject, and the first Load runs Init. Clicking an outlook bar category refills
 * cmbCalculationRule from GcSpecialtyConfig.GetRations and updates lblHead. Changing the selection
 * in that combo calls LoadGuidePrice with the texts of three combos.
 */
using System;
using System.Linq;
using System.Collections.Generic; 
using System.Windows.Forms;
using RaldaZa.Framework.Core;
using RaldaZa.QD2013.QDCommon;
using RaldaZa.Framework.Utility;
using RaldaZa.Framework.UIBase;

namespace RaldaZa.QD2013.ProjectManager.Forms
{
    public partial class NewProjectFrm_cq : Form
    {
        #region 方法
        #region 按钮事件

        private void BtnSelectStoreDir_Click(object sender, EventArgs e)
        {
            // The using block disposes the dialog once it closes, whatever the result.
            using (System.Windows.Forms.FolderBrowserDialog fbd = new System.Windows.Forms.FolderBrowserDialog())
            {
                // A current path is only preselected when one is set, and cancelling leaves
                // StoredPath unchanged.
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
            // The flag is set before Init runs, so Init runs at most once, even if it fails.
            if (isLoaded) return; isLoaded = true;
            try
            {
                this.Init();
            }
            catch (Exception ex)
            {
                // Init errors are logged and shown but not rethrown, so the form still opens.
                LogHelper.LogError("初始化" + ex);
                MessageBox.Show("初始化" + ex);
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
            cmbCalculationRule.SelectedIndexChanged -= cmb_TradeName_SelectedIndexChanged;
            try
            {
                this.cmbCalculationRule.Items.Clear();
                // Rebuild the trade list for the clicked category. The selection handler is
                // detached above so that clearing and refilling does not call LoadGuidePrice for
                // each intermediate index change.
                this.cmbCalculationRule.Items.AddRange(GcSpecialtyConfig.GetRations(true, e.SelectedButton.Caption).ToArray());
            }
            finally
            {
                // Reattaching in finally restores the handler even if GetRations throws, so
                // selecting index 0 then triggers one LoadGuidePrice call.
                cmbCalculationRule.SelectedIndexChanged += cmb_TradeName_SelectedIndexChanged;
                // An empty trade list leaves no selection, so LoadGuidePrice is not called.
                if (this.cmbCalculationRule.Items.Count > 0)
                    this.cmbCalculationRule.SelectedIndex = 0;

                // The header follows the bar's current SelectedButton, not the button in the event
                // arguments.
                if (this.outlookBar1.SelectedButton != null)
                    this.lblHead.Text = "广联达标准(" + (this.outlookBar1.SelectedButton.Caption);
                else
                    this.lblHead.Text = null;
            }
        }

        #endregion

        #region cmb_TradeName_SelectedIndexChanged

        private void cmb_TradeName_SelectedIndexChanged(object sender, EventArgs e)
        {
            // The cost program and tax values come from whatever text those combos hold at this
            // moment.
            this.LoadGuidePrice(this.cmbCalculationRule.Text, this.cmbCostProgram.Text, this.cmbTaxs.Text);
        }
        #endregion
        #endregion

        #endregion

        protected override void Dispose(bool disposing)
        {
            // components are disposed only when disposing is true.
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
    }
}
