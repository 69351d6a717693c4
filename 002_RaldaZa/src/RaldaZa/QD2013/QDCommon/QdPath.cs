/*
 * Builds the file and folder paths the application reads and writes. They are rooted in three
 * places: the install folder (AppPath, set once in the static constructor), per-user folders under
 * AppPath\User, and folders under the roaming AppData\Qingdao directory. Province and ration paths
 * come from AppSetting.CurProvince and AppSetting.CurRation through GetSystemConfigPath, then
 * GetConfigProvincePath, then GetConfigRationPath, so those settings must be assigned before these
 * results mean anything. Several getters try a chain of candidate files and return the last one
 * without checking it exists. A few have side effects: they create folders, copy template files or
 * create an empty file.
 */
using System;
using System.IO;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using QDDocument;

namespace RaldaZa.QD2013.QDCommon
{
    /// <summary>
    /// 路径管理
    /// </summary>
    public static partial class QdPath
    {
        public static string LastFilePath;
        public static string LastSpecialtyName;

        /// <summary>
        /// Caches the per-process temp folder built by GetNewMyTempPath. It stays null until the
        /// first GetMyTempPath call, then keeps the same GUID folder for the rest of the process.
        /// </summary>
        private static string myTempPath;

        static QdPath()
        {
            // AppDomain.CurrentDomain.BaseDirectory normally ends with a directory separator.
            // Path.Combine copes with that, so every AppPath-based getter yields a well-formed
            // path.
            AppPath = AppDomain.CurrentDomain.BaseDirectory;
        }

        public static string AppPath { get; private set; }
        /// <summary>
        /// 多操作员里, 用户自定义的造价系数
        /// </summary>
        /// <returns></returns>
        public static string GetCurUserCustomZcFile()
        {
            //多操作员文件
            string appFilePath = Path.Combine(GetDataMbFile(), "CustomZc.xml");
            // The user copy lives in the current user's folder, for example
            // AppPath\User\<name>\CustomZc.xml, or AppPath\User\~\CustomZc.xml when no user name
            // is set.
            string userFile = Path.Combine(GetUserFilePath(), "CustomZc.xml");
            if (!Directory.Exists(userFile))
            {
                // Directory.CreateDirectory does nothing when the folder already exists. It runs
                // before the copy so File.Copy has a target folder.
                Directory.CreateDirectory(GetUserFilePath());
            }
            // The template from AppPath\DataMb is copied only once, when the user has no copy yet,
            // so edits in the user file are never overwritten. If neither file exists, the path is
            // still returned even though no file is there.
            if (!File.Exists(userFile) && File.Exists(appFilePath))
            {
                File.Copy(appFilePath, userFile);
            }
            return userFile;
        }
        /// <summary>
        /// 多操作员里, 用户自定义的行政区划类别文件
        /// </summary>
        /// <returns></returns>
        public static string GetCurUserCustomZjFile()
        {
            //多操作员文件
            string appFilePath = Path.Combine(GetDataMbFile(), "CustomZj.xml");
            // Same scheme as GetCurUserCustomZcFile, but for CustomZj.xml: the user folder holds
            // the copy and DataMb holds the template.
            string userFile = Path.Combine(GetUserFilePath(), "CustomZj.xml");
            if (!Directory.Exists(userFile))
            {
                // Ensures the user folder exists so the following File.Copy does not fail with a
                // missing directory.
                Directory.CreateDirectory(GetUserFilePath());
            }
            // The copy happens only when the user file is absent and the DataMb template is
            // present. Otherwise the user path is returned as is, whether or not a file exists
            // there.
            if (!File.Exists(userFile) && File.Exists(appFilePath))
            {
                File.Copy(appFilePath, userFile);
            }
            return userFile;
        }
        
        /// <summary>
        /// 获取数据目录
        /// </summary>
        /// <returns></returns>
        public static string GetSystemDataPath()
        {
            // Resolves to AppPath\Data, the same folder that GetSystemConfigPath returns.
            return Path.Combine(AppPath, "Data");
        }
        /// <summary>
        /// 获取用户账户文件地址
        /// </summary>
        /// <returns></returns>
        public static string GetAccountFilePath()
        {
            // Only builds the path inside the user folder. It neither creates the folder nor
            // checks for the file.
            return Path.Combine(QdPath.GetUserFilePath(), "CodingUserAccountManager.xml");
        }
        /// <summary>
        /// 获取项目文件保存的地址
        /// </summary>
        /// <param name="specialtyName"></param>
        /// <returns></returns>
        public static string GetProjectFilePath(string specialtyName = "")
        {
            // With the default empty specialtyName, Path.Combine skips the empty segment and the
            // result is AppPath\ProjectData itself.
            return Path.Combine(AppPath, "ProjectData", specialtyName);
        }
        /// <summary>
        /// 获取报表根目录
        /// </summary>
        /// <returns></returns>
        public static string GetReportRootPath()
        {
            return Path.Combine(AppPath, "Report");
        }
        /// <summary>
        /// 获取系统配置目录
        /// </summary>
        /// <returns></returns>
        public static string GetSystemConfigPath()
        {
            // Root of all province and ration configuration. GetConfigProvincePath,
            // GetConfigRationPath and GetConfigFileInSysConfigPath all append to this folder.
            return Path.Combine(AppPath, "Data");
        }
        /// <summary>
        /// 获取用户文件路径
        /// </summary>
        /// <param name="name"></param>
        /// <returns></returns>
        public static string GetUserFilePath(string name)
        {
            // The test is on UserInfo.Name, not on the name argument. While no user name is set,
            // every caller gets the shared AppPath\User\~ folder, whatever name was passed.
            if (string.IsNullOrEmpty(UserInfo.Name))
                return Path.Combine(AppPath, "User", "~");
            return Path.Combine(AppPath, "User", name);
        }
        /// <summary>
        /// 用户文件目录
        /// </summary>
        /// <returns></returns>
        public static string GetUserFilePath()
        {
            // The per-user getters below (account file, userconfig.ini, Report, UserSetting and
            // others) go through this method, so they all follow the current UserInfo.Name.
            return GetUserFilePath(UserInfo.Name);
        }
        /// <summary>
        /// 加密狗配置文件
        /// </summary>
        /// <returns></returns>
        public static string GetAcrportFilePath()
        {
            return Path.Combine(AppPath, "AcroDogConfig.ini");
        }
        /// <summary>
        /// 土石方录入数据保存的路径
        /// </summary>
        /// <returns></returns>
        public static string GetTsLrFilePath()
        {
            // Earthwork input data is stored per province under Data\<CurProvince>\tslr.
            return Path.Combine(QdPath.GetCurrentProvincePath(), "tslr");
        }
        /// <summary>
        /// 标准版软件配置文件(配置文件)
        /// </summary>
        /// <returns></returns>
        public static string GetUserConfigIniFilePath()
        {
            return Path.Combine(QdPath.GetUserFilePath(), "userconfig.ini");
        }
        /// <summary>
        /// 获取配置文件路径（Config/配置文件.xml）
        /// </summary>
        /// <param name="name"></param>
        /// <returns></returns>
        public static string GetGridConfigFilePath(string name)
        {
            // Looks first in the user's own Config folder, for example
            // AppPath\User\<name>\Config\grid.xml.
            string newFile = Path.Combine(QdPath.GetUserFilePath(), "Config", name);
            //向下兼容
            if (File.Exists(newFile) == false)
            {
                // Fallback for older installs: the shared AppPath\Config\<name> path is returned
                // without checking that it exists.
                string oldFile = Path.Combine(Path.Combine(AppPath, "Config"), name);
                return oldFile;
            }
            return newFile;
        }

        /// <summary>
        /// 获取专业分析的配置文件的路径
        /// </summary>
        /// <param name="faname"></param>
        /// <param name="name"></param>
        /// <returns></returns>
        public static string GetZbFxConfigFilePath(string faname, string name)
        {
           // Resolves to Data\<CurProvince>\ZbManager\<faname>\<name> through GetZbFxTempletePath
           // and GetZbFile.
           return Path.Combine(QdPath.GetZbFxTempletePath(faname), name);
        }

        /// <summary>
        /// 获取使用者文件路径
        /// 比如保存报表参数设置的文件路径
        /// 比如保存进度款栏目显示顺序的文件路径
        /// </summary>
        /// <param name="name"></param>
        /// <returns></returns>
        public static string GetUserGridConfigFilePath(string name)
        {
            // Unlike GetGridConfigFilePath, this never falls back to AppPath\Config. It guarantees
            // the user-level file exists.
            string newFile = Path.Combine(QdPath.GetUserFilePath(), "Config", name);
            if (File.Exists(newFile) == false)
            {
                if (!Directory.Exists(QdPath.GetUserFilePath()))
                {
                    // The user folder and its Config subfolder are created as needed before the
                    // file itself is created.
                    Directory.CreateDirectory(QdPath.GetUserFilePath());
                }
                if (Directory.Exists(Path.Combine(QdPath.GetUserFilePath(), "Config")) == false)
                {
                    Directory.CreateDirectory(Path.Combine(QdPath.GetUserFilePath(), "Config"));
                }
                //文件不存在
                File.Create(newFile).Dispose();
            }
            // File.Create returns an open FileStream. The Dispose before this return releases the
            // handle, so callers can open the new empty file straight away.
            return newFile;
        }
        /// <summary>
        /// 获取系统配置文件的路径
        /// </summary>
        /// <returns></returns>
        public static string GetSysConfigIniFilePath()
        {
            // The system-level userconfig.ini sits in AppPath\Data, as distinct from the per-user
            // copy returned by GetUserConfigIniFilePath.
            return Path.Combine(GetSystemDataPath(), "userconfig.ini");
        }
        /// <summary>
        /// 系统级设置文件路径
        /// </summary>
        /// <returns></returns>
        public static string GetSystemSetFile()
        {
            return Path.Combine(GetSystemConfigPath(), "Sysconfig.xml");
        }
        /// <summary>
        /// 造价指标的路径
        /// </summary>
        /// <returns></returns>
        public static string GetZbSetFile()
        {
            // Depends on the current province: Data\<CurProvince>\ZbManager\造价指标.dat.
            return Path.Combine(GetZbFile(), "造价指标.dat");
        }
        /// <summary>
        /// 获取报表脚本文件
        /// </summary>
        /// <returns></returns>
        public static string GetReportSubScriptFile()
        {
            // GetSystemReportPath is province-specific, so report scripts change when
            // AppSetting.CurProvince changes.
            return Path.Combine(GetSystemReportPath(), "reportsubscript.xml");
        }
        /// <summary>
        /// 获取报表字段文件(包含上限记录，非上限记录)
        /// </summary>
        /// <returns></returns>
        public static string GetReportFieldFile()
        {
            return Path.Combine(GetSystemReportPath(), "reportfield.xml");
        }
        /// <summary>
        /// 获取FastReport的报表字段文件(包含上限记录，非上限记录)
        /// </summary>
        /// <returns></returns>
        public static string GetFastReportFieldFile()
        {
            // Same file name as GetReportFieldFile, but inside the Report\小灰 subfolder used for
            // FastReport.
            return Path.Combine(GetSystemFastReportPath(), "reportfield.xml");
        }
        /// <summary>
        /// 获取报表选项文件(记录报表上一次选中的表格)
        /// </summary>
        /// <returns></returns>
        public static string GetReportOptionsFile()
        {
            // A path already stored in AppSetting.PrintSetFileName wins and is returned unchanged.
            var userFile = AppSetting.PrintSetFileName;
            if (string.IsNullOrEmpty(userFile))
            {
                // Without a stored path, the province's Report\reportoptions.xml serves as a
                // template.
                userFile = Path.Combine(GetSystemReportPath(), "reportoptions.xml");
                // GetNewCacheFile builds a new GUID name inside AppData\Qingdao, so the existence
                // test on it is normally false.
                var cacheFile = GetNewCacheFile();
                if (File.Exists(userFile) && !File.Exists(cacheFile))
                {
                    // The template is copied into the cache file, and that copy is remembered in
                    // AppSetting.PrintSetFileName. Later calls then reuse the copy and leave the
                    // province template untouched. If the template is missing, the template path
                    // itself is returned and nothing is stored.
                    File.Copy(userFile, cacheFile, true);
                    AppSetting.PrintSetFileName = cacheFile;
                    userFile = cacheFile;
                }
            }
            return userFile;
        }

        /// <summary>
        /// 获取计价输入定额表数据的费率设置
        /// </summary>
        /// <param name="province"></param>
        /// <returns></returns>
        public static string GetInputSetFile(string province)
        {
            // Takes an explicit province rather than AppSetting.CurProvince, for example
            // Data\<province>\费用基数.xml.
            return Path.Combine(GetSystemConfigPath(), province, "费用基数.xml");
        }

        /// <summary>
        /// 获取当前的路径
        /// </summary>
        /// <returns></returns>
        public static string GetCurAreaConfigFile()
        {
            // Resolves to Data\<CurProvince>\地区文件.
            return GetCurProvinceConfigFile("地区文件");
        }
        /// <summary>
        /// 获取保存在系统配置目录，的配置文件
        /// </summary>
        /// <param name="name"></param>
        /// <returns></returns>
        public static string GetConfigFileInSysConfigPath(string name)
        {
            return Path.Combine(GetSystemConfigPath(), name);
        }
        /// <summary>
        /// 得到当前省的配置文件
        /// </summary>
        /// <param name="name"></param>
        /// <returns></returns>
        public static string GetCurProvinceConfigFile(string name)
        {
            // Reads AppSetting.CurProvince on every call, so a change of province takes effect at
            // once.
            return GetProvinceConfigFile(AppSetting.CurProvince, name);
        }
        /// <summary>
        /// 得到一些直辖市(比如北京市)，因为造价数据有所扩展，分为几个不同的省
        /// 这时候，需要扫描这些省的设置文件，读取对应的配置文件
        /// </summary>
        /// <param name="name"></param>
        /// <returns></returns>
        public static string[] GetExtendedProvinceConfigFiles(string name)
        {
            // Each entry of AppSetting.ExtendedProvinces is used as a pair: the value is a folder
            // and the name is appended to it. The result has one path per entry, in enumeration
            // order, and is empty when the collection is empty.
            var buffer = new List<string>();
            foreach (KeyValuePair<string, string> item in AppSetting.ExtendedProvinces)
            {
                buffer.Add(Path.Combine(item.Value, name));
            }
            return buffer.ToArray();
        }
        /// <summary>
        /// 获取扩展的配置文件路径
        /// </summary>
        /// <param name="provinceName"></param>
        /// <param name="name"></param>
        /// <returns></returns>
        public static string GetExtendedProvinceConfigFiles(string provinceName, string name)
        {
            string ret = "";
            foreach (KeyValuePair<string, string> item in AppSetting.ExtendedProvinces)
            {
                // Entries with a null or empty key are skipped, so they can never match.
                if (string.IsNullOrEmpty(item.Key))
                {
                    continue;
                }
                // Substring match: the first key that contains provinceName wins, for example
                // provinceName "北京" matches a key "北京市". An empty provinceName matches the first
                // non-empty key. A null provinceName makes string.Contains throw
                // ArgumentNullException.
                if (item.Key.Contains(provinceName))
                {
                    ret = Path.Combine(item.Value, name);
                    break;
                }
            }
            // Returns an empty string when no key matches.
            return ret;
        }
        /// <summary>
        /// 获取省份附加信息
        /// </summary>
        /// <param name="provinceName"></param>
        /// <returns></returns>
        public static string GetExtendedProvinceValue(string provinceName)
        {
            // Uses the same matching as the two-argument GetExtendedProvinceConfigFiles, but
            // returns the entry's folder value itself, or an empty string when nothing matches.
            string ret = "";
            foreach (KeyValuePair<string, string> item in AppSetting.ExtendedProvinces)
            {
                if (string.IsNullOrEmpty(item.Key))
                {
                    continue;
                }
                if (item.Key.Contains(provinceName))
                {
                    ret = item.Value;
                    break;
                }
            }
            return ret;
        }

        /// <summary>
        /// 获取当前定额的配置文件
        /// </summary>
        /// <param name="name"></param>
        /// <returns></returns>
        public static string GetCurRationConfigFile(string name)
        {
            // Resolves to Data\<CurProvince>\<CurRation>\<name>. A null CurRation collapses to the
            // province folder through GetConfigRationPath.
            return GetRationConfigFile(AppSetting.CurProvince, AppSetting.CurRation, name);
        }
        /// <summary>
        /// 默认使用当前定额库的配置文件，不存在时依次使用当前省、系统配置目录的配置文件
        /// </summary>
        /// <param name="name"></param>
        /// <returns></returns>
        public static string GetCurDefConfigFile(string name)
        {
            // Lookup order, traced for calcrule.xml: Data\<prov>\<ration>\calcrule.xml, then
            // Data\<prov>\calcrule.xml, then Data\calcrule.xml.
            var file = GetCurRationConfigFile(name);
            if (!File.Exists(file))
            {
                file = GetCurProvinceConfigFile(name);
            }
            if (!File.Exists(file))
            {
                // The system-level candidate is returned even if it does not exist, so callers
                // must still check for the file.
                file = GetConfigFileInSysConfigPath(name);
            }
            return file;
        }
        /// <summary>
        /// 得到存放当前省的路径
        /// </summary>
        /// <returns></returns>
        public static string GetCurrentProvincePath()
        {
            // Every "current" province path comes from here, so AppSetting.CurProvince must not be
            // null, or Path.Combine throws.
            return GetProvincePath(AppSetting.CurProvince);
        }
        /// <summary>
        /// 获取当前省的路径
        /// </summary>
        /// <param name="province"></param>
        /// <returns></returns>
        public static string GetProvincePath(string province)
        {
            // Province folders are simply Data\<province>, with no lookup of extended provinces.
            return GetConfigProvincePath(province);
        }
        /// <summary>
        /// 获取装机扩展当前省的路径
        /// </summary>
        /// <returns></returns>
        public static string GetZjKyPath()
        {
            // When extended provinces are configured, the folder of the first enumerated entry is
            // used.
            if (AppSetting.ExtendedProvinces.Count > 0)
            {
                var es = AppSetting.ExtendedProvinces.FirstOrDefault();
                return es.Value;
            }
            else
            {
                // Otherwise the fixed province folder name 设备 under Data is used.
                return GetProvincePath("设备");
            }
        }
        /// <summary>
        /// 获取全省公共材料价格信息文件存放路径
        /// </summary>
        /// <param name="name"></param>
        /// <returns></returns>
        public static string GetFullGcIconFileName(string name)
        {
            // Resolves to Data\<CurProvince>\存放材料价格\<name>.
            return Path.Combine(GetCurrentProvincePath(), "存放材料价格", name);
        }
        /// <summary>
        /// 获取全省公共材料价格信息文件存放路径
        /// </summary>
        /// <param name="province"></param>
        /// <param name="name"></param>
        /// <returns></returns>
        public static string GetFullGcIconFileName(string province, string name)
        {
            // An empty or null province is rejected here rather than collapsing to the Data root.
            if (string.IsNullOrEmpty(province))
            {
                throw new Exception("地区不能为空");
            }
            return Path.Combine(GetProvincePath(province), "存放材料价格", name);
        }
        public static string GetZjKyFullGcIconFileName(string name)
        {
            // Uses GetZjKyPath, so the price folder follows the first extended province when any
            // exist, and Data\设备 otherwise.
            return Path.Combine(QdPath.GetZjKyPath(), "存放材料价格", name);
        }
        /// <summary>
        /// 获取当前定额的配置文件保存的文件夹路径
        /// </summary>
        /// <returns></returns>
        public static string GetCurrentRationPath()
        {
            // Same folder as GetCurRationConfigFile, without a file name.
            return GetConfigRationPath(AppSetting.CurProvince, AppSetting.CurRation);
        }
        /// <summary>
        /// 获取当前省的报表路径
        /// </summary>
        /// <returns></returns>
        public static string GetCurrentProvinceReportRootPath()
        {
            // Produces the same path as GetSystemReportPath and GetSystemReportPath2.
            return Path.Combine(GetCurrentProvincePath(), "Report");
        }
        /// <summary>
        /// 获取用户使用报表的路径
        /// </summary>
        /// <returns></returns>
        public static string GetCurrentUserReportPath()
        {
            // Per-user reports live under AppPath\User\<name>\Report, or User\~ when no user name
            // is set.
            return Path.Combine(GetUserFilePath(), "Report");
        }
        /// <summary>
        /// 获取配置文件中，省的名称路径
        /// </summary>
        /// <returns></returns>
        public static string GetConfigProvincePath(string province)
        {
            // A null province makes Path.Combine throw ArgumentNullException. An empty one yields
            // the Data root itself.
            return Path.Combine(GetSystemConfigPath(), province);
        }
        /// <summary>
        /// 获取配置文件中，定额配置文件的路径
        /// </summary>
        /// <returns></returns>
        public static string GetConfigRationPath(string province, string ration)
        {
            // A null ration is turned into an empty segment, so the result falls back to the
            // province folder instead of Path.Combine throwing.
            ration = ration ?? "";
            return Path.Combine(GetSystemConfigPath(), province, ration);
            
        }
        /// <summary>
        /// 获取相应省的配置文件
        /// </summary>
        /// <returns></returns>
        public static string GetProvinceConfigFile(string province, string name)
        {
            // Always goes through GetProvincePath, so it resolves to Data\<province>\<name>.
            return Path.Combine(GetProvincePath(province), name);
        }
        /// <summary>
        /// 获取用户录入工程量的目录
        /// </summary>
        /// <returns></returns>
        public static string GetUserInputConfigFile()
        {
            // Folder for user-defined input: AppPath\User\<name>\用户自定义.
            return Path.Combine(GetUserFilePath(), "用户自定义");
        }
        /// <summary>
        /// 获取用户RegEdit路径
        /// </summary>
        /// <returns></returns>
        public static string GetUserRegedit()
        {
            return Path.Combine(GetUserFilePath(), "RegEditUser");
        }
        /// <summary>
        /// 获取用户保存报表选项的文件
        /// </summary>
        /// <returns></returns>
        public static string GetUserReportOptionsConfigFile()
        {
            // The per-user counterpart of the province-level reportoptions.xml that
            // GetReportOptionsFile uses as its template.
            return Path.Combine(GetUserFilePath(), "reportoptions.xml");
        }
        /// <summary>
        /// 用户配置文件目录
        /// </summary>
        /// <returns></returns>
        public static string GetUserSettingFile()
        {
            return Path.Combine(GetUserFilePath(), "UserSetting");
        }
        public static string GetCurUserCustomMaterialFile()
        {
            // This and GetCurUserCustomRationFile return folders in the user directory, not files,
            // despite the naming.
            return Path.Combine(GetUserFilePath(), "UserMaterial");
        }
        public static string GetCurUserCustomRationFile()
        {
            return Path.Combine(GetUserFilePath(), "UserRation");
        }
        /// <summary>
        /// 获取多操作员文件
        /// </summary>
        /// <returns></returns>
        public static string GetDataMbFile()
        {
            // Folder of template files copied into user folders by GetCurUserCustomZcFile and
            // GetCurUserCustomZjFile.
            return Path.Combine(AppPath, "DataMb");
        }
        /// <summary>
        /// 得到具体路径上的定额配置文件
        /// </summary>
        /// <param name="province"></param>
        /// <param name="ration"></param>
        /// <param name="name"></param>
        /// <returns></returns>
        public static string GetRationConfigFile(string province, string ration, string name)
        {
            // Composes GetConfigRationPath with the file name: Data\<province>\<ration>\<name>.
            return Path.Combine(GetConfigRationPath(province, ration), name);
        }
        /// <summary>
        /// 系统插件文件目录
        /// </summary>
        /// <returns></returns>
        public static string GetSystemPluginPath()
        {
            return Path.Combine(AppPath, "Plugin");
        }
        public static string GetSystemInfoPricePath()
        {
            return Path.Combine(AppPath, "InfoPrice");
        }
        public static string GetSystemInfoPriceFile(string name, string area)
        {
            // Lookup for info-price files under AppPath\InfoPrice.
            var root = GetSystemInfoPricePath();
            if (!string.IsNullOrEmpty(area))
            {
                // With an area given, returns InfoPrice\<area>\<name> directly, without any
                // existence check.
                return Path.Combine(root, area, name);
            }
            var nameFile = Path.Combine(root, name);
            // Without an area, a file directly in the root is preferred.
            if (File.Exists(nameFile))
            {
                return nameFile;
            }
            // Otherwise only the first level of subfolders is searched, and the first one holding
            // the name wins, in the order Directory.GetDirectories returns them. That call throws
            // DirectoryNotFoundException if InfoPrice itself is missing.
            var files = Directory.GetDirectories(root);
            foreach (var item in files)
            {
                var pathFile = Path.Combine(item, name);
                if (File.Exists(pathFile))
                {
                    return pathFile;
                }
            }
            // When nothing is found, the root-level path is returned even though no such file
            // exists.
            return Path.Combine(root, name);
        }
        /// <summary>
        /// 系统调整系数文件目录
        /// </summary>
        /// <returns></returns>
        public static string GetSystemFileAdjustPath()
        {
            return Path.Combine(AppPath, "FileAdjust");
        }

        public static string GetSystemReportPath()
        {
            return Path.Combine(GetCurrentProvincePath(), "Report");
        }

        public static string GetSystemReportPath2()
        {
            return Path.Combine(GetCurrentProvincePath(), "Report");
        }

        public static string GetSystemFastReportPath()
        {
            // The FastReport templates sit in the 小灰 subfolder of the current province's Report
            // folder.
            return Path.Combine(GetCurrentProvincePath(), "Report", "小灰");
        }
        /// <summary>
        /// 系统的缓存目录
        /// </summary>
        /// <returns></returns>
        public static string GetSystemCachePath()
        {
            return Path.Combine(AppPath, "Cache");
        }
        /// <summary>
        /// 通过GUID，获取新的缓存文件
        /// </summary>
        /// <returns></returns>
        public static string GetNewCacheFile()
        {
            // The name is a bare GUID with no extension, placed in AppData\Qingdao, which
            // GetTempPath creates if it is missing. The file itself is not created.
            return Path.Combine(GetTempPath(), Guid.NewGuid().ToString());
        }

        /// <summary>
        /// 获取调整日志文件的路径
        /// </summary>
        /// <param name="fileName"></param>
        /// <returns></returns>
        public static string GetRaldazaAdjustLogPath(string fileName = "tjConfig.dat")
        {
            // Files here sit in the per-process GUID folder, so each run of the program gets its
            // own tjConfig.dat by default.
            return Path.Combine(GetMyTempPath(), fileName);
        }

        /// <summary>
        /// 获取我的临时目录, 在C盘用户目录里面: C:\Users\Administrator\AppData\Roaming\Qingdao
        /// </summary>
        /// <returns></returns>
        public static string GetMyTempPath()
        {
            // After the first call, the cached folder is reused, so all callers in one process
            // share one temp folder.
            if (!string.IsNullOrEmpty(myTempPath))
            {
                return myTempPath;
            }
            myTempPath = GetNewMyTempPath();

            return myTempPath;
        }

        /// <summary>
        /// 获取新的临时目录, 在C盘用户目录里面: C:\Users\Administrator\AppData\Roaming\Qingdao
        /// </summary>
        /// <returns></returns>
        public static string GetNewMyTempPath()
        {
            // The "N" format gives 32 hex digits without hyphens. The folder sits under
            // AppData\Qingdao, so each process gets a distinct subfolder.
            var path = Path.Combine(GetAppDataTempPath(), Guid.NewGuid().ToString("N"));
            if (Directory.Exists(path) == false)
            {
                try
                {
                    // Any error from CreateDirectory is swallowed and the path is returned anyway,
                    // so callers may receive a folder that does not exist.
                    Directory.CreateDirectory(path);
                }
                catch
                {

                }
            }

            return path;
        }

        /// <summary>
        /// 获取系统的临时目录
        /// </summary>
        /// <returns></returns>
        private static string GetAppDataTempPath()
        {
            // Only builds the path. Unlike GetTempPath, it does not create the folder, but
            // CreateDirectory in GetNewMyTempPath creates missing parents.
            String path = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData), "Qingdao");
            return path;
        }
        public static string GetTempPath()
        {
            var path = "";
            
             // The same AppData\Qingdao folder as GetAppDataTempPath, but created here when
             // missing. Creation errors are swallowed as in GetNewMyTempPath.
             path = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData), "Qingdao");
            if(Directory.Exists(path) == false)
            {
                try
                {
                    Directory.CreateDirectory(path);
                }
                catch
                {

                }
            }
            return path;
        }
        /// <summary>
        /// 获取页面布局保存到的文件
        /// </summary>
        /// <param name="name">name是文件的名称，town.xml或者expr.xml</param>
        /// <returns></returns>
        public static string GetTabPageLayoutFile(string name)
        {
            // Layout files live in the current ration's folder. CurRation is passed to
            // Path.Combine as is, without the null handling of GetConfigRationPath.
            return Path.Combine(GetCurrentProvincePath(), AppSetting.CurRation, name);
        }
        public static string GetCalcRuleFile()
        {
            // Uses the ration, then province, then system fallback chain of GetCurDefConfigFile.
            return GetCurDefConfigFile("calcrule.xml");
        }
        /// <summary>
        /// 公共模板设置
        /// </summary>
        /// <returns></returns>
        public static string GetGctzOptionFile()
        {
            // Province-level only: there is no ration or system fallback, and no existence check.
            return GetCurProvinceConfigFile("GctzSetting.xml");
        }
        /// <summary>
        /// 专业配置文件路径
        /// </summary>
        /// <returns></returns>
        public static string GetSpecialtySettingFile()
        {
            return GetCurProvinceConfigFile("specialtySetting.xml");
        }
        /// <summary>
        /// 常用材料的设置文件
        /// </summary>
        /// <returns></returns>
        public static string GetChangYongClFile()
        {
            return GetCurProvinceConfigFile("ChangYongClSetting.xml");
        }

        public static string GetGcWjTzFile()
        {
            // Province-specific adjustment folder, Data\<CurProvince>\FileAdjust, as distinct from
            // AppPath\FileAdjust returned by GetSystemFileAdjustPath.
            return Path.Combine(GetCurrentProvincePath(), "FileAdjust");
        }

        public static string GetGcWjTzOptionsFile()
        {
            return Path.Combine(GetGcWjTzFile(), "gcwjtzconfig.json");
        }
        /// <summary>
        /// 获取默认的计税方法的文档
        /// </summary>
        /// <returns></returns>
        public static string GetDefaultCalcRuleFile()
        {
            // A calc-rule file set in AppSetting.JsgzFileName overrides the default lookup.
            string file = AppSetting.JsgzFileName;
            if (string.IsNullOrEmpty(file))
            {
                // Without an override, this resolves exactly as GetCalcRuleFile does.
                file = GetCurDefConfigFile("calcrule.xml");
            }
            return file;
        }
        /// <summary>
        /// 土建通用的Excel导入配置文件
        /// </summary>
        /// <returns></returns>
        public static string GetGclExcelImportConfigFile()
        {
            // This and the two Excel-import getters below share the fallback chain of
            // GetCurDefConfigFile, so a ration-level file overrides the province file, and the
            // province file overrides the system one.
            return GetCurDefConfigFile("GclExcelConfig.xml");
        }
        /// <summary>
        /// 专业措施通用的Excel导入配置文件
        /// </summary>
        /// <returns></returns>
        public static string GetZyclExcelImportConfigFile()
        {
            return GetCurDefConfigFile("ZyclExcelConfig.xml");
        }
        /// <summary>
        /// 总价措施通用的Excel导入配置文件
        /// </summary>
        /// <returns></returns>
        public static string GetZgclExcelImportConfigFile()
        {
            return GetCurDefConfigFile("ZgclExcelConfig.xml");
        }
        public static string GetBzSmTempletePath()
        {
            return Path.Combine(GetCurrentProvincePath(), "标准说明");
        }
        public static string GetZbFxTempletePath(string sFaName)
        {
            // Resolves to Data\<CurProvince>\ZbManager\<sFaName>, which GetZbFxConfigFilePath
            // extends with a file name.
            return Path.Combine(GetZbFile(), sFaName);
        }
        /// <summary>
        /// 获取标准说明模板文件
        /// </summary>
        /// <param name="ration"></param>
        /// <param name="bzlb">如果为空，则不加类别</param>
        /// <returns></returns>
        public static string GetBzSmTempleteFile(string ration, string bzlb)
        {
            string temp;
            string specialtyName;
            string dir = GetBzSmTempletePath();
            // A null or empty bzlb gives the plain suffix ".xml". Otherwise the category is glued
            // directly before the extension.
            string suffix = (string.IsNullOrEmpty(bzlb) ? "" : bzlb) + ".xml";
            // The specialty name comes from GcSpecialtyConfig.GetSpecialtyNamePlus for the ration
            // and is used for the second and fourth candidates.
            specialtyName = GcSpecialtyConfig.GetSpecialtyNamePlus(ration, "");
            //第一次尝试，按定额名称
            temp = Path.Combine(dir, ration + suffix);
            // Traced with ration "R", bzlb "B" and specialty name "S", the candidates are RB.xml,
            // SB.xml, R.xml, S.xml, then 标准说明.xml, all in the 标准说明 folder.
            if (!File.Exists(temp))
            {
                //第二次，按专业名称
                temp = Path.Combine(dir, specialtyName + suffix);
            }
            // When bzlb is empty, the third and fourth candidates repeat the first two, so only
            // the final default adds a new path.
            if (!File.Exists(temp))
            {
                //第三次，不带类别
                temp = Path.Combine(dir, ration + ".xml");
                if (!File.Exists(temp))
                {
                    temp = Path.Combine(dir, specialtyName + ".xml");
                }
            }
            if (!File.Exists(temp))
            {
                // The default template path is returned even if this file is missing too.
                temp = Path.Combine(dir, "标准说明.xml");
            }
            return temp;
        }

        public static string GetZbRootPath()
        {
            return Path.Combine(AppPath, "ZbManager");
        }

        /// <summary>
        /// 获取大字指标的文件夹
        /// </summary>
        /// <returns></returns>
        public static string GetZbFile()
        {
            // Differs from GetZbRootPath: this folder is per province under Data, while that one
            // sits directly under AppPath.
            return Path.Combine(GetCurrentProvincePath(), "ZbManager");
        }
        /// <summary>
        /// 获取比例费率文件路径
        /// </summary>
        /// <param name="isOldVer">是否是旧版</param>
        /// <returns></returns>
        public static string GetJsjdFile(bool isOldVer)
        {
            string path;
            // For the old version, 比例费率.xml is preferred, and 新比例费率.xml is used only when the old
            // file is missing. That fallback is returned without an existence check.
            if (isOldVer)
            {
                path = QdPath.GetCurProvinceConfigFile("比例费率.xml");
                if (!File.Exists(path))
                {
                    path = QdPath.GetCurProvinceConfigFile("新比例费率.xml");
                }
            }
            else
            {
                // The new version never looks at the old file name.
                path = QdPath.GetCurProvinceConfigFile("新比例费率.xml");
            }
            return path;
        }
        /// <summary>
        /// 获取人工定额转换表的路径
        /// </summary>
        /// <returns></returns>
        public static string GetAliasIDFile()
        {
            return GetCurProvinceConfigFile("CodingAliasID.dat");
        }
        public static string GetCalclibFile()
        {
            return Path.Combine(GetCurrentProvincePath(), "CalcLib");
        }
        /// <summary>
        /// 获取临科厂的配置文件路径(一个地区，多个临科厂的情况)
        /// </summary>
        /// <returns></returns>
        public static string GetLklcConfigFile()
        {
            return Path.Combine(GetCurrentProvincePath(), "LklcConfig");
        }
        /// <summary>
        /// 共享目录，比如 人工单价(本来是保存在造价数据目录里面的)
        /// </summary>
        /// <param name="fileName"></param>
        /// <returns></returns>
        public static string GetSharePath(string fileName = "")
        {
            // The shared folder AppData\Qingdao\Data\共享数据 is created if missing. Unlike the
            // temp-path helpers, creation errors are not caught and reach the caller.
            var path = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData), "Qingdao", "Data", "共享数据");
            if (Directory.Exists(path) == false)
            {
                Directory.CreateDirectory(path);
            }
            if (string.IsNullOrEmpty(fileName) == false)
            {
                // Only the folder is created. The returned file path may not exist yet.
                path = Path.Combine(path, fileName);
            }
            return path;
        }
        public static string GetEPDataPath(string fileName = "", string userName = "")
        {
            // With the default empty userName, Path.Combine drops the empty segment and the folder
            // is RegEditUser itself. Otherwise each user gets a subfolder under it.
            var path = Path.Combine(new string[] { Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData), "Qingdao", "Data", "RegEditUser", userName });
            if (Directory.Exists(path) == false)
            {
                // Creation errors are not caught here, so a failure reaches the caller as an
                // exception.
                Directory.CreateDirectory(path);
            }
            if (string.IsNullOrEmpty(fileName) == false)
            {
                path = Path.Combine(path, fileName);
            }
            return path;
        }
        public static string GetHardwareManualPath(string fileName = "")
        {
            // With the default empty fileName, this returns the current province folder itself,
            // Data\<CurProvince>.
            return GetCurProvinceConfigFile(fileName);
        }
    }
}
