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
        public void Init()
        {
            CreateBarButton();
            GAPZ1Jb5imT.Text = "";
            HOcZ1KeimW7.Text = "";

            if (GuideSettings.Ration != null)
            {
                if (!string.IsNullOrEmpty(GuideSettings.Ration.Items))
                    rFWZ1V35LH2.DataSource = GuideSettings.Ration.Items.Split(';');
                if (!string.IsNullOrEmpty(GuideSettings.Ration.Value))
                    rFWZ1V35LH2.Text = GuideSettings.Ration.Value;
            }

            if (GuideSettings.ProjectMode != null)
            {
                // The handler is detached during each rebinding so that setting DataSource doesn't
                // run selection logic before the form is filled; finally reattaches it even if
                // loading throws.
                AhZZ1kuaxCB.SelectedIndexChanged -= comboBox1_SelectedIndexChanged;
                try
                {
                    if (!string.IsNullOrEmpty(GuideSettings.ProjectMode.Items))
                        AhZZ1kuaxCB.DataSource = GuideSettings.ProjectMode.Items.Split(';');
                }
                finally
                {
                    AhZZ1kuaxCB.SelectedIndexChanged += comboBox1_SelectedIndexChanged;
                }
                if (!string.IsNullOrEmpty(GuideSettings.ProjectMode.Value))
                    AhZZ1kuaxCB.Text = GuideSettings.ProjectMode.Value;
            }

            KFqZ1nf6Yin = QdDataCenter.GetListingLibrary(AppSetting.CurProvince).ToList();

            B2SZ1od1c3l.SelectedIndexChanged -= SaveGuideSettings;
            try
            {
                if (GuideSettings.ExtraOption != null &&
                    !string.IsNullOrEmpty(GuideSettings.ExtraOption.Order))
                {
                    List<string> orderlist = GuideSettings.ExtraOption.Order.Split(';').ToList();
                    // Libraries missing from the saved order get IndexOf -1 and sort ahead of
                    // every saved name; OrderBy is stable, so ties keep their original order.
                    KFqZ1nf6Yin = KFqZ1nf6Yin.OrderBy(c => orderlist.IndexOf(c.Name)).ToList();
                }

                B2SZ1od1c3l.Items.Clear();
                // Only these two rate books are offered, whatever else the province supplies.
                foreach (var item in KFqZ1nf6Yin.Where(c =>
                    c.Name == "定额2012" ||
                    c.Name == "市政定额2012"))
                {
                    B2SZ1od1c3l.Items.Add(item.Name);
                }
                if (B2SZ1od1c3l.Items.Count > 0)
                    B2SZ1od1c3l.Text = B2SZ1od1c3l.Items[0].ToString();
                // A saved choice overrides the first-item default; Text is set while the handler
                // is detached, so no change event fires.
                if (GuideSettings.ExtraOption != null &&
                    !string.IsNullOrEmpty(GuideSettings.ExtraOption.Value))
                    B2SZ1od1c3l.Text = GuideSettings.ExtraOption.Value;
            }
            finally
            {
                B2SZ1od1c3l.SelectedIndexChanged += SaveGuideSettings;
            }

            jiTZ159hJ48.SelectedIndexChanged -= RationChanged;
            try
            {
                jiTZ159hJ48.Items.Clear();
                if (outlookBarCtrl1.SelectedButton != null)
                    jiTZ159hJ48.Items.AddRange(GcSpecialtyConfig.GetRations(true, outlookBarCtrl1.SelectedButton.Text).ToArray());
                else
                    jiTZ159hJ48.Items.AddRange(GcSpecialtyConfig.GetRations(true, null).ToArray());

                if (jiTZ159hJ48.Items.Count > 0)
                {
                    int i = 0;
                    // A saved rate book that is no longer in the list gives index -1 and falls
                    // back to the first item.
                    if (!string.IsNullOrEmpty(AppSetting.CurRation))
                        i = jiTZ159hJ48.Items.IndexOf(AppSetting.CurRation);
                    if (i < 0)
                        i = 0;
                    jiTZ159hJ48.SelectedIndex = i;
                }
            }
            finally
            {
                jiTZ159hJ48.SelectedIndexChanged += RationChanged;
            }

            AreaInfo areainfo = new AreaInfo(QdPath.GetCurAreaConfigFile());

            ryMZ1t4S8bY.SelectedIndexChanged -= ProvinceChanged;
            try
            {
                ryMZ1t4S8bY.DataSource = areainfo.GetCities();
            }
            finally
            {
                ryMZ1t4S8bY.SelectedIndexChanged += ProvinceChanged;
            }
            if (GuideSettings.Province != null && !string.IsNullOrEmpty(GuideSettings.Province.Value))
                ryMZ1t4S8bY.Text = GuideSettings.Province.Value;

            cCpZ1mbWPwR.SelectedIndexChanged -= CityChanged;
            try
            {
                // Counties are loaded for whichever city ended up in the box, so the saved city
                // has to be restored before this step.
                cCpZ1mbWPwR.DataSource = areainfo.GetCounties(ryMZ1t4S8bY.Text);
            }
            finally
            {
                cCpZ1mbWPwR.SelectedIndexChanged += CityChanged;
            }
            // The saved county is applied only after the county list for that city is bound,
            // otherwise Text could not match an item.
            if (GuideSettings.City != null && !string.IsNullOrEmpty(GuideSettings.City.Value))
                cCpZ1mbWPwR.Text = GuideSettings.City.Value;

            if (GuideSettings.CalcMode != null)
            {
                if (!string.IsNullOrEmpty(GuideSettings.CalcMode.Items))
                    tUJZ1vJflIp.DataSource = GuideSettings.CalcMode.Items.Split(';');
                if (!string.IsNullOrEmpty(GuideSettings.CalcMode.Value))
                    tUJZ1vJflIp.Text = GuideSettings.CalcMode.Value;
            }

            // Without a remembered file path, the storage folder is derived from the selected rate
            // book, which is why this runs after the rate book is restored.
            if (string.IsNullOrEmpty(QdPath.LastFilePath))
                StoredPath = GcSpecialtyConfig.GetStoredDirByRation(jiTZ159hJ48.Text) ?? QdPath.GetProjectFilePath();
            else
                StoredPath = QdPath.LastFilePath;

            ry3Z1c3Jw9y.DropDownStyle = ComboBoxStyle.DropDownList;
            // DropDownList allows no free text, so the first entry is forced when nothing is
            // selected; this assumes the box has at least one item.
            if (ry3Z1c3Jw9y.SelectedIndex == -1)
                ry3Z1c3Jw9y.SelectedIndex = 0;

            // These calls run last because they read the restored rate book, template, city and
            // county values.
            LoadTemplates(jiTZ159hJ48.Text, AhZZ1kuaxCB.Text, ry3Z1c3Jw9y.Text);
            InitCountyInfoPrice(ryMZ1t4S8bY.Text, cCpZ1mbWPwR.Text);
            LoadInfoPriceList();
            FzdexzItemDelib.DeLib = jiTZ159hJ48.Text;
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

            // A bound list can't be cleared through Items, so the binding is dropped first; the
            // Items collection is only cleared when nothing is bound.
            if (uPPZ1CyBd5K.DataSource != null)
                uPPZ1CyBd5K.DataSource = null;
            else if (uPPZ1CyBd5K.Items.Count > 0)
                uPPZ1CyBd5K.Items.Clear();

            // With no city or county the list stays empty, because it was already cleared above.
            if (string.IsNullOrEmpty(city) || string.IsNullOrEmpty(county))
                return;

            string cityPath = Path.Combine(QdPath.GetSystemInfoPricePath(), city);
            if (!Directory.Exists(cityPath))
                return;

            // Only files directly in the city folder are listed, not subfolders, and each one's
            // name without extension becomes the DeLibName that the county filter matches.
            List<InfoPrice> allPrices = Directory.GetFiles(cityPath, "")
                .Select(f => new { Name = Path.GetFileNameWithoutExtension(f), FullName = f })
                .Select(x => new InfoPrice { Name = x.Name, Path = x.FullName })
                .ToList();

            // The selected rate book is checked here; when it is the municipal one, files are
            // picked by SpecName instead of by county name.
            if (B2SZ1od1c3l.Text == "市政定额2012")
            {
                list = allPrices.Where(c => c.Dq == "市政专业").ToList();
            }
            else
            {
                // Only a single trailing 市, 县 or 区 is stripped, and at most one of each in that
                // order, so a name like "城区" becomes "城" and matches any file whose name contains
                // that stem.
                string countyWithoutEndChar = county.TrimEnd('市').TrimEnd('县').TrimEnd('区');
                list = allPrices.Where(c => c.Name != null && c.Name.Contains(countyWithoutEndChar)).ToList();
            }

            uPPZ1CyBd5K.DataSource = list;
            uPPZ1CyBd5K.DisplayMember = "";
            uPPZ1CyBd5K.ValueMember = "";
        }
        #endregion Private Methods

        /// <summary>
        /// Rebuilds the full price-file list from every subfolder of the price-information path,
        /// unlike the per-city list, which reads one folder only.
        /// </summary>
        private void LoadInfoPriceList()
        {
            if (avkZ1yIjQUl.DataSource != null)
                avkZ1yIjQUl.DataSource = null;
            else if (avkZ1yIjQUl.Items.Count > 0)
                avkZ1yIjQUl.Items.Clear();

            List<InfoPrice> plist = new List<InfoPrice>();
            string folder = Path.Combine(QdPath.GetSystemInfoPricePath(), "");
            if (Directory.Exists(folder))
            {
                string[] files = Directory.GetFiles(folder, "", SearchOption.AllDirectories);
                plist.AddRange(files
                    .Select(f => new { Name = Path.GetFileNameWithoutExtension(f), FullName = f })
                    .Select(x => new InfoPrice { Name = x.Name, Path = x.FullName }));
            }

            avkZ1yIjQUl.DataSource = plist;
            avkZ1yIjQUl.DisplayMember = "";
            avkZ1yIjQUl.ValueMember = "";
            SelectInfoPriceByDate();
        }
    }
}
