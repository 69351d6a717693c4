/*
 * Event handlers and helpers for the new-project dialog: changing the ration, cost program, area
 * or list choices refreshes dependent controls, and the finish button validates the input before
 * closing the dialog with OK. Choosing a ration, cost program or tax mode reloads the template
 * list filtered by all three, and an area or list change reloads info prices and picks a default
 * by stepping back through quarters. Finishing checks the name, property controls, storage path,
 * template, target folder and any existing file in that order, then applies the tax calculation
 * mode. StoredPath and changedPassword are shared form state set here and read on finish.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;

using RaldaZa.QD2013.QDCommon;
using RaldaZa.Model;
using NPOI.HPSF;
using DevExpress.XtraEditors;
using DevExpress.XtraTreeList;
using RaldaZa.QD2013.WorkSpace;
using RaldaZa.QD2013.TemplateCenter;
using System.IO;
using RaldaZa.QD2013.Model.DataCenter;
using RaldaZa.QD2013.Model;
using RaldaZa.Framework.UIBase;
using DevExpress.Skins;
using System.Text.RegularExpressions;
using DevExpress.Schedule;




namespace RaldaZa.QD2013.ProjectManager.Forms
{
    public partial class NewProjectFrm_cq : System.Windows.Forms.Form
    {
        #region 加载时
        /// <summary>
        /// 按照建设期加载默认价格文件
        /// </summary>
        private void LoadDefaultValueByDefaultPrice()
        {
            string periodText = this.cmbInfoPriceFile.Text;
            string yearText = Regex.Match(periodText, "").Value;
            string monthText = Regex.Match(periodText, "").Value;
            if (string.IsNullOrWhiteSpace(yearText))
            {
                return;
            }
            if (string.IsNullOrWhiteSpace(monthText))
            {
                return;
            }

            int yearNum;
            int month;
            int.TryParse(Regex.Replace(yearText, "", ""), out yearNum);
            int.TryParse(Regex.Replace(monthText, "", ""), out month);
            // Quarter from the month: months 1–3 give 1, 4–6 give 2, 7–9 give 3, 10–12 give 4.
            // The search starts from this quarter of the parsed year.
            int jd = (month - 1) / 3 + 1;

            // Oldest year to search back to: the smallest year among items with a non-blank Year
            // other than the excluded region label, with unparsable years counting as 0. Appending
            // yearNum keeps Min from throwing on an empty list and stops the floor from being
            // later than the start year; with item years 2019 and 2020 and a start of 2021, the
            // floor is 2019.
            int yearList = this.cmbCustomInfoPrice.Items.Cast<InfoPrice>().Where(price => !string.IsNullOrWhiteSpace(price.Year)).Select(price => price.Year).Where(price => price.ToLower() != "四川").Select(region => { int year = 0; int.TryParse(region, out year); return year; }).Concat(new int[] { yearNum }).Min();

            InfoPrice info = null;
            // Walks back one quarter at a time until a price whose Year and quarter name match is
            // found, e.g. 2021 quarter 2, then 2021 quarter 1, then 2020 quarter 4. The do-while
            // tests the starting quarter before checking the floor.
            do
            {
                info = this.cmbCustomInfoPrice.Items.Cast<InfoPrice>().FirstOrDefault(price => price.Year == yearNum.ToString() && price.Name.Contains(jd + "季度"));
                if (info != null)
                {
                    break;
                }
                jd = jd - 1;
                if (jd == 0)
                {
                    yearNum = yearNum - 1;
                    jd = 4;
                }
            }
            while (yearNum >= yearList);

            // When no quarter down to the floor matches, the text is cleared rather than left on a
            // stale choice.
            this.cmbCustomInfoPrice.Text = info != null ? info.Name : "";
        }
        #endregion

        #region 改变时

        /// <summary>
        /// 根据定额库来源缺省项
        /// </summary>
        private void LoadGuidePrice(string ration, string jjlx, string jsfs)
        {
            // A bound ComboBox does not allow its Items to be edited, so a bound list is released
            // by unbinding, and only an unbound list is cleared directly.
            if (this.cmbTemplate.DataSource != null)
            {
                this.cmbTemplate.DataSource = null;
            }
            else if (this.cmbTemplate.Items.Count > 0)
            {
                this.cmbTemplate.Items.Clear();
            }
            // Only templates whose specialty, price model and tax mode all equal the three current
            // selections are kept.
            var templateList = TemplateCenter.TemplateManager.GetTemplateList((info) =>
            {
                return info.SpecialtyName == ration && info.PriceModel == jjlx && info.PayTaxMode == jsfs;
            });

            // Sorting by name length puts the shortest names first, so the shortest matching
            // template becomes the initial selection once the list is bound.
            templateList.Sort(CompareTemplate);
            this.cmbTemplate.DataSource = templateList;
            this.cmbTemplate.DisplayMember = "Name";
            this.cmbTemplate.ValueMember = "";
        }

        /// <summary>
        /// 模板按说明长度排序
        /// </summary>
        private int CompareTemplate(TemplateInfoItem a, TemplateInfoItem b)
        {
            // Compares name lengths only, so templates whose names have the same length keep no
            // guaranteed order under List.Sort.
            if (a.Name.Length < b.Name.Length)
                return -1;
            else if (a.Name.Length > b.Name.Length)
                return 1;
            else
                return 0;
        }

        #endregion

        #region 完成
        /// <summary>
        /// 点击完成按钮
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void FinishButton_Click(object sender, EventArgs e)
        {
            string name = this.txtProjectName.Text.Trim();
            if (string.IsNullOrWhiteSpace(name))
            {
                XtraMessageBox.Show("", "错误", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }

            // On invalid property input the property tab is brought forward so the user can see
            // what failed.
            if (!this.gkTzCtrl1.ValidateChildren())
            {
                this.tabControlProperties.SelectedTab = this.tabPageProperty;
                return;
            }

            string projectXmlPath = StoredPath;
            string extension = GcSpecialtyConfig.GetRationExt(this.cmbCalculationRule.Text, "") ?? string.Empty;
            // Built before the path checks; the null fallback keeps Path.Combine from throwing
            // when no storage path is set, and the blank case is rejected just below.
            string projectFile = Path.Combine(projectXmlPath ?? "", name + extension);

            if (string.IsNullOrWhiteSpace(projectXmlPath))
            {
                XtraMessageBox.Show("无存储位置", "错误", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }

            if (string.IsNullOrWhiteSpace(this.cmbTemplate.Text))
            {
                XtraMessageBox.Show("装载计价方式错误...", "提示", MessageBoxButtons.OK, MessageBoxIcon.Information);
                return;
            }

            if (!Path.IsPathRooted(projectXmlPath))
            {
                XtraMessageBox.Show("", "错误", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }

            // A missing folder is created only when the user answers Yes; any other answer leaves
            // the dialog open.
            if (!Directory.Exists(projectXmlPath))
            {
                if (XtraMessageBox.Show("", "错误", MessageBoxButtons.YesNo, MessageBoxIcon.Question) != DialogResult.Yes)
                {
                    return;
                }
                Directory.CreateDirectory(projectXmlPath);
            }

            if (File.Exists(projectFile))
            {
                // An existing project file is overwritten unless the user answers No.
                if (XtraMessageBox.Show("", "错误", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.No)
                {
                    return;
                }
            }

            // The tax mode is applied before the dialog reports OK, so the caller sees the new
            // calculation mode already in effect.
            CalcModeSetting.Apply(CalcModeSetting.Parse(this.cmbTaxs.Text));

            this.DialogResult = DialogResult.OK;
        }
        #endregion

        #region 辅助方法
        /// <summary>
        /// 将建设期和价格文件写入各单位工程
        /// </summary>
        private void ApplyPriceInfo(Document document)
        {
            if (string.IsNullOrWhiteSpace(this.cmbInfoPriceFile.Text))
            {
                return;
            }

            // The price version lookups below run before the null check on this list, so they
            // happen even when there are no units to update.
            IEnumerable<Dwgc> dwgcList = document.OfClass<Dwgc>(false);
            string regionPeriod = string.Format(this.cmbInfoPriceFile.Text + "", this.cmbAreaCategory.Text);
            CljgHelper helper = document.GetHelpers().CljgHelper;
            long regionPriceId = helper.GetPriceVersion(this.cmbInfoPriceFile.Text, regionPeriod);
            long priceFileId = 0L;
            // priceFileId stays 0 when no custom info price is chosen, and that 0 is still written
            // to every unit.
            if (this.cmbCustomInfoPrice.Text != "")
            {
                string priceFile = string.Format(this.cmbCustomInfoPrice.Text + "", "");
                priceFileId = helper.GetInfoPriceVersion(this.cmbCustomInfoPrice.Text, priceFile);
            }

            if (dwgcList == null)
            {
                return;
            }
            // Every unit receives the same two version ids.
            foreach (Dwgc dwgc in dwgcList)
            {
                dwgc.Info.JXTBIndex = regionPriceId;
                dwgc.Info.XXJIndex = priceFileId;
            }
        }

        /// <summary>
        /// 关闭窗口
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void CancelButton_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        /// <summary>
        /// 保存当前选择为默认值
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void SaveDefaultButton_Click(object sender, EventArgs e)
        {
            // Each setting is written only if it exists; missing ones are skipped, and Save still
            // runs for the rest.
            if (GuideSettings.ConstructionUnit != null)
            {
                GuideSettings.ConstructionUnit.Value = this.cmbConstructionUnit.Text;
            }
            if (GuideSettings.Province != null)
            {
                GuideSettings.Province.Value = this.cmbAreaCategory.Text;
            }
            if (GuideSettings.City != null)
            {
                GuideSettings.City.Value = this.cmbCity.Text;
            }
            if (GuideSettings.BuildUnit != null)
            {
                GuideSettings.BuildUnit.Value = this.cmbBuildUnit.Text;
            }
            if (GuideSettings.ProjectMode != null)
            {
                GuideSettings.ProjectMode.Value = this.cmbCostProgram.Text;
            }
            if (GuideSettings.ExtraOption != null)
            {
                GuideSettings.ExtraOption.Value = this.cmbList.Text;
            }
            GuideSettings.Save();
        }
        #endregion


        #region 改变密码
        private void ChangePasswordButton_Click(object sender, EventArgs e)
        {
            string newPassword = "";
            // changedPassword changes only when the dialog reports success, so cancelling keeps
            // the earlier value.
            if (RaldaZa.Framework.UIBase.ChangeOrNewPasswordForm.ChangeOrNewPassword(true, ref newPassword, null))
            {
                changedPassword = newPassword;
            }
        }
        #endregion

        #region 地方定额改变获取清单库
        private void LocalRation_SelectedIndexChanged(object sender, EventArgs e)
        {
            AreaInfo areaInfo = new AreaInfo(Path.Combine(Application.StartupPath, ""));
            // The city list is rebuilt for the newly selected area.
            this.cmbCity.DataSource = areaInfo.GetCounties(this.cmbAreaCategory.Text);
        }
        #endregion

        private void Jjlx_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Mirrors the cost program text into the text box and list box before the template
            // list is rebuilt for the new program.
            this.txtCostProgram.Text = this.cmbCostProgram.Text;
            this.cmbList.Text = this.cmbCostProgram.Text;
            this.LoadGuidePrice(this.cmbCalculationRule.Text, this.cmbCostProgram.Text, this.cmbTaxs.Text);
        }

        private void QdLib_SelectedIndexChanged(object sender, EventArgs e)
        {
            this.LoadInfoPrice(this.cmbAreaCategory.Text, this.cmbCity.Text);
            // The default pick searches cmbCustomInfoPrice's items, so it runs after LoadInfoPrice
            // has been called for the current area and city.
            this.LoadDefaultValueByDefaultPrice();
        }

        /// <summary>
        /// 改变费用定额的来源项
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void Ration_SelectedIndexChanged(object sender, EventArgs e)
        {
            this.LoadGuidePrice(this.cmbCalculationRule.Text, this.cmbCostProgram.Text, this.cmbTaxs.Text);

            // Publishes the selected ration through the static DeLib property, where code outside
            // this form can read it.
            FzdexzItemDelib.DeLib = this.cmbCalculationRule.Text;

            // A storage path is filled in only while blank, so a path the user already set
            // survives ration changes; the ration's stored folder is preferred, with the general
            // project path as the fallback.
            if (string.IsNullOrEmpty(StoredPath.Trim()))
            {
                StoredPath = GcSpecialtyConfig.GetStoredDirByRation(this.cmbCalculationRule.Text) ?? QdPath.GetProjectFilePath();
            }
        }
    }
}
