/*
 * Loads report group configuration from two XML files and saves it back: one file under the
 * current province's report folder, and one per-user file. The per-user file is seeded from a
 * template copy the first time. The constructor builds the three file paths and reads both files
 * at once. Callers then query the group lists by name and call SaveConfig to write the loaded
 * documents back to the same paths.
 */
using RaldaZa.QD2013.QDCommon;
using RaldaZa.QD2013.Report.Common;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Xml.Linq;
using System.Windows.Forms;
using System.IO;

namespace RaldaZa.QD2013.Report.GenerateNewData
{
    /// <summary>
    /// 报表配置帮助类
    /// </summary>
    public class ReportConfigHelper
    {
        /// <summary>
        /// 获取当前省份报表配置的目录
        /// </summary>
        /// <returns></returns>
        public static string GetCurrentProvinceReportRootPath()
        {
            return Path.Combine(QdPath.GetCurrentProvincePath(), DataSetHelper.reportCatalogName);
        }
        /// <summary>
        /// 获取当前软件中用户报表配置的目录
        /// </summary>
        /// <returns></returns>
        public static string GetCurrentUserReportRootPath()
        {
            string reportPath = Path.Combine(QdPath.GetUserFilePath(), DataSetHelper.reportCatalogName);
            // The user report folder is created on demand, so the user file path built in the
            // constructor always points into an existing directory.
            if (!Directory.Exists(reportPath))
            {
                Directory.CreateDirectory(reportPath);
            }
            return reportPath;
        }

        /// <summary>
        /// 获取当前省份生成Xls的报表缓存目录
        /// </summary>
        /// <returns></returns>
        public static string GetCurrentXlsReportCachePath()
        {
            // Appends the catalog name a second time, so the cache folder is nested inside the
            // province report root under the same name.
            return Path.Combine(GetCurrentProvinceReportRootPath(), DataSetHelper.reportCatalogName);
        }
        /// <summary>
        /// 省市报表配置
        /// </summary>
        public List<ReportGroup> ReportGroups { get; set; }
        /// <summary>
        /// 用户自定义报表配置
        /// </summary>
        public List<ReportGroup> UserReportGroups { get; set; }
        /// <summary>
        /// 报表文件配置中的项目名
        /// </summary>
        const string item = "item";

        private string dataBaseFilePath;
        private string userReportPortectFile;
        private string dataMbReportFile;
        /// <summary>
        /// Kept only when the matching file existed at load time; SaveConfig uses null here to skip
        /// writing that file.
        /// </summary>
        private System.Xml.Linq.XElement dataBaseDoc;
        private System.Xml.Linq.XElement userReportDoc;
        /// <summary>
        /// 默认构造函数
        /// </summary>
        public ReportConfigHelper()
        {
            dataBaseFilePath = Path.Combine(GetCurrentProvinceReportRootPath(), DataSetHelper.xlsxReportProjectFileName);
            userReportPortectFile = Path.Combine(GetCurrentUserReportRootPath(), DataSetHelper.xlsxReportProjectFileName);
            dataMbReportFile = Path.Combine(QdPath.GetDataMbFile(), DataSetHelper.xlsxReportProjectFileName);

            ReportGroups = new List<ReportGroup>();
            UserReportGroups = new List<ReportGroup>();
            // Paths must be assigned and lists created before this call, because Reader adds to
            // the lists and reads the paths.
            Reader();
        }
        /// <summary>
        /// 读取报表配置文件
        /// </summary>
        private void Reader()
        {
            //读取省市配置
            if (File.Exists(dataBaseFilePath))
            {
                dataBaseDoc = System.Xml.Linq.XElement.Load(dataBaseFilePath);
                foreach (var node in dataBaseDoc.Elements(item))
                {
                    // Only top-level item elements become groups, each passed null as its second
                    // argument; deeper nesting is left to ReportGroup.
                    ReportGroups.Add(new ReportGroup(node, null));
                }
            }

            //用户配置不存在时从模板复制
            if (File.Exists(dataMbReportFile) && File.Exists(userReportPortectFile) == false)
            {
                // Runs only when the user file is absent, so existing user customisations are
                // never replaced by the template.
                File.Copy(dataMbReportFile, userReportPortectFile, true);
            }

            if (File.Exists(userReportPortectFile))
            {
                userReportDoc = System.Xml.Linq.XElement.Load(userReportPortectFile);
                foreach (var node in userReportDoc.Elements(item))
                {
                    UserReportGroups.Add(new ReportGroup(node, null));
                }
            }
        }

        /// <summary>
        /// 保存报表配置
        /// </summary>
        public void SaveConfig()
        {
            // A file that was missing at construction is not created here.
            if (null != dataBaseDoc)
            {
                dataBaseDoc.Save(dataBaseFilePath);
            }

            if (userReportDoc != null)
            {
                userReportDoc.Save(userReportPortectFile);
            }

        }
        /// <summary>
        /// 获取项目级
        /// </summary>
        /// <param name="filter"></param>
        /// <returns></returns>
        public List<ReportGroup> GetReportGroups(string filter)
        {
            if (!string.IsNullOrEmpty(filter))
            {
                ReportGroup temp = ReportGroups.FirstOrDefault(x => x.GroupName == filter);
                if (temp != null)
                {
                    // Returns the matched group's child list itself, not a copy, so callers that
                    // change it change this helper's state.
                    return temp.ChildGroups;
                }
            }
            // An empty filter, or one that matches no group name, yields the whole province list.
            return ReportGroups;
        }

        /// <summary>
        /// 获取项目级
        /// </summary>
        /// <param name="filter"></param>
        /// <returns></returns>
        public List<ReportGroup> GetUserReportGroups(string filter)
        {
            if (!string.IsNullOrEmpty(filter))
            {
                // The filter is reduced to one of two fixed group names by substring. Any other
                // text becomes empty, so, for example, an unrelated filter falls through to the
                // full user list below.
                filter = filter.Contains("（清单")? "（清单计价表）": filter.Contains("（招标")?"（招标控制价表）":"";
            }
            // Rechecked because the mapping above may have turned a non-empty filter into an empty
            // string.
            if (!string.IsNullOrEmpty(filter))
            {
                ReportGroup temp = UserReportGroups.FirstOrDefault(x => x.GroupName == filter);
                if (temp != null)
                {
                    return temp.ChildGroups;
                }
            }
            return UserReportGroups;
        }
        /// <summary>
        /// 获取项目级
        /// </summary>
        /// <param name="filter"></param>
        /// <returns></returns>
        public ReportGroup GetUserReportGroup(string filter)
        {
            if (!string.IsNullOrEmpty(filter))
            {
                filter = filter.Contains("（清单") ? "（清单计价表）" : filter.Contains("（招标") ? "（招标控制价表）" : "";
            }
            if (!string.IsNullOrEmpty(filter))
            {
                // Null when no user group carries the mapped name.
                return UserReportGroups.FirstOrDefault(x => x.GroupName == filter);

            }
            // Reached for a null, empty or unrecognised filter.
            return null;
        }
    }
}
