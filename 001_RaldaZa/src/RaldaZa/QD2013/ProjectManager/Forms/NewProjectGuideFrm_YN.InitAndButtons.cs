/*
 * Drives a new-project guide dialog. Init fills the pricing-mode, listing-library, ration and
 * province combo boxes from GuideSettings and AppSetting, picks a storage folder, then loads the
 * template list for the chosen ration, pricing mode and tax mode. btnOk_Click checks the folder,
 * template and target file before applying the calculation mode and returning OK.
 * SaveLastSelections writes the current combo box texts back into GuideSettings, which is where
 * Init reads them on the next open.
 */
using RaldaZa.Framework.UIBase;
using RaldaZa.QD2013.QDCommon;
using RaldaZa.QD2013.TemplateCenter;
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using RaldaZa.QD2013.DataCenter;
using RaldaZa.QD2013.Model.工具类;
using RaldaZa.QD2013.Model.DataCenter;

namespace RaldaZa.QD2013.ProjectManager.Forms
{
    public partial class NewProjectGuideFrm_YN : Form
    {
        #region 公共函数

        /// <summary>
        /// Call this before showing the form. Each block that rebuilds a combo box detaches its
        /// SelectedIndexChanged handler first, so the handler does not run while items load. A
        /// finally block reattaches it even if loading throws.
        /// </summary>
        public void Init()
        {
            string[] rations;
            List<string> order;
            int index;

            InitRybbonPanel();
            txtProjectName.Text = "新建工程";
            txtStoredPath.Text = "";

            if (GuideSettings.ProjectMode != null)
            {
                cmbJjlx.SelectedIndexChanged -= new EventHandler(comboBox101_SelectedIndexChanged);
                try
                {
                    if (!string.IsNullOrEmpty(GuideSettings.ProjectMode.Items))
                    {
                        cmbJjlx.DataSource = GuideSettings.ProjectMode.Items.Split(';');
                    }
                }
                finally
                {
                    cmbJjlx.SelectedIndexChanged += new EventHandler(comboBox101_SelectedIndexChanged);
                }
                // This runs after the handler is reattached, so selecting the saved pricing mode
                // does fire comboBox101_SelectedIndexChanged.
                if (!string.IsNullOrEmpty(GuideSettings.ProjectMode.Value))
                {
                    cmbJjlx.Text = GuideSettings.ProjectMode.Value;
                }
            }

            this.listingLibraries = QdDataCenter.GetListingLibrary(AppSetting.CurProvince).ToList();

            cmbExtraOption.SelectedIndexChanged -= new EventHandler(comboBox302_SelectedIndexChanged);
            try
            {
                if (GuideSettings.ExtraOption != null && !string.IsNullOrEmpty(GuideSettings.ExtraOption.Order))
                {
                    List<string> orderlist = GuideSettings.ExtraOption.Order.Split(';').ToList();
                    // Names missing from the saved order get IndexOf -1 and sort first, and
                    // OrderBy keeps ties in their original order. For example, order "B;A" with
                    // libraries A, B and C gives C, B, A.
                    listingLibraries = listingLibraries.OrderBy(info => orderlist.IndexOf(info.Name)).ToList();
                }
                cmbExtraOption.Items.Clear();
                // Only libraries with IsUserAdded equal to 0 are offered, but listingLibraries
                // keeps the full sorted list.
                foreach (var item in listingLibraries.Where(info => info.IsUserAdded == 0))
                {
                    cmbExtraOption.Items.Add(item.Name);
                }

                // The first entry is the default, and a saved ExtraOption value replaces it if one
                // is set.
                if (cmbExtraOption.Items.Count > 0)
                    cmbExtraOption.Text = cmbExtraOption.Items[0].ToString();
                if (GuideSettings.ExtraOption != null && !string.IsNullOrEmpty(GuideSettings.ExtraOption.Value))
                    cmbExtraOption.Text = GuideSettings.ExtraOption.Value;
            }
            finally
            {
                cmbExtraOption.SelectedIndexChanged += new EventHandler(comboBox302_SelectedIndexChanged);
            }

            cmbRation.SelectedIndexChanged -= new EventHandler(comboBox01_SelectedIndexChanged_1);
            try
            {
                cmbRation.Items.Clear();
                if (xtraTabControl1.SelectedButton != null)
                {
                    // The selected tab button's Tag, as a string, filters the rations. With no
                    // selected button, null is passed.
                    rations = GcSpecialtyConfig.GetRations(true, (string)xtraTabControl1.SelectedButton.Tag).ToArray();
                }
                else
                {
                    rations = GcSpecialtyConfig.GetRations(true, null).ToArray();
                }
                // The combo box shows full ration names converted from the short names, so
                // AppSetting.CurRation is matched against full names.
                order = RationNameKeyValueHelper.ConverterRationsShortToFull(rations.ToList());
                cmbRation.Items.AddRange(order.ToArray());
                if (cmbRation.Items.Count > 0)
                {
                    index = 0;
                    if (!string.IsNullOrEmpty(AppSetting.CurRation))
                    {
                        index = cmbRation.Items.IndexOf(AppSetting.CurRation);
                    }
                    // IndexOf returns -1 when the saved ration is not in the list, so the
                    // selection falls back to the first item.
                    if (index < 0)
                    {
                        index = 0;
                    }
                    cmbRation.SelectedIndex = index;
                }
            }
            finally
            {
                cmbRation.SelectedIndexChanged += new EventHandler(comboBox01_SelectedIndexChanged_1);
            }

            if (GuideSettings.Province != null)
            {
                if (!string.IsNullOrEmpty(GuideSettings.Province.Items))
                {
                    cmbProvince.DataSource = GuideSettings.Province.Items.Split(';');
                }
                if (!string.IsNullOrEmpty(GuideSettings.Province.Value))
                {
                    cmbProvince.Text = GuideSettings.Province.Value;
                }
            }

            // The last used file path wins. Otherwise the folder comes from the ration's
            // configured directory, and if that is null, from the general project file path.
            if (string.IsNullOrEmpty(QdPath.LastFilePath))
            {
                StoredPath = GcSpecialtyConfig.GetStoredDirByRation(ShortRation) ?? QdPath.GetProjectFilePath();
            }
            else
            {
                StoredPath = QdPath.LastFilePath;
            }

            // DropDownList limits Text to the listed entries. Index 0 is forced only when nothing
            // is selected yet.
            cmbJsfs.DropDownStyle = ComboBoxStyle.DropDownList;
            if (cmbJsfs.SelectedIndex == -1)
            {
                cmbJsfs.SelectedIndex = 0;
            }
            RefreshTemplateList(ShortRation, cmbJsfs.Text == null ? null : cmbJjlx.Text, cmbJsfs.Text);

            FzdexzItemDelib.DeLib = ShortRation;
        }

        /// <summary>
        /// Does nothing unless both arguments are non-empty and a subfolder named by the first
        /// argument exists under the system info-price path. Each file in that folder gives an
        /// InfoPrice named by the file name without its extension.
        /// </summary>
        private void DefaultLibraryAutoScales(string a, string b)
        {
            string PricePackagePath;
            List<InfoPrice> InfoPrices;
            string countyWithoutEndChar;

            if (string.IsNullOrEmpty(a))
                return;
            if (string.IsNullOrEmpty(b))
                return;
            PricePackagePath = Path.Combine(QdPath.GetSystemInfoPricePath(), a);
            if (!Directory.Exists(PricePackagePath))
                return;
            InfoPrices = Directory.GetFiles(PricePackagePath, "*.*")
                .Select(file => new { Name = Path.GetFileNameWithoutExtension(file), FilePath = file })
                .Select(item => new InfoPrice { Name = item.Name })
                .ToList();

            if (b == "全部")
            {
                InfoPrices.Where(info => true).ToList();
                return;
            }

            // Drops a trailing 市, 县 or 区, checked in that order, so "五华区" becomes "五华" before the
            // name match.
            countyWithoutEndChar = b.TrimEnd('市').TrimEnd('县').TrimEnd('区');
            InfoPrices.Where(info => info.Name.Contains(countyWithoutEndChar)).ToList();
        }

        /// <summary>
        /// WinForms does not allow Items to change while DataSource is bound, so the binding is
        /// cleared first. Items are cleared only for an unbound list.
        /// </summary>
        private void RefreshTemplateList(string ration, string jjlx, string jsfs)
        {
            List<TemplateInfoItem> TMPList;

            if (cmbTemplate.DataSource != null)
            {
                cmbTemplate.DataSource = null;
            }
            else if (cmbTemplate.Items.Count > 0)
            {
                cmbTemplate.Items.Clear();
            }
            // A template is kept only when its specialty, price model and pay-tax mode all equal
            // the arguments exactly. A null argument matches only templates whose field is null.
            TMPList = TemplateManager.GetTemplateList(info => info.SpecialtyName == ration && info.PriceModel == jjlx && info.PayTaxMode == jsfs);
            TMPList.Sort(sortTmplate);

            // The list is bound after sorting, so the first template by Idx is the one shown.
            // Display and value members name TemplateInfoItem properties.
            cmbTemplate.DataSource = TMPList;
            cmbTemplate.DisplayMember = "Name";
            cmbTemplate.ValueMember = "ID";
        }
        /// <summary>
        /// Orders templates by Idx ascending; for example, Idx 3 against 5 returns -1. List.Sort is
        /// not stable, so templates with equal Idx have no fixed order.
        /// </summary>
        private int sortTmplate(TemplateInfoItem a, TemplateInfoItem b)
        {
            if (a.Idx < b.Idx) return -1;
            if (a.Idx > b.Idx) return 1;
            return 0;
        }
        #endregion

        private void btnOk_Click(object sender, EventArgs e)
        {
            string fileName;
            string defaultFolder, suffix, fullPath;

            fileName = txtProjectName.Text.Trim();
            defaultFolder = StoredPath;
            suffix = "";
            // The extension configured for the ration is used, with the default extension as the
            // fallback when it is null. The result is cast to string.
            object extension = GcSpecialtyConfig.GetRationExt(ShortRation, "");
            if (extension == null)
            {
                extension = GcSpecialtyConfig.GetDefaultExt();
            }
            suffix = (string)extension;
            // The ?? keeps Path.Combine from getting null. An empty folder is rejected on the next
            // check, before fullPath is used.
            fullPath = Path.Combine(defaultFolder ?? string.Empty, fileName + suffix);

            if (string.IsNullOrEmpty(defaultFolder))
            {
                MessageBox.Show("路径不能为空！", "计价请求", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                return;
            }
            if (string.IsNullOrEmpty(cmbTemplate.Text))
            {
                MessageBox.Show("价格模板不能为空！", "计价请求", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                return;
            }
            // A relative folder is refused, so folder creation and the existence check below only
            // ever work on absolute paths.
            if (!Path.IsPathRooted(defaultFolder))
            {
                MessageBox.Show("保存文件夹路径不存在!", "计价请求", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                return;
            }
            if (!Directory.Exists(defaultFolder))
            {
                if (MessageBox.Show("保存文件夹不存在，是否创建？", "计价请求", MessageBoxButtons.YesNo, MessageBoxIcon.Question) != System.Windows.Forms.DialogResult.Yes)
                {
                    return;
                }
                // The folder is created only after the user answers Yes. Any other answer leaves
                // the dialog open.
                Directory.CreateDirectory(defaultFolder);
            }
            if (File.Exists(fullPath))
            {
                if (MessageBox.Show("文件已存在，是否覆盖？", "计价请求", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == System.Windows.Forms.DialogResult.No)
                {
                    return;
                }
            }

            // Setting DialogResult closes a modal dialog and reports OK. This happens only after
            // every check has passed.
            CalcModeSetting.Apply(CalcModeSetting.Parse(cmbJsfs.Text));
            this.DialogResult = DialogResult.OK;
        }

        private void btnCancel_Click(object sender, EventArgs e)
        {
            Close();
        }

        /// <summary>
        /// Has an event-handler signature so it can be attached to a form event. Option is always
        /// written with the fixed value 新建项目, and Save persists all four values for Init to read
        /// later.
        /// </summary>
        private void SaveLastSelections(object sender, EventArgs e)
        {
            if (GuideSettings.Province != null)
            {
                GuideSettings.Province.Value = cmbProvince.Text;
            }
            if (GuideSettings.Option != null)
            {
                GuideSettings.Option.Value = "新建项目";
            }
            if (GuideSettings.ProjectMode != null)
            {
                GuideSettings.ProjectMode.Value = cmbJjlx.Text;
            }
            if (GuideSettings.ExtraOption != null)
            {
                GuideSettings.ExtraOption.Value = cmbExtraOption.Text;
            }
            GuideSettings.Save();
        }

        private void btnPassworld_Click(object sender, EventArgs e)
        {
            string password = "";
            // projectPassword changes only when the password form returns true. Otherwise the
            // previous value stays.
            if (RaldaZa.Framework.UIBase.ChangeOrNewPasswordForm.ChangeOrNewPassword(true, ref password, null))
            {
                projectPassword = password;
            }
        }
    }
}
