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
using RaldaZa.QD2013.ProjectManager.LocalData;
using RaldaZa.QD2013.Logic;
using RaldaZa.Utility;
using System.ServiceModel;
using RaldaZa.QDData.WCFService;
using RaldaZa.WorkSpace;
using RaldaZa.QD2013.CommonDataModel;
using RaldaZa.QD2013.GajianLogic;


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
            if (doc == null) return;
            doc.ForEachCatalogs<Dwgc>(dwgc =>
            {
                var list = dwgc.GetCatalogList();
            }, true, true);
        }
        #endregion

        #region 初始化

        /// <summary>
        /// 初始化
        /// </summary>
        public void Init()
        {
            aB1Z1Ri6W8x();
            E3JZl5lSYvl.Text = "DEFAULT_PROJECT_NAME";
            qwNZlvSIBCf.Text = "";

            if (NewProjectHistory.Current != null)
            {
                if (!string.IsNullOrEmpty(NewProjectHistory.BuildUnit.History))
                {
                    // History is stored as one string separated by ';'. Split keeps empty entries,
                    // so "a;;b" yields three items.
                    EMEZltU0nL9.DataSource = NewProjectHistory.BuildUnit.History.Split(new char[] { ';' });
                }
                if (!string.IsNullOrEmpty(NewProjectHistory.BuildUnit.Value))
                {
                    EMEZltU0nL9.Text = NewProjectHistory.BuildUnit.Value;
                }
            }

            if (NewProjectHistory.Category != null)
            {
                // The change handler is detached while the list is rebound so that it does not run
                // for the selection changes that rebinding causes. The finally block reattaches it
                // even if binding throws.
                gBaZlBxhPly.SelectedIndexChanged -= hvkZlZe9ojE;
                try
                {
                    if (!string.IsNullOrEmpty(NewProjectHistory.Category.History))
                    {
                        gBaZlBxhPly.DataSource = NewProjectHistory.Category.History.Split(new char[] { ';' });
                    }
                }
                finally
                {
                    gBaZlBxhPly.SelectedIndexChanged += hvkZlZe9ojE;
                }
                if (!string.IsNullOrEmpty(NewProjectHistory.Category.Value))
                {
                    gBaZlBxhPly.Text = NewProjectHistory.Category.Value;
                }
            }

            //清单库
            f7wZluUEaZG = QdDataCenter.GetListingLibrary(QdDataCenter.ListingLibraryType).ToList();
            // The handler stays detached until all of the clearing, filling and text restoring is
            // done, so it never sees a half-built list.
            hZtZlHhkVMt.SelectedIndexChanged -= BvnZlnEhWxI;
            try
            {
                if (NewProjectHistory.ListingLibrary != null && !string.IsNullOrEmpty(NewProjectHistory.ListingLibrary.Order))
                {
                    var orderlist = NewProjectHistory.ListingLibrary.Order.Split(new char[] { ';' }).ToList();
                    // Names missing from the saved order get IndexOf -1, so they sort before the
                    // saved ones. OrderBy is stable, so ties keep the data-center order. For
                    // example, with order "B;A" and libraries A, B, C, the result is C, B, A.
                    f7wZluUEaZG = f7wZluUEaZG.OrderBy(x => orderlist.IndexOf(x.Name)).ToList();
                }
                hZtZlHhkVMt.Items.Clear();
                // Company libraries are never offered in this list.
                foreach (var t in f7wZluUEaZG.Where(t => !(t is CompanyLibrary)))
                {
                    hZtZlHhkVMt.Items.Add(t.Name);
                }
                if (hZtZlHhkVMt.Items.Count > 0)
                {
                    // The first library is the default, and a non-empty saved value replaces it
                    // below.
                    hZtZlHhkVMt.Text = hZtZlHhkVMt.Items[0].ToString();
                }
                if (NewProjectHistory.ListingLibrary != null && !string.IsNullOrEmpty(NewProjectHistory.ListingLibrary.Value))
                {
                    hZtZlHhkVMt.Text = NewProjectHistory.ListingLibrary.Value;
                }
            }
            finally
            {
                hZtZlHhkVMt.SelectedIndexChanged += BvnZlnEhWxI;
            }

            //专业
            dVhZlJDOo4B.SelectedIndexChanged -= atUZlsVF2RC;
            try
            {
                dVhZlJDOo4B.Items.Clear();
                // The specialties depend on the selected item's Tag. With no selection, the
                // unfiltered list is loaded.
                if (ditZl9Vio9t.SelectedItem != null)
                {
                    dVhZlJDOo4B.Items.AddRange(GcSpecialtyConfig.GetRations(true, (string)ditZl9Vio9t.SelectedItem.Tag).ToArray());
                }
                else
                {
                    dVhZlJDOo4B.Items.AddRange(GcSpecialtyConfig.GetRations(true, null).ToArray());
                }
                if (dVhZlJDOo4B.Items.Count > 0)
                {
                    var index = 0;
                    if (!string.IsNullOrEmpty(NewProjectHistory.Specialty))
                    {
                        // IndexOf returns -1 when the saved specialty is no longer offered.
                        index = dVhZlJDOo4B.Items.IndexOf(NewProjectHistory.Specialty);
                    }
                    if (index < 0)
                    {
                        // In that case the first specialty is used instead.
                        index = 0;
                    }
                    dVhZlJDOo4B.SelectedIndex = index;
                }
            }
            finally
            {
                dVhZlJDOo4B.SelectedIndexChanged += atUZlsVF2RC;
            }

            //地域
            var area = new AreaInfo(NewProjectHistory.AreaName);
            // The handler is detached so that binding the cities does not trigger the city-change
            // logic before the counties exist.
            EinZlbOOXDq.SelectedIndexChanged -= Up3ZlTaMPs6;
            try
            {
                EinZlbOOXDq.DataSource = area.Cities;
            }
            finally
            {
                EinZlbOOXDq.SelectedIndexChanged += Up3ZlTaMPs6;
            }
            // The saved city is applied only after binding, because setting Text earlier would be
            // overwritten by the new DataSource.
            if (NewProjectHistory.City != null && !string.IsNullOrEmpty(NewProjectHistory.City.Value))
            {
                EinZlbOOXDq.Text = NewProjectHistory.City.Value;
            }

            vVjZlA1D4e2.SelectedIndexChanged -= C0sZlLxyFUI;
            try
            {
                // The counties are taken from the city text restored just above, so the city must
                // be set first.
                vVjZlA1D4e2.DataSource = area.GetCounties(EinZlbOOXDq.Text);
            }
            finally
            {
                vVjZlA1D4e2.SelectedIndexChanged += C0sZlLxyFUI;
            }
            if (NewProjectHistory.County != null && !string.IsNullOrEmpty(NewProjectHistory.County.Value))
            {
                vVjZlA1D4e2.Text = NewProjectHistory.County.Value;
            }

            if (NewProjectHistory.ConstructionUnit != null)
            {
                if (!string.IsNullOrEmpty(NewProjectHistory.ConstructionUnit.History))
                {
                    cNXZljB3ADw.DataSource = NewProjectHistory.ConstructionUnit.History.Split(new char[] { ';' });
                }
                if (!string.IsNullOrEmpty(NewProjectHistory.ConstructionUnit.Value))
                {
                    cNXZljB3ADw.Text = NewProjectHistory.ConstructionUnit.Value;
                }
            }

            //文件路径
            if (!string.IsNullOrEmpty(RaldaZa.QD2013.QDCommon.QdPath.LastFilePath))
            {
                StoredPath = RaldaZa.QD2013.QDCommon.QdPath.LastFilePath;
            }
            else
            {
                // The default path depends on the specialty chosen above, so this must come after
                // the specialty list is filled.
                StoredPath = QdPath.GetProjectPath(dVhZlJDOo4B.Text);
            }

            vsiZlNJoybk.DropDownStyle = ComboBoxStyle.DropDownList;
            if (vsiZlNJoybk.SelectedIndex == -1)
            {
                vsiZlNJoybk.SelectedIndex = 0;
            }

            // These loaders read the texts restored above, so they must run last.
            IcrZ1q53HEc(dVhZlJDOo4B.Text, gBaZlBxhPly.Text, vsiZlNJoybk.Text);
            LoadInfoPrice(EinZlbOOXDq.Text, vVjZlA1D4e2.Text);
            LoadCustomInfoPrice();

            gnWZlUKsaMV.InitCq(dVhZlJDOo4B.Text, null, false, true);

            FzdexzItemDelib.DeLib = dVhZlJDOo4B.Text;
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
            // Items cannot be cleared while a DataSource is bound, so a bound list is unbound and
            // an unbound one is cleared.
            if (RtvZlcY4MIN.DataSource != null)
            {
                RtvZlcY4MIN.DataSource = null;
            }
            else if (RtvZlcY4MIN.Items.Count > 0)
            {
                RtvZlcY4MIN.Items.Clear();
            }

            // With no city or no county the list stays empty.
            if (string.IsNullOrEmpty(city)) return;
            if (string.IsNullOrEmpty(county)) return;

            var folder = Path.Combine(QdPath.InfoPriceFolder, city);
            // A city without its own folder also leaves the list empty.
            if (!Directory.Exists(folder)) return;

            var all = Directory.GetFiles(folder, "INFO_PRICE_FILE_PATTERN")
                .Select(x => new { File = x, Name = Path.GetFileNameWithoutExtension(x) })
                .Select(x => new InfoPrice { Name = x.Name, Path = x.File })
                .ToList();

            List<InfoPrice> list;
            if (county == "ALL_COUNTIES")
            {
                list = all.Where(x => x.SupderCode == null).ToList();
            }
            else
            {
                // The trailing 市, 县 and 区 are trimmed in that order, so "江北区" becomes "江北" and
                // matches any file name containing it.
                var countyWithoutEndChar = county.TrimEnd(new char[] { '市' }).TrimEnd(new char[] { '县' }).TrimEnd(new char[] { '区' });
                // Matching is by substring, so one county can match several files.
                list = all.Where(x => x.Name.Contains(countyWithoutEndChar)).ToList();
            }

            // The list is bound even when empty, which leaves the box blank.
            RtvZlcY4MIN.DataSource = list;
            RtvZlcY4MIN.DisplayMember = "Name";
            RtvZlcY4MIN.ValueMember = "Path";
        }

        /// <summary>
        /// 自定义信息价
        /// </summary>
        private void LoadCustomInfoPrice()
        {
            if (mmXZlhLrcaH.DataSource != null)
            {
                mmXZlhLrcaH.DataSource = null;
            }
            else if (mmXZlhLrcaH.Items.Count > 0)
            {
                mmXZlhLrcaH.Items.Clear();
            }

            var list = new List<InfoPrice>();
            var folder = Path.Combine(QdPath.InfoPriceFolder, "CUSTOM_INFO_PRICE_FOLDER");
            if (Directory.Exists(folder))
            {
                // Files in subfolders of the custom folder are included.
                var files = Directory.GetFiles(folder, "CUSTOM_INFO_PRICE_FILE_PATTERN", SearchOption.AllDirectories);
                list.AddRange(files
                    .Select(x => new { File = x, Name = Path.GetFileNameWithoutExtension(x) })
                    .Select(x => new InfoPrice { Name = x.Name, Path = x.File }));
            }

            // An empty list is bound when the folder is absent, so the box is still cleared.
            mmXZlhLrcaH.DataSource = list;
            mmXZlhLrcaH.DisplayMember = "Name";
            mmXZlhLrcaH.ValueMember = "Path";

            HRLZ1xPF1hj();
        }


        #endregion
    }
}
