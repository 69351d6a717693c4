/*
 * Handles the new-project wizard form's events. The one-time setup runs on the first Shown event,
 * guarded by a flag, and any failure is logged and shown in a message box. Choosing an outlook bar
 * button refills the ration list for the specialty held in that button's Tag and updates the
 * specialty label. The create button passes the three combo selections to CreateProject.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using RaldaZa.QD2013.QDCommon;

namespace RaldaZa.QD2013.ProjectManager.Forms
{
    /// <summary>
    /// 新建项目向导
    /// </summary>
    public partial class NewProjectGuideFrm : Form
    {
        #region 窗体事件

        private void NewProjectGuideFrm_Load(object sender, EventArgs e)
        {

        }

        private void NewProjectGuideFrm_Shown(object sender, EventArgs e)
        {
            if (isInitialized)
            {
                return;
            }
            try
            {
                // The flag is set before Init runs, so a failed Init is not retried on a later
                // Shown event.
                isInitialized = true;
                Init();
            }
            catch (Exception ex)
            {
                RaldaZa.Framework.Core.LogHelper.LogError("NewProjectGuideFrm.NewProjectGuideFrm_Shown" + ex);
                MessageBox.Show("" + ex);
            }
        }

        #endregion

        #region 事件

        private void lbEditEnd_Click(object sender, EventArgs e)
        {
            GoNext();
        } 
        #endregion

        #region 辅助方法

        private void jqEZ16IZtXG_ButtonClick(object sender, RaldaZa.Framework.UIBase.OutlookBar.ButtonClickEventArgs e)
        {
            // RationChanged is detached so that clearing and refilling the list does not fire it
            // for each change.
            cmbRation.SelectedIndexChanged -= new EventHandler(RationChanged);
            try
            {
                cmbRation.Items.Clear();
                cmbRation.Items.AddRange(GcSpecialtyConfig.GetRations(true, (string)e.SelectedButton.Tag).ToArray());
            }
            finally
            {
                // The handler is reattached in finally, so setting SelectedIndex below fires
                // RationChanged once for the first ration.
                cmbRation.SelectedIndexChanged += new EventHandler(RationChanged);
                if (cmbRation.Items.Count > 0)
                {
                    cmbRation.SelectedIndex = 0;
                }
                // The label reads the control's current SelectedButton, and is cleared when no
                // button is selected.
                if (outlookBarCtrl1.SelectedButton != null)
                {
                    lblSpecialty.Text = "专业：" + outlookBarCtrl1.SelectedButton.Tag;
                }
                else
                {
                    lblSpecialty.Text = null;
                }
            }
        }

        #endregion

        private void btnCreateProject_Click(object sender, EventArgs e)
        {
            // A combo with no selection passes null for that argument.
            CreateProject((string)cmbRation.SelectedItem, (string)cmbJjlx.SelectedItem, (string)cmbJsfs.SelectedItem);
        }

        protected override void Dispose(bool disposing)
        {
            // Child components are released only on an explicit Dispose, not from the finalizer
            // path.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
    }
}
