/*
 * Fills the new-project form's dropdowns from guide settings, the current province's listing
 * libraries, the specialty configuration and the area configuration. It then loads the guide
 * price, info price and custom info price lists that depend on those choices. Most combos have
 * their SelectedIndexChanged handler detached while items are bound and reattached in a finally
 * block, so filling them fires no handler and the handler comes back even if loading throws.
 * Init's order matters because later steps read the text of combos filled earlier. LoadInfoPrice
 * and LoadCustomInfoPrice drop any earlier binding before binding a fresh list of InfoPrice
 * objects, shown by Name with Path as value.
 */
using RaldaZa.QD2013.DataCenter;
using RaldaZa.QD2013.Model;
using RaldaZa.QD2013.QDCommon;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using RaldaZa.QD2013.Model.DataCenter;
using RaldaZa.Utility;
using System.ServiceModel;


namespace RaldaZa.QD2013.ProjectManager.Forms
{
    public partial class NewProjectFrm_cq : Form
    {
        #region 项目管理
        /// <summary>
        /// 保存工程管理文件
        /// </summary>
        private void SaveGcgl(Document doc)
        {
            // A null document is ignored.
            if (doc == null) return;
            doc.ForEachCatalogs<Dwgc>(dwgc =>
            {
                var list = dwgc.GetCatalogs();
            }, true, true);
        }
        #endregion

        #region 初始化

        /// <summary>
        /// 初始化
        /// </summary>
        public void Init()
        {
            InitOutlookBar();
            txtProjectName.Text = "DEFAULT_PROJECT_NAME";
            qwNZlvSIBCf.Text = "";

            if (GuideSettings.Current != null)
            {
                if (!string.IsNullOrEmpty(GuideSettings.BuildUnit.Items))
                {
                    // Choices come from a semicolon-separated Items string; a non-empty Value then
                    // sets the shown text.
                    cmbBuildUnit.DataSource = GuideSettings.BuildUnit.Items.Split(new char[] { ';' });
                }
                if (!string.IsNullOrEmpty(GuideSettings.BuildUnit.Value))
                {
                    cmbBuildUnit.Text = GuideSettings.BuildUnit.Value;
                }
            }

            if (GuideSettings.ProjectMode != null)
            {
                // The handler is off only while the data source is bound; setting Text afterwards
                // runs with it attached again.
                cmbCostProgram.SelectedIndexChanged -= Jjlx_SelectedIndexChanged;
                try
                {
                    if (!string.IsNullOrEmpty(GuideSettings.ProjectMode.Items))
                    {
                        cmbCostProgram.DataSource = GuideSettings.ProjectMode.Items.Split(new char[] { ';' });
                    }
                }
                finally
                {
                    cmbCostProgram.SelectedIndexChanged += Jjlx_SelectedIndexChanged;
                }
                if (!string.IsNullOrEmpty(GuideSettings.ProjectMode.Value))
                {
                    cmbCostProgram.Text = GuideSettings.ProjectMode.Value;
                }
            }

            //清单库
            listingLibraries = QdDataCenter.GetListingLibrary(AppSetting.CurProvince).ToList();
            cmbList.SelectedIndexChanged -= SaveDefaultButton_Click;
            try
            {
                if (GuideSettings.ExtraOption != null && !string.IsNullOrEmpty(GuideSettings.ExtraOption.Order))
                {
                    // Libraries are ranked by position in the semicolon-separated Order list. A
                    // name not in the list gets IndexOf -1 and sorts first, and stable ordering
                    // keeps such names in their original order. Example: Order "B;A" with
                    // libraries A, B, C gives C, B, A.
                    var orderlist = GuideSettings.ExtraOption.Order.Split(new char[] { ';' }).ToList();
                    listingLibraries = listingLibraries.OrderBy(x => orderlist.IndexOf(x.Name)).ToList();
                }
                cmbList.Items.Clear();
                // Only libraries with IsUserAdded equal to 0 are offered.
                foreach (var t in listingLibraries.Where(t => t.IsUserAdded == 0))
                {
                    cmbList.Items.Add(t.Name);
                }
                if (cmbList.Items.Count > 0)
                {
                    // The first library is the default, which a non-empty ExtraOption.Value then
                    // overrides.
                    cmbList.Text = cmbList.Items[0].ToString();
                }
                if (GuideSettings.ExtraOption != null && !string.IsNullOrEmpty(GuideSettings.ExtraOption.Value))
                {
                    cmbList.Text = GuideSettings.ExtraOption.Value;
                }
            }
            finally
            {
                cmbList.SelectedIndexChanged += SaveDefaultButton_Click;
            }

            //专业
            cmbCalculationRule.SelectedIndexChanged -= Ration_SelectedIndexChanged;
            try
            {
                cmbCalculationRule.Items.Clear();
                // Rations are filtered by the Tag of the selected outlook bar button, or
                // unfiltered through a null argument when no button is selected.
                if (outlookBar1.SelectedButton != null)
                {
                    cmbCalculationRule.Items.AddRange(GcSpecialtyConfig.GetRations(true, (string)outlookBar1.SelectedButton.Tag).ToArray());
                }
                else
                {
                    cmbCalculationRule.Items.AddRange(GcSpecialtyConfig.GetRations(true, null).ToArray());
                }
                if (cmbCalculationRule.Items.Count > 0)
                {
                    var index = 0;
                    if (!string.IsNullOrEmpty(AppSetting.CurRation))
                    {
                        index = cmbCalculationRule.Items.IndexOf(AppSetting.CurRation);
                    }
                    // IndexOf gives -1 when CurRation is not among the items, so selection falls
                    // back to the first entry.
                    if (index < 0)
                    {
                        index = 0;
                    }
                    cmbCalculationRule.SelectedIndex = index;
                }
            }
            finally
            {
                cmbCalculationRule.SelectedIndexChanged += Ration_SelectedIndexChanged;
            }

            //地域
            var area = new AreaInfo(QdPath.GetCurAreaConfigFile());
            cmbAreaCategory.SelectedIndexChanged -= LocalRation_SelectedIndexChanged;
            try
            {
                cmbAreaCategory.DataSource = area.GetCities();
            }
            finally
            {
                cmbAreaCategory.SelectedIndexChanged += LocalRation_SelectedIndexChanged;
            }
            // The province is set before counties are loaded, because the county list below is
            // built from cmbAreaCategory.Text.
            if (GuideSettings.Province != null && !string.IsNullOrEmpty(GuideSettings.Province.Value))
            {
                cmbAreaCategory.Text = GuideSettings.Province.Value;
            }

            cmbCity.SelectedIndexChanged -= QdLib_SelectedIndexChanged;
            try
            {
                // Counties are taken from whatever area text is current at this point.
                cmbCity.DataSource = area.GetCounties(cmbAreaCategory.Text);
            }
            finally
            {
                cmbCity.SelectedIndexChanged += QdLib_SelectedIndexChanged;
            }
            if (GuideSettings.City != null && !string.IsNullOrEmpty(GuideSettings.City.Value))
            {
                cmbCity.Text = GuideSettings.City.Value;
            }

            if (GuideSettings.ConstructionUnit != null)
            {
                if (!string.IsNullOrEmpty(GuideSettings.ConstructionUnit.Items))
                {
                    cmbConstructionUnit.DataSource = GuideSettings.ConstructionUnit.Items.Split(new char[] { ';' });
                }
                if (!string.IsNullOrEmpty(GuideSettings.ConstructionUnit.Value))
                {
                    cmbConstructionUnit.Text = GuideSettings.ConstructionUnit.Value;
                }
            }

            //文件路径
            if (!string.IsNullOrEmpty(QdPath.LastFilePath))
            {
                // The last used path wins. Otherwise the ration's stored directory is used, and
                // when that is null the default project file path.
                StoredPath = QdPath.LastFilePath;
            }
            else
            {
                StoredPath = GcSpecialtyConfig.GetStoredDirByRation(cmbCalculationRule.Text) ?? QdPath.GetProjectFilePath();
            }

            cmbTaxs.DropDownStyle = ComboBoxStyle.DropDownList;
            // With DropDownList style the text cannot be typed, so the first tax option is
            // selected when nothing is.
            if (cmbTaxs.SelectedIndex == -1)
            {
                cmbTaxs.SelectedIndex = 0;
            }

            // Each loader reads the texts settled above, so these calls must come after all combos
            // are filled.
            LoadGuidePrice(cmbCalculationRule.Text, cmbCostProgram.Text, cmbTaxs.Text);
            LoadInfoPrice(cmbAreaCategory.Text, cmbCity.Text);
            LoadCustomInfoPrice();

            // The same ration text drives gkTzCtrl1 and FzdexzItemDelib.DeLib.
            gkTzCtrl1.InitCqDwgc(cmbCalculationRule.Text, null, false, true);

            FzdexzItemDelib.DeLib = cmbCalculationRule.Text;
        }

        #endregion

        #region 文件

        /// <summary>
        /// 信息价
        /// </summary>
        /// <param name="city"></param>
        /// <param name="county"></param>
        private void LoadInfoPrice(string city, string county)
        {
            // A bound ComboBox rejects Items.Clear, so the data source is released first; only an
            // unbound combo has its items cleared.
            if (cmbInfoPriceFile.DataSource != null)
            {
                cmbInfoPriceFile.DataSource = null;
            }
            else if (cmbInfoPriceFile.Items.Count > 0)
            {
                cmbInfoPriceFile.Items.Clear();
            }

            // An empty city or county, or a missing city folder, leaves the combo empty.
            if (string.IsNullOrEmpty(city)) return;
            if (string.IsNullOrEmpty(county)) return;

            var folder = Path.Combine(QdPath.GetSystemInfoPricePath(), city);
            if (!Directory.Exists(folder)) return;

            // Only files directly in the city folder are listed, each named by its file name
            // without extension.
            var all = Directory.GetFiles(folder, "INFO_PRICE_FILE_PATTERN")
                .Select(x => new { File = x, Name = Path.GetFileNameWithoutExtension(x) })
                .Select(x => new InfoPrice { Name = x.Name, Path = x.File })
                .ToList();

            List<InfoPrice> list;
            if (county == "ALL_COUNTIES")
            {
                // The all-counties choice keeps entries whose Dq is null.
                list = all.Where(x => x.Dq == null).ToList();
            }
            else
            {
                // Trailing 市, then 县, then 区 characters are trimmed before matching. Example: a
                // county text "X区" becomes "X", and every file whose name contains "X" is listed.
                var countyWithoutEndChar = county.TrimEnd(new char[] { '市' }).TrimEnd(new char[] { '县' }).TrimEnd(new char[] { '区' });
                list = all.Where(x => x.Name.Contains(countyWithoutEndChar)).ToList();
            }

            cmbInfoPriceFile.DataSource = list;
            cmbInfoPriceFile.DisplayMember = "Name";
            cmbInfoPriceFile.ValueMember = "Path";
        }

        /// <summary>
        /// 自定义信息价
        /// </summary>
        private void LoadCustomInfoPrice()
        {
            if (cmbCustomInfoPrice.DataSource != null)
            {
                cmbCustomInfoPrice.DataSource = null;
            }
            else if (cmbCustomInfoPrice.Items.Count > 0)
            {
                cmbCustomInfoPrice.Items.Clear();
            }

            var list = new List<InfoPrice>();
            // Subfolders are searched too; a missing folder still binds an empty list.
            var folder = Path.Combine(QdPath.GetSystemInfoPricePath(), "CUSTOM_INFO_PRICE_FOLDER");
            if (Directory.Exists(folder))
            {
                var files = Directory.GetFiles(folder, "CUSTOM_INFO_PRICE_FILE_PATTERN", SearchOption.AllDirectories);
                list.AddRange(files
                    .Select(x => new { File = x, Name = Path.GetFileNameWithoutExtension(x) })
                    .Select(x => new InfoPrice { Name = x.Name, Path = x.File }));
            }

            cmbCustomInfoPrice.DataSource = list;
            cmbCustomInfoPrice.DisplayMember = "Name";
            cmbCustomInfoPrice.ValueMember = "Path";

            // Default values are applied only after the custom list is bound.
            LoadDefaultValueByDefaultPrice();
        }


        #endregion
    }
}
