/*
 * Handles the new-project wizard's choices and buttons. It filters and orders templates by
 * specialty, pricing type and tax mode, and keeps the city and county-price lists in step with the
 * province and city. From the county price date it picks the nearest earlier info-price entry, and
 * it checks the save path before closing the form with OK. StoredPath, projectPassword and the
 * combo boxes' text are shared by these handlers. CityChanged must load county prices before
 * SelectInfoPriceByDate reads them.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using System.IO;
using System.Text.RegularExpressions;
using RaldaZa.QD2013.TemplateCenter;
using RaldaZa.QD2013.QDCommon;
using RaldaZa.QD2013.Model;
using RaldaZa.Framework.UIBase;
using RaldaZa.QD2013.Model.DataCenter;

namespace RaldaZa.QD2013.ProjectManager.Forms
{
    public partial class NewProjectGuideFrm : Form
    {
        /// <summary>
        /// Reads a year and month from the county price text, then walks backward one quarter at a
        /// time until an InfoPrice item has matching Year and Quarter. For example, "2020年5月"
        /// starts at 2020 Q2; if that is missing it tries Q1, then 2019 Q4.
        /// </summary>
        private void SelectInfoPriceByDate()
        {
            string priceDate = this.cmbCountyInfoPrice.Text;
            string yearText = Regex.Match(priceDate, @"\d{4}年").Value;
            string monthText = Regex.Match(priceDate, @"\d{1,2}月").Value;
            // Without both a four-digit year and a month marker, cmbInfoPrice is left as it was.
            if (string.IsNullOrEmpty(yearText))
            {
                return;
            }
            if (string.IsNullOrEmpty(monthText))
            {
                return;
            }

            int year;
            int.TryParse(yearText.Replace("年", ""), out year);
            int month;
            // A month above 12 gives a quarter above 4, which matches no item, so the loop steps
            // down to 4 on the next pass.
            int.TryParse(monthText.Replace("月", ""), out month);
            // Worked example: month 7 gives quarter (7 - 1) / 3 + 1 = 3.
            int quarter = (month - 1) / 3 + 1;

            // This is the lower bound for the backward search. A Year that does not parse counts
            // as the parsed year, and the parsed year is always added so that Min never runs on an
            // empty sequence.
            int minYear = this.cmbInfoPrice.Items.Cast<InfoPrice>()
                .Where(p => p != null)
                .Select(p => p.Year)
                .Where(s => !string.IsNullOrEmpty(s))
                .Select(s =>
                {
                    int value;
                    return int.TryParse(s, out value) ? value : year;
                })
                .Concat(new int[] { year })
                .Min();

            InfoPrice found = null;
            // The body runs at least once. A miss at quarter 1 wraps to quarter 4 of the year
            // before. With start 2021 Q1 and minYear 2020, it tries 2021 Q1, then 2020 Q4 to Q1,
            // and stops when the year reaches 2019.
            do
            {
                found = this.cmbInfoPrice.Items.Cast<InfoPrice>()
                    .FirstOrDefault(p => p.Year == year.ToString() && p.Quarter == quarter);
                if (found != null)
                {
                    break;
                }
                quarter = quarter - 1;
                if (quarter == 0)
                {
                    year = year - 1;
                    quarter = 4;
                }
            }
            while (year >= minYear);

            // When no entry matches, the text is cleared rather than left on an earlier choice.
            this.cmbInfoPrice.Text = found != null ? found.ToString() : "";
        }

        #region 加载省市及取费年份、模板信息

        /// <summary>
        /// WinForms does not allow Items to be changed while a DataSource is bound. So a binding is
        /// removed first, and a plain item list is cleared only when there is no binding.
        /// </summary>
        private void LoadTemplates(string ration, string jjlx, string jsfs)
        {
            if (this.cboTemplate.DataSource != null)
            {
                this.cboTemplate.DataSource = null;
            }
            else if (this.cboTemplate.Items.Count > 0)
            {
                this.cboTemplate.Items.Clear();
            }


            // A template is kept only when its specialty, pricing model and tax mode each equal
            // the argument exactly.
            List<TemplateInfoItem> tempList = TemplateManager.GetTemplateList((TemplateInfoItem item) =>
            {

                if (item.SpecialtyName == ration && item.PriceModel == jjlx
                && item.PayTaxMode == jsfs)
                {
                    return true;
                }

                return false;
            });
            // Sorting ascending by Idx sets the display order. Templates with equal Idx have no
            // fixed relative order.
            tempList.Sort(new Comparison<TemplateInfoItem>(this.CompareTemplates));
            this.cboTemplate.DataSource = tempList;
            this.cboTemplate.DisplayMember = "ShowName";
            // The box starts empty, so the user must choose a template; button2_Click rejects
            // empty template text.
            this.cboTemplate.Text = "";
        }
        /// <summary>
        /// Returns -1, 1 or 0 by comparing Idx, as the Comparison that Sort requires.
        /// </summary>
        private int CompareTemplates(TemplateInfoItem a, TemplateInfoItem b)
        {
            if (a.Idx < b.Idx) return -1;
            if (a.Idx > b.Idx) return 1;
            return 0;
        }

        private void comboBox1_SelectedIndexChanged(object sender, EventArgs e)
        {
            // The extra-option controls appear only for this one pricing type. Templates are
            // reloaded because the pricing type is one of the filter keys.
            bool showExtra = this.cmbJjlx.Text == "表格计价";
            this.lblExtraOption.Visible = showExtra;
            this.cmbExtraOption.Visible = showExtra;
            this.LoadTemplates(this.cmbRation.Text, this.cmbJjlx.Text, this.cmbJsfs.Text);
        }
        #endregion

        /// <summary>
        /// The checks run in this order: empty folder, empty template, unrooted path, missing
        /// folder (the user may create it), then an existing file (the user may overwrite it). Only
        /// when all pass is the calc mode applied and DialogResult set to OK, which ends the modal
        /// dialog.
        /// </summary>
        private void button2_Click(object sender, EventArgs e)
        {
            string projectName = this.txtProjectName.Text.Trim();
            string folder = this.StoredPath;
            // Uses the extension configured for the chosen specialty, or the default extension
            // when that lookup returns null.
            string extension = GcSpecialtyConfig.GetRationExt(this.cmbRation.Text, "") ?? GcSpecialtyConfig.GetDefaultExt();

            if (string.IsNullOrEmpty(folder))
            {
                MessageBox.Show("保存路径不能为空", "错误", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }
            string targetFileName = Path.Combine(folder, projectName + extension);

            if (string.IsNullOrEmpty(this.cboTemplate.Text))
            {
                MessageBox.Show("无效模板", "错误", MessageBoxButtons.OK, MessageBoxIcon.Information);
                return;
            }

            if (!Path.IsPathRooted(folder))
            {
                MessageBox.Show("文件路径错误", "错误", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }

            if (!Directory.Exists(folder))
            {
                if (MessageBox.Show("目录不存在, 创建目录吗?", "询问", MessageBoxButtons.YesNo, MessageBoxIcon.Question) != System.Windows.Forms.DialogResult.Yes) return;
                Directory.CreateDirectory(folder);
            }

            if (File.Exists(targetFileName))
            {
                if (MessageBox.Show("文件已存在, 覆盖文件吗?", "询问", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == System.Windows.Forms.DialogResult.No) return;
            }

            CalcModeSetting.Apply(CalcModeSetting.Parse(this.cmbJsfs.Text));
            base.DialogResult = System.Windows.Forms.DialogResult.OK;

        }

        /// <summary>
        /// Gets version numbers for the county price (key "&lt;county price&gt;_&lt;province&gt;")
        /// and for the info price (key "&lt;info price&gt;_InfoPrice"), then writes them onto each
        /// Dwgc in the document. If the info price reads "无", XXJIndex becomes 0.
        /// </summary>
        private void ApplyPriceSettings(Document doc)
        {
            if (string.IsNullOrEmpty(this.cmbCountyInfoPrice.Text))
            {
                return;
            }
            IEnumerable<Dwgc> list = doc.OfClass<Dwgc>(false);
            string priceKey = string.Concat(this.cmbCountyInfoPrice.Text + "_", this.cmbProvince.Text);
            CljgHelper helper = doc.GetHelpers().CljgHelper;
            long priceVersion = helper.GetPriceVersion(this.cmbCountyInfoPrice.Text, priceKey);
            long infoPriceVersion = 0L;
            if (this.cmbInfoPrice.Text != "无")
            {
                string infoKey = string.Concat(this.cmbInfoPrice.Text + "_", "InfoPrice");
                infoPriceVersion = helper.GetInfoPriceVersion(this.cmbInfoPrice.Text, infoKey);
            }
            // The version lookups above still run when the list is null; only the writes are
            // skipped.
            if (list == null)
            {
                return;
            }
            foreach (Dwgc item in list)
            {
                item.Info.JXTBIndex = priceVersion;
                item.Info.XXJIndex = infoPriceVersion;
            }
        }

        private void button1_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        /// <summary>
        /// Copies the current texts into each GuideSettings entry that is not null, then saves.
        /// Ration's value comes from rFWZ1V35LH2.
        /// </summary>
        private void SaveGuideSettings(object sender, EventArgs e)
        {
            if (GuideSettings.CalcMode != null)
            {
                GuideSettings.CalcMode.Value = this.cmbCalcMode.Text;
            }
            if (GuideSettings.Province != null)
            {
                GuideSettings.Province.Value = this.cmbProvince.Text;
            }
            if (GuideSettings.City != null)
            {
                GuideSettings.City.Value = this.cmbCity.Text;
            }
            if (GuideSettings.Ration != null)
            {
                GuideSettings.Ration.Value = this.rFWZ1V35LH2.Text;
            }
            if (GuideSettings.ProjectMode != null)
            {
                GuideSettings.ProjectMode.Value = this.cmbJjlx.Text;
            }
            if (GuideSettings.ExtraOption != null)
            {
                GuideSettings.ExtraOption.Value = this.cmbExtraOption.Text;
            }
            GuideSettings.Save();
        }

        private void button3_Click(object sender, EventArgs e)
        {
            string pwd = "";
            // The password is stored only when the dialog returns true; cancelling keeps the
            // earlier projectPassword.
            if (!ChangeOrNewPasswordForm.ChangeOrNewPassword(true, ref pwd, null))
            {
                return;
            }
            else
            {
                this.projectPassword = pwd;
            }
        }

        private void ProvinceChanged(object sender, EventArgs e)
        {
            // Area.xml in the startup folder is read again on every province change, and its
            // counties are bound to cmbCity.
            AreaInfo ai = new AreaInfo(Path.Combine(Application.StartupPath, "Area.xml"));
            this.cmbCity.DataSource = ai.GetCounties(this.cmbProvince.Text);
        }

        private void CityChanged(object sender, EventArgs e)
        {
            // The county price list must be filled before SelectInfoPriceByDate parses its text.
            this.InitCountyInfoPrice(this.cmbProvince.Text, this.cmbCity.Text);
            this.SelectInfoPriceByDate();
        }

        private void RationChanged(object sender, EventArgs e)
        {
            this.LoadTemplates(this.cmbRation.Text, this.cmbJjlx.Text, this.cmbJsfs.Text);
            FzdexzItemDelib.DeLib = this.cmbRation.Text;
            // StoredPath is filled only when it is blank. The order tried is the last file path,
            // then the folder set for the specialty, then the project file path. A LastFilePath
            // that is empty but not null also ends the chain.
            if (!string.IsNullOrWhiteSpace(this.StoredPath))
            {
                return;
            }
            this.StoredPath = QdPath.LastFilePath;
            if (this.StoredPath != null)
            {
                return;
            }
            this.StoredPath = GcSpecialtyConfig.GetStoredDirByRation(this.cmbRation.Text) ?? QdPath.GetProjectFilePath();
        }

        private void BrowseFolder(object sender, EventArgs e)
        {
            using (FolderBrowserDialog dialog = new FolderBrowserDialog())
            {
                // The dialog opens at StoredPath only if that folder exists; cancelling leaves
                // StoredPath unchanged.
                if (Directory.Exists(this.StoredPath))
                {
                    dialog.SelectedPath = this.StoredPath;
                }
                if (dialog.ShowDialog() == System.Windows.Forms.DialogResult.OK)
                {
                    this.StoredPath = dialog.SelectedPath;
                }
            }
        }
    }
}
