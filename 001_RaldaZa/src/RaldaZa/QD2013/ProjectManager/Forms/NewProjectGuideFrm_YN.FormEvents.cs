/*
 * Handles the events of a new-project wizard form: one-time loading, filling the ration-library
 * combo box when a navigation button is clicked, and refreshing the template list when the
 * library, cmbJjlx or cmbJsfs selection changes. Clicking a button refills cmbRation and selects
 * its first item, which raises comboBox01_SelectedIndexChanged_1. That handler refreshes the
 * templates, sets FzdexzItemDelib.DeLib and fills StoredPath if it is still blank. StoredPath is
 * shared with the folder dialog, which can overwrite it.
 */
using RaldaZa.Framework;
using RaldaZa.Framework.UIBase;
using RaldaZa.QD2013.Model.DataCenter;
using RaldaZa.QD2013.Model.工具类;
using RaldaZa.QD2013.QDCommon;
using DevExpress.XtraSpreadsheet;
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Windows.Forms;

namespace RaldaZa.QD2013.ProjectManager.Forms
{
    /// <summary>
    /// 新建项目向导
    /// </summary>
    public partial class NewProjectGuideFrm_YN : System.Windows.Forms.Form
    {

        #region Property


        /// <summary>
        /// 缩写定额库名字
        /// </summary>
        public string ShortRation
        {
            get
            {
                return cmbRation.Text.Trim();
            }
        }


        #endregion

        #region 内部事件处理


        #region 初始化


        private void Form_Load(object sender,EventArgs e)
        {
            // The flag is set before Init runs, so a repeated Load does nothing, even when the
            // first Init threw.
            if (EsoZcdXsLto)
                return;

            try
            {
                EsoZcdXsLto = true;

                Init();
            }
            catch (Exception ex)
            {
                RaldaZa.Framework.Core.LogHelper.LogError("NewProjectGuideFrm_YN 初始化时出现问题：" + ex);
                MessageBox.Show("         NewProjectGuideFrm_YN 初始化时出现问题：" + ex);
            }
        }


        #endregion


        #region 导航栏事件

        private void OutlookBar_ButtonClick(object sender,OutlookBar.ButtonClickEventArgs args)
        {
            // The handler is detached while the list is cleared and refilled, so intermediate
            // selections do not trigger template refreshes. The finally block reattaches it even
            // if loading fails.
            this.cmbRation.SelectedIndexChanged -= comboBox01_SelectedIndexChanged_1;

            try
            {
                this.cmbRation.Items.Clear();

                #region 选择定额库的同时，动态加载定额库地区、专业、版本

                // The libraries are looked up by the clicked button's text. The short names are
                // then converted to full names for display.
                var rations = GcSpecialtyConfig.GetRations(true,args.SelectedButton.ToString()).ToArray().ToList();

                var fullRationNames = RaldaZa.QD2013.Model.工具类.RationNameKeyValueHelper.ConverterRationsShortToFull(rations);

                this.cmbRation.Items.AddRange(fullRationNames.ToArray());
                #endregion
            }
            finally
            {
                this.cmbRation.SelectedIndexChanged += new System.EventHandler(this.comboBox01_SelectedIndexChanged_1);
                // After Clear the index is -1, so setting it to 0 raises the reattached handler
                // once for the first library. An empty list leaves nothing selected.
                if (cmbRation.Items.Count > 0)
                    cmbRation.SelectedIndex = 0;

                // The label reads xtraTabControl1's selected button, not the args of this click.
                if (xtraTabControl1.SelectedButton != null)
                    label26.Text = "您目前选择的定额库为：" + xtraTabControl1.SelectedButton.ToString();
                else
                    label26.Text = null;
            }
        }


        #endregion


        #region 定额库类型事件
        private void comboBox01_SelectedIndexChanged(object sender,EventArgs e)
        {
           
        }
        private void comboBox101_SelectedIndexChanged(object sender,EventArgs e)
        {
            // Appending "" turns a null Text into an empty string before it is copied to both
            // controls.
            abLZcWOhpW6.Text = cmbJjlx.Text + "";
            cmbExtraOption.Text = cmbJjlx.Text + "";

            RefreshTemplateList(ShortRation, cmbJjlx.Text, cmbJsfs.Text);
        }

        private void label_Click(object sender,EventArgs e)
        {

        }

        private void comboBox302_SelectedIndexChanged(object sender,EventArgs e)
        {
            RefreshTemplateList(ShortRation, cmbJjlx.Text, cmbJsfs.Text);
        }
        #endregion




        #region 路径选择相关
        private void btnOpenPath_Click(object sender,EventArgs e)
        {

        }



        private void btnSelectFolder_Click(object sender,EventArgs e)
        {
            using (FolderBrowserDialog fbd = new FolderBrowserDialog())
            {
                // The dialog starts at StoredPath only when that directory exists. Cancelling
                // leaves StoredPath unchanged.
                if (Directory.Exists(StoredPath))
                {
                    fbd.SelectedPath = StoredPath;
                }

                if (fbd.ShowDialog() == System.Windows.Forms.DialogResult.OK)
                {
                    StoredPath = fbd.SelectedPath;
                }
            }
        }

        private void btnShow_Click(object sender,EventArgs e)
        {

        }

        private void comboBox01_SelectedIndexChanged_1(object sender,EventArgs e)
        {
            string deLibName;
            deLibName = ShortRation;

            RefreshTemplateList(deLibName, cmbJjlx.Text, cmbJsfs.Text);

            FzdexzItemDelib.DeLib = deLibName;

            // Fallback order: keep a non-blank StoredPath, else QdPath.LastFilePath, else the
            // library's stored directory, else the project file path. An empty LastFilePath also
            // ends the chain, because only null is tested.
            if (!string.IsNullOrWhiteSpace(StoredPath))
                return;

            StoredPath = QdPath.LastFilePath;
            if (StoredPath != null)
                return;

            StoredPath = GcSpecialtyConfig.GetStoredDirByRation(deLibName) ?? QdPath.GetProjectFilePath();
        }

        #endregion

        #endregion

        /// <summary>
        /// Releases the designer's component container before the base form disposes.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

    }
}
