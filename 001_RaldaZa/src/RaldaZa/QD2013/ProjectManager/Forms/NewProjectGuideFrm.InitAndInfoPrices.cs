/*
 * Fills the new-project wizard from saved guide settings, app settings, the area config file and
 * the info-price folders. Before it fills a combo, Init detaches that combo's SelectedIndexChanged
 * handler and reattaches it in a finally block, so the fill itself does not run the handler. The
 * steps depend on order. The ration combo is settled before StoredPath and LoadTemplates read it,
 * the province before the city list, and cmbExtraOption before InitCountyInfoPrice reads its text.
 * LoadInfoPriceList binds every file under the info-price root and then calls
 * SelectInfoPriceByDate.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using RaldaZa.Framework.UIBase;
using RaldaZa.QD2013.DataCenter;
using RaldaZa.QD2013.Model.DataCenter;
using RaldaZa.QD2013.QDCommon;

namespace RaldaZa.QD2013.ProjectManager.Forms
{
    /// <summary>
    /// 新建工程向导窗体
    /// </summary>
    public partial class NewProjectGuideFrm : Form
    {
        /// <summary>
        /// Expects CreateBarButton's buttons to exist before cmbRation is filled, because the
        /// ration list depends on the selected bar button.
        /// </summary>
        public void Init()
        {
            CreateBarButton();
            txtProjectName.Text = "";
            txtProjectLocation.Text = "";

            // Each guide setting is skipped when null. Items split on ';' give one entry each, so
            // "A;B" gives two. Value is applied afterwards so that it selects among those entries.
            if (GuideSettings.Ration != null)
            {
                if (!string.IsNullOrEmpty(GuideSettings.Ration.Items))
                    rFWZ1V35LH2.DataSource = GuideSettings.Ration.Items.Split(';');
                if (!string.IsNullOrEmpty(GuideSettings.Ration.Value))
                    rFWZ1V35LH2.Text = GuideSettings.Ration.Value;
            }

            if (GuideSettings.ProjectMode != null)
            {
                // comboBox1_SelectedIndexChanged is reattached before Text is set, so the saved
                // value can raise it while the data-source swap cannot.
                cmbJjlx.SelectedIndexChanged -= comboBox1_SelectedIndexChanged;
                try
                {
                    if (!string.IsNullOrEmpty(GuideSettings.ProjectMode.Items))
                        cmbJjlx.DataSource = GuideSettings.ProjectMode.Items.Split(';');
                }
                finally
                {
                    cmbJjlx.SelectedIndexChanged += comboBox1_SelectedIndexChanged;
                }
                if (!string.IsNullOrEmpty(GuideSettings.ProjectMode.Value))
                    cmbJjlx.Text = GuideSettings.ProjectMode.Value;
            }

            // Replaces the listingLibraries field with a list that can be reordered.
            listingLibraries = QdDataCenter.GetListingLibrary(AppSetting.CurProvince).ToList();

            cmbExtraOption.SelectedIndexChanged -= SaveGuideSettings;
            try
            {
                if (GuideSettings.ExtraOption != null &&
                    !string.IsNullOrEmpty(GuideSettings.ExtraOption.Order))
                {
                    // Names missing from the saved order get IndexOf -1 and sort first, and
                    // OrderBy keeps ties in their original order. With Order "B;A" and libraries
                    // [A, C, B], the result is [C, B, A].
                    List<string> orderlist = GuideSettings.ExtraOption.Order.Split(';').ToList();
                    listingLibraries = listingLibraries.OrderBy(c => orderlist.IndexOf(c.Name)).ToList();
                }

                cmbExtraOption.Items.Clear();
                // Only these two library names become options. If neither exists, the combo stays
                // empty unless a saved Value sets its text.
                foreach (var item in listingLibraries.Where(c =>
                    c.Name == "定额2012" ||
                    c.Name == "市政定额2012"))
                {
                    cmbExtraOption.Items.Add(item.Name);
                }
                // The first option is the default, and a saved Value overrides it.
                if (cmbExtraOption.Items.Count > 0)
                    cmbExtraOption.Text = cmbExtraOption.Items[0].ToString();
                if (GuideSettings.ExtraOption != null &&
                    !string.IsNullOrEmpty(GuideSettings.ExtraOption.Value))
                    cmbExtraOption.Text = GuideSettings.ExtraOption.Value;
            }
            finally
            {
                cmbExtraOption.SelectedIndexChanged += SaveGuideSettings;
            }

            cmbRation.SelectedIndexChanged -= RationChanged;
            try
            {
                cmbRation.Items.Clear();
                // A null SelectedButton asks GetRations for the list without a specialty.
                if (outlookBarCtrl1.SelectedButton != null)
                    cmbRation.Items.AddRange(GcSpecialtyConfig.GetRations(true, outlookBarCtrl1.SelectedButton.Text).ToArray());
                else
                    cmbRation.Items.AddRange(GcSpecialtyConfig.GetRations(true, null).ToArray());

                if (cmbRation.Items.Count > 0)
                {
                    // If CurRation is empty or not in the list, the index falls back to 0.
                    int i = 0;
                    if (!string.IsNullOrEmpty(AppSetting.CurRation))
                        i = cmbRation.Items.IndexOf(AppSetting.CurRation);
                    if (i < 0)
                        i = 0;
                    cmbRation.SelectedIndex = i;
                }
            }
            finally
            {
                cmbRation.SelectedIndexChanged += RationChanged;
            }

            // The area config is read once and used for both the province and city lists.
            AreaInfo areainfo = new AreaInfo(QdPath.GetCurAreaConfigFile());

            cmbProvince.SelectedIndexChanged -= ProvinceChanged;
            try
            {
                cmbProvince.DataSource = areainfo.GetCities();
            }
            finally
            {
                cmbProvince.SelectedIndexChanged += ProvinceChanged;
            }
            // The saved province is applied after ProvinceChanged is reattached, so a changed
            // selection can run that handler.
            if (GuideSettings.Province != null && !string.IsNullOrEmpty(GuideSettings.Province.Value))
                cmbProvince.Text = GuideSettings.Province.Value;

            cmbCity.SelectedIndexChanged -= CityChanged;
            try
            {
                // The county list is read from cmbProvince.Text as it is now, so the province must
                // already be settled.
                cmbCity.DataSource = areainfo.GetCounties(cmbProvince.Text);
            }
            finally
            {
                cmbCity.SelectedIndexChanged += CityChanged;
            }
            if (GuideSettings.City != null && !string.IsNullOrEmpty(GuideSettings.City.Value))
                cmbCity.Text = GuideSettings.City.Value;

            if (GuideSettings.CalcMode != null)
            {
                if (!string.IsNullOrEmpty(GuideSettings.CalcMode.Items))
                    cmbCalcMode.DataSource = GuideSettings.CalcMode.Items.Split(';');
                if (!string.IsNullOrEmpty(GuideSettings.CalcMode.Value))
                    cmbCalcMode.Text = GuideSettings.CalcMode.Value;
            }

            // The last used path wins. Otherwise the ration's stored directory is used, or the
            // project file path when that returns null.
            if (string.IsNullOrEmpty(QdPath.LastFilePath))
                StoredPath = GcSpecialtyConfig.GetStoredDirByRation(cmbRation.Text) ?? QdPath.GetProjectFilePath();
            else
                StoredPath = QdPath.LastFilePath;

            cmbJsfs.DropDownStyle = ComboBoxStyle.DropDownList;
            if (cmbJsfs.SelectedIndex == -1)
                cmbJsfs.SelectedIndex = 0;

            // These loads run last so that they read the settled texts of every combo.
            LoadTemplates(cmbRation.Text, cmbJjlx.Text, cmbJsfs.Text);
            InitCountyInfoPrice(cmbProvince.Text, cmbCity.Text);
            LoadInfoPriceList();
            FzdexzItemDelib.DeLib = cmbRation.Text;
        }

        #region Private Methods

        /// <summary>
        /// 初始化工程地区
        /// </summary>
        /// <param name="city">城市</param>
        /// <param name="county">区县</param>
        private void InitCountyInfoPrice(string city, string county)
        {
            List<InfoPrice> list;

            // A bound combo has its DataSource removed rather than its Items cleared, because
            // WinForms does not allow changing Items while a DataSource is set.
            if (cmbCountyInfoPrice.DataSource != null)
                cmbCountyInfoPrice.DataSource = null;
            else if (cmbCountyInfoPrice.Items.Count > 0)
                cmbCountyInfoPrice.Items.Clear();

            // With no city or county, or no folder for the city, the combo stays empty.
            if (string.IsNullOrEmpty(city) || string.IsNullOrEmpty(county))
                return;

            string cityPath = Path.Combine(QdPath.GetSystemInfoPricePath(), city);
            if (!Directory.Exists(cityPath))
                return;

            // Only files directly in the city folder are read. Each becomes an InfoPrice named by
            // its file name without extension.
            List<InfoPrice> allPrices = Directory.GetFiles(cityPath, "")
                .Select(f => new { Name = Path.GetFileNameWithoutExtension(f), FullName = f })
                .Select(x => new InfoPrice { Name = x.Name, Path = x.FullName })
                .ToList();

            // The selected rate book is checked here; when it is the municipal one, files are
            // picked by SpecName instead of by county name.
            if (cmbExtraOption.Text == "市政定额2012")
            {
                list = allPrices.Where(c => c.Dq == "市政专业").ToList();
            }
            else
            {
                // Trailing suffix characters are stripped in this order, so "昆山市" becomes "昆山" and
                // any file name containing "昆山" matches.
                string countyWithoutEndChar = county.TrimEnd('市').TrimEnd('县').TrimEnd('区');
                list = allPrices.Where(c => c.Name != null && c.Name.Contains(countyWithoutEndChar)).ToList();
            }

            cmbCountyInfoPrice.DataSource = list;
            cmbCountyInfoPrice.DisplayMember = "";
            cmbCountyInfoPrice.ValueMember = "";
        }
        #endregion Private Methods

        /// <summary>
        /// Lists files from the whole info-price tree, subfolders included, unlike the single city
        /// folder read by InitCountyInfoPrice.
        /// </summary>
        private void LoadInfoPriceList()
        {
            if (cmbInfoPrice.DataSource != null)
                cmbInfoPrice.DataSource = null;
            else if (cmbInfoPrice.Items.Count > 0)
                cmbInfoPrice.Items.Clear();

            List<InfoPrice> plist = new List<InfoPrice>();
            string folder = Path.Combine(QdPath.GetSystemInfoPricePath(), "");
            // A missing folder still binds an empty list, so the combo is cleared either way.
            if (Directory.Exists(folder))
            {
                string[] files = Directory.GetFiles(folder, "", SearchOption.AllDirectories);
                plist.AddRange(files
                    .Select(f => new { Name = Path.GetFileNameWithoutExtension(f), FullName = f })
                    .Select(x => new InfoPrice { Name = x.Name, Path = x.FullName }));
            }

            cmbInfoPrice.DataSource = plist;
            cmbInfoPrice.DisplayMember = "";
            cmbInfoPrice.ValueMember = "";
            // Runs after binding so that it can choose among the listed entries.
            SelectInfoPriceByDate();
        }
    }
}
