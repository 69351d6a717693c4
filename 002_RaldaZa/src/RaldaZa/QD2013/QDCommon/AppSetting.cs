/*
 * Holds the program's global settings as static state: the static constructor runs Init, which
 * creates the config objects and reads the system and user INI files. Init then layers the system,
 * input and user config files into ConfigRw, collects extra provinces from the system INI and the
 * registry, and calls ReLoadConfig last to copy config values into static properties and set the
 * interface colors. Most other members are either plain static properties set by callers, or
 * getters that read ConfigRw again on every access. SaveSetting and SaveGcSetting write changes
 * back, and the province and document-type checks compare the current strings with fixed names.
 */
#region Using directives

using System;
using System.Collections.Generic;
using System.Drawing;
using System.Text.RegularExpressions;
using System.IO;
using System.Windows.Forms;

using RaldaZa.Framework.Core.Inifile;
using System.Security.Cryptography;
using Microsoft.Win32;
using RaldaZa.Framework.Extension;
using RaldaZa.QD2013.QDCommon.枚举;
using RaldaZa.Framework.Core.Log;
using RaldaZa.Framework.Gui.MbTreeViews;
using DevExpress.XtraTreeList.Columns;

#endregion

namespace RaldaZa.QD2013.QDCommon
{
    public static partial class AppSetting
    {
        /// <summary>
        /// Runs once, before the first access to any static member, so every setting below is
        /// loaded before any caller reads it; Init stays public and can be called again to rebuild
        /// everything from the files.
        /// </summary>
        static AppSetting()
        {
            Init();
        }

        /// <summary>
        /// 文档计算方式：单价法、综合单价法
        /// </summary>
        public static string CurDocCalcMode { get; set; }

        /// <summary>
        /// 文档计算方式（只有综合单价法时才有效），转成数值 分子/分母
        /// </summary>
        public static double CurDocCalcModeAsFloat
        {
            get
            {
                // A null or empty mode skips parsing and falls through to the default of 1.
                if (!string.IsNullOrEmpty(AppSetting.CurDocCalcMode))
                {
                    try
                    {
                        // double.Parse reads the whole text as one number with the current
                        // culture, so "0.85" gives 0.85. Text such as "3/4" or "单价法" throws, the
                        // exception is swallowed, and the getter returns 1.
                        return double.Parse(AppSetting.CurDocCalcMode);
                    }
                    catch { }
                }
                return 1;
            }
        }

        /// <summary>
        /// 文档类型
        /// </summary>
        public static string CurDocType { get; set; }

        public static bool IsYanGongDoc()
        {
            // Equals here is an exact, case-sensitive comparison; a null or empty type is false
            // here and in IsShenHeDoc, but true in IsPuTongDoc.
            if (!String.IsNullOrEmpty(AppSetting.CurDocType) && AppSetting.CurDocType.Equals("严划线"))
                return true;
            return false;
        }
        public static bool IsShenHeDoc()
        {
            if (!String.IsNullOrEmpty(AppSetting.CurDocType) && AppSetting.CurDocType.Equals("市级标准文本命令模板"))
                return true;
            return false;
        }
        public static bool IsPuTongDoc()
        {
            // An unset document type counts as the ordinary kind, so a document with no type
            // always passes this check.
            if (String.IsNullOrEmpty(AppSetting.CurDocType))
                return true;
            if (AppSetting.CurDocType.Equals("省级标准文本命令模板"))
                return true;
            return false;
        }

        #region 判断当前项目

        public static bool IsJiangXiSheng()
        {
            // Each province check is an exact string comparison against CurProvince, which Init
            // loads from the user INI with the system default as fallback.
            return CurProvince == "江西省";
        }
        public static bool IsChongQingShi()
        {
            return CurProvince == "重庆市";
        }
        public static bool IsHeNanSheng()
        {
            return CurProvince == "河南省";
        }
        public static bool IsHuBeiSheng()
        {
            return CurProvince == "湖北省";
        }
        public static bool IsSiChuanSheng()
        {
            return CurProvince == "四川省";
        }
        public static bool IsYunNanSheng()
        {
            return CurProvince == "云南省";
        }
        /// <summary>
        /// 云南省20年项目
        /// </summary>
        public static bool IsYunNanSheng20Project()
        {
            // Also depends on MajorVersionTag, which is only set when ReLoadConfig runs, so the
            // result follows the last load of ConfigRw.
            return CurProvince == "云南省" && MajorVersionTag == "2020";
        }
        /// <summary>
        /// 云南省13年项目
        /// </summary>
        public static bool IsYunNanSheng13Project()
        {
            return CurProvince == "云南省" && MajorVersionTag == "2013";
        }
        public static bool IsBeiJingShi()
        {
            return CurProvince == "北京市";
        }
        public static bool IsShangHaiShi()
        {
            return CurProvince == "上海市";
        }
        public static bool IsGuangXi()
        {
            // Unlike the other checks this matches any province text that merely contains 广西, so a
            // longer name with extra characters still counts.
            return CurProvince.Contains("广西");
        }
        public static bool IsShanXiSheng()
        {
            return CurProvince == "陕西省";
        }
        public static bool IsNeiMengGu()
        {
            return CurProvince == "内蒙古";
        }

        #endregion

        #region 配置相关

        /// <summary>
        /// gcl配置文件
        /// </summary>
        public static GclSetting GclSetting { get; set; }

        /// <summary>
        /// zcHz配置文件
        /// </summary>
        public static ZcHzSetting ZcHzSetting { get; set; }

        /// <summary>
        /// 主配置文件
        /// </summary>
        public static ConfigRw ConfigRw { get; set; }

        /// <summary>
        /// 界面颜色配置文件
        /// </summary>
        public static InterfaceColorConfig InterfaceColor { get; set; }

        /// <summary>
        ///用户级根目录配置文件
        /// </summary>
        private static IniFile confUser;

        /// <summary>
        /// 默认省份，也是CurProvince的初始化来源
        /// </summary>
        public static string DefaultProvince { get; set; }

        /// <summary>
        /// 当前造价文件关联的主版本标识
        /// </summary>
        public static string MajorVersionTag { get; set; }

        /// <summary>
        /// 默认取费,，也是CurRation的初始化来源
        /// </summary>
        public static string DefaultRation { get; set; }

        /// <summary>
        /// 全局默认取用的人材机库识别码(+名称)
        /// </summary>
        public static string DefaultRcjLib { get; set; }

        /// <summary>
        /// 其它问默认取用的人材机库--取价时候比较用
        /// </summary>
        public static string OtherDefaultRcjLib { get; set; }

        /// <summary>
        /// 当前默认的【验】【命】的人材机价格库
        /// 按专业分类
        /// </summary>
        public static string DefYlMmRcjLib { get; set; }

        // 对话框  -- 不保存

        /// <summary>
        /// 当前省份
        /// </summary>
        public static string CurProvince { get; set; }

        /// <summary>
        /// 开启企业数据
        /// </summary>
        public static bool 开启企业数据 { get; set; }

        /// <summary>
        /// 系统支持的所有省份
        /// </summary>
        public static List<string> Provinces
        {
            get
            {
                // A new list is built on each read, so changing the returned list never changes
                // the settings.
                List<string> rets = new List<string>();
                // The current province always comes first, followed by the extended province names
                // in the dictionary's enumeration order.
                rets.Add(AppSetting.CurProvince);

                // 连同省份扩展配置
                if (ExtendedProvinces.Count > 0)
                    rets.AddRange(ExtendedProvinces.Keys);

                return rets;
            }
        }

        /// <summary>
        /// Maps a province name to its data directory; Init replaces it with an empty dictionary
        /// and then ReadConfigsFromSysIni and ReadConfigsFromSysReg fill it, in that order.
        /// </summary>
        public static Dictionary<string, string> ExtendedProvinces { get; set; }

        /// <summary>
        /// 当前取费
        /// </summary>
        public static string CurRation { get; set; }

        /// <summary>
        /// 当前专业
        /// </summary>
        public static string CurZc { get; set; }

        /// <summary>
        /// 当前全局取用的人材机库识别码+名称
        /// </summary>
        public static string CurRcjFilterMode { get; set; }

        /// <summary>
        /// 计算汇总方式
        /// </summary>
        public static 工程汇总方式 CurCalcHzFs { get; set; }

        /// <summary>
        /// 是否为单位工程汇总
        /// </summary>
        public static bool IsDwgcHz
        {
            get
            {
                // True only for the 单位工程 mode; every other value of CurCalcHzFs reads as false.
                return AppSetting.CurCalcHzFs == 工程汇总方式.单位工程;
            }
        }

        /// <summary>
        /// 否不同步 自动汇总项点击
        /// </summary>
        public static bool NoSyncAutoSumItem { get; set; }

        /// <summary>
        /// 当前默认信息价库
        /// </summary>
        public static string DefaultXxjk { get; set; }

        /// <summary>
        /// 定额工程量表中的分页打印的设置
        /// </summary>
        public static bool MultPagesOfQtf { get; set; }

        /// <summary>
        /// 造价表分页打印保存
        /// </summary>
        public static bool MultPagesOfZjcs { get; set; }

        /// <summary>
        /// 造价汇总表分页打印保存
        /// </summary>
        public static bool MultPagesOfZjhz { get; set; }

        /// <summary>
        /// IsOnline 是否为联网操作
        /// </summary>
        public static bool IsOnline { get; set; }

        public static int CurPeriodNo { get; set; }
        public static int CurPeriodCount { get; set; }

        /// <summary>
        /// rg调整 表示
        /// </summary>
        public static int CurRgTzf { get; set; }

        /// <summary>
        /// 材料调整符
        /// </summary>
        public static int CurClTzf { get; set; }

        /// <summary>
        /// 主材料调整符
        /// </summary>
        public static int CurZgClTzf { get; set; }

        /// <summary>
        /// 机械调整符
        /// </summary>
        public static int CurJxTzf { get; set; }

        /// <summary>
        /// 初始化
        /// </summary>
        public static void Init()
        {
            // 主配置文件
            ConfigRw = new ConfigRw();

            // gcl配置文件
            GclSetting = new GclSetting();

            // zcHz配置文件
            ZcHzSetting = new ZcHzSetting();

            // load default interface color configer
            InterfaceColor = new InterfaceColorConfig();

            // Must exist before ReadConfigsFromSysIni and ReadConfigsFromSysReg run, because both
            // add to it without creating it.
            ExtendedProvinces = new Dictionary<string, string>();

            // 用户级配置
            confUser = new IniFile(QdPath.GetUserConfigIniFilePath());

            // 系统
            IniFile confSys = new IniFile(QdPath.GetSysConfigIniFilePath());
            // The system INI supplies the default province, and the user INI overrides it: a user
            // entry wins, otherwise DefaultProvince is used, and both fall back to an empty
            // string.
            DefaultProvince = confSys.ReadString("SysDir", "CurProvince", "");
            // CurProvince has to be set here, before GetInputSetFile is called with it below.
            CurProvince = confUser.ReadString("SysDir", "CurProvince", DefaultProvince);
            // The INI stores the negated flag, so a missing DisableHistory key reads as false and
            // history starts enabled.
            EnableHistory = !confUser.ReadValueAs<bool>("SysDir", "DisableHistory", false);

            // 当前省份
            IniFile ini = new IniFile(QdPath.GetCurProvinceConfigFile("默认设置文件"));
            // The ration follows the same two-level rule as the province: the user INI value if
            // present, otherwise the default from the province settings file.
            DefaultRation = ini.ReadString("gcl", "DefaultRation", "");
            CurRation = confUser.ReadString("SysDir", "CurRation", DefaultRation);

            // 配置文件--系统
            ConfigRw.AddConfigFile(QdPath.GetSystemSetFile(), true);

            // 配置文件--输入
            ConfigRw.AddConfigFile(QdPath.GetInputSetFile(AppSetting.CurProvince), true);

            // 配置文件--用户级
            ConfigRw.AddConfigFile(QdPath.GetUserInputConfigFile(), false);

            // These library and print settings are read only from the province settings file; the
            // user INI does not override them.
            DefaultRcjLib = ini.ReadString("gcl", "DefaultRcjLib", "");
            DefaultXxjk = ini.ReadString("gcl", "DefaultXxjk", "");

            // 分页打印
            MultPagesOfQtf = ini.ReadBool("gcl", "定额工程量表", false);
            MultPagesOfZjcs = ini.ReadBool("gcl", "工程造价表", false);
            MultPagesOfZjhz = ini.ReadBool("gcl", "工程造价汇总表", false);

            // 显示--取费显示项
            OtherDefaultRcjLib = ini.ReadString("gcl", "取费显示文件", "");
            DefYlMmRcjLib = ini.ReadString("gcl", "验命人材机文件", "");

            // The system INI is read before the registry, so for a province listed in both, the
            // INI entry and its path win.
            ReadConfigsFromSysIni(confSys);

            ReadConfigsFromSysReg();//读取注册表信息

            // Runs last because it reads from ConfigRw, which only has all three config files once
            // the calls above are done, and because its color step needs InterfaceColor created
            // first.
            ReLoadConfig();
        }

        /// <summary>
        /// 读取外部配置(省份)
        /// </summary>
        public static void ReadConfigsFromSysIni(IniFile ini)
        {
            // A null INI leaves ExtendedProvinces unchanged.
            if (ini == null)
                return;

            string str = ini.ReadString("SysDir", "Provinces", "");
            if (!String.IsNullOrEmpty(str))
            {
                // Names are split on commas with no trimming, so "A,B,A" adds A and B once each,
                // while a space after a comma stays part of the name.
                string[] strs = str.Split(',');
                for (int i = 0; i < strs.Length; i++)
                {
                    string s = strs[i];
                    if (ExtendedProvinces.ContainsKey(s))
                        continue;

                    // The path comes from QdPath for the name, not from the INI; this source does
                    // not check that the directory exists, unlike the registry source.
                    string val = QdPath.GetProvincePath(s);
                    ExtendedProvinces.Add(s, val);
                }
            }
        }

        /// <summary>
        /// 读取注册表中登记的省份及其存放地址
        /// </summary>
        public static void ReadConfigsFromSysReg()
        {
            // Any registry exception is swallowed; provinces added before the failure stay in
            // ExtendedProvinces and the rest are skipped.
            try
            {
                RegistryKey classesRoot = Registry.ClassesRoot;
                if (classesRoot != null)
                {
                    // Each missing level of the key chain ends the method quietly, leaving the
                    // dictionary as the INI step left it.
                    RegistryKey rootKey = classesRoot.OpenSubKey("GLDSXJJZLXT.Sate");
                    if (rootKey == null)
                        return;
                    RegistryKey settingKey = rootKey.OpenSubKey("Setting");
                    if (settingKey == null)
                        return;
                    RegistryKey provinceKey = settingKey.OpenSubKey("Provinces");
                    if (provinceKey == null)
                        return;

                    foreach (string name in provinceKey.GetValueNames())
                    {
                        // A name already taken from the INI, or from an earlier registry value, is
                        // skipped, so the first source to list a province decides its path.
                        if (ExtendedProvinces.ContainsKey(name))
                            continue;
                        string val = provinceKey.GetValue(name, "").ToStr();
                        if (String.IsNullOrEmpty(val))
                            continue;
                        // Only values that name an existing directory are kept, so a stale
                        // registry path never enters ExtendedProvinces.
                        if (Directory.Exists(val))
                            ExtendedProvinces.Add(name, val);
                    }
                }
            }
            catch
            {

            }
        }

        /// <summary>
        /// 重新载入配置
        /// </summary>
        public static void ReLoadConfig()
        {
            // These statics are copies taken at load time; after ConfigRw changes, for example
            // through LoadGcSetting, they stay stale until ReLoadConfig runs again. The properties
            // further down that read ConfigRw directly do not have this lag.
            RgJcMode = (string)ConfigRw["RgJcMode"];
            MajorVersionTag = ConfigRw.ValueAs<string>("MajorVersionTag");
            AutoSaveTime = ConfigRw.ValueAs<int>("AutoSaveTime");
            ShowRationOrderNum = ConfigRw.ValueAs<bool>("ShowRationOrderNum");


            使用新精度保留 = ConfigRw.ValueAs<bool>("使用新精度保留"); 
            

            // UseRad becomes true for any value other than the text RAD, including the DEGREE
            // default used when the key is missing.
            CalcEngine.CeMath.UseRad = ConfigRw.ValueAs<string>("DegreeRadian", "DEGREE") != "RAD";

            CurRcjFilterMode = ConfigRw.ValueAs<string>("CurRcjFilterMode");
            // Unlike the keys above, this one gives an explicit default of false when the key is
            // missing.
            开启企业数据 = ConfigRw.ValueAs<bool>("开启企业数据", false);
            // Colors are rebuilt on every reload, so a change to OpenBackColor or any color key
            // takes effect here.
            InitInterfaceColor();
        }

        /// <summary>
        /// 文本转型
        /// </summary>
        private static 工程汇总方式 StrToEnum工程汇总方式(object b)
        {
            工程汇总方式 计算方式 = 工程汇总方式.分项工程;
            // b must be null or a string, since any other type makes the cast throw; null or empty
            // gives 分项工程.
            if (string.IsNullOrEmpty((string)b)) return 计算方式;
              // Only "单位工程" maps to 单位工程; "分部分项" and every other text give 分项工程, the same as the
              // starting value.
              switch ((string)b)
                {
                    case "单位工程":
                        计算方式 = 工程汇总方式.单位工程;
                        break;
                    case "分部分项":
                        计算方式 = 工程汇总方式.分项工程;
                        break;
                    default:
                        计算方式 = 工程汇总方式.分项工程;
                        break;
                }
            return 计算方式;
        }

        /// <summary>
        /// 初始化界面颜色
        /// </summary>
        public static void InitInterfaceColor()
        {
            // 背景色
            if (AppSetting.ConfigRw.ValueAs<bool>("OpenBackColor", true))
            {
                // Each color uses the configured value when present and the fixed fallback
                // otherwise; the fallbacks here are the same as in the else branch.
                AppSetting.InterfaceColor.ColorForQd = AppSetting.ConfigRw.GetValueAsColor(
                    "ColorForQd", Color.FromArgb(254, 231, 253));

                AppSetting.InterfaceColor.ColorForDe = AppSetting.ConfigRw.GetValueAsColor(
                   "ColorForDe", Color.Transparent);

                // 导航树选中项
                AppSetting.InterfaceColor.ColorForXj = AppSetting.ConfigRw.GetValueAsColor(
                  "ColorForXj", Color.DarkGoldenrod);

                AppSetting.InterfaceColor.ColorForFbfx = AppSetting.ConfigRw.GetValueAsColor(
                    "ColorForFbfx", Color.Transparent);

                AppSetting.InterfaceColor.ColorForZc = AppSetting.ConfigRw.GetValueAsColor(
                   "ColorForZc", Color.FromArgb(0, 255, 0));

                AppSetting.InterfaceColor.ColorForBcp = AppSetting.ConfigRw.GetValueAsColor(
                  "ColorForBcp", Color.FromArgb(254, 231, 253));

                AppSetting.InterfaceColor.ColorForBcphl = AppSetting.ConfigRw.GetValueAsColor(
                  "ColorForBcphl", Color.Transparent);

                AppSetting.InterfaceColor.ColorForFgde = AppSetting.ConfigRw.GetValueAsColor(
                  "ColorForFgde", Color.Beige);
            }
            else
            {
                // With OpenBackColor off, any colors stored in the config are ignored and every
                // slot gets the same fallback used above when a key is missing.
                AppSetting.InterfaceColor.ColorForQd = Color.FromArgb(254, 231, 253);
                AppSetting.InterfaceColor.ColorForDe = Color.Transparent;
                AppSetting.InterfaceColor.ColorForXj = Color.DarkGoldenrod;
                AppSetting.InterfaceColor.ColorForFbfx = Color.Transparent;
                AppSetting.InterfaceColor.ColorForZc = Color.FromArgb(0, 255, 0);
                AppSetting.InterfaceColor.ColorForBcp = Color.FromArgb(254, 231, 253);
                AppSetting.InterfaceColor.ColorForBcphl = Color.Transparent;
                AppSetting.InterfaceColor.ColorForFgde = Color.Beige;
            }
        }

        /// <summary>
        /// 载入独立的配置
        /// </summary>
        public static void LoadGcSetting(IAddtchConfig config)
        {
            // Only hands the config to ConfigRw; the cached statics set by ReLoadConfig are not
            // refreshed by this call.
            AppSetting.ConfigRw.AddtchConfig(config);
        }

        /// <summary>
        /// 保存配置
        /// </summary>
        public static void SaveSetting()
        {
            // 保存配置
            ConfigRw.SaveConfigFile(QdPath.GetUserInputConfigFile(), true);

            // 默认显示信息
            confUser.WriteString("SysDir", "CurProvince", AppSetting.CurProvince);
            // The current province and ration are written to the user INI, so the next Init picks
            // them up as the user overrides of the defaults.
            confUser.WriteString("SysDir", "CurRation", AppSetting.CurRation);
            // LastRation always receives the same value as CurRation.
            confUser.WriteString("SysDir", "LastRation", AppSetting.CurRation);
        }

        /// <summary>
        /// 保存的独立配置
        /// </summary>
        public static void SaveGcSetting(IAddtchConfig config)
        {
            // Counterpart of LoadGcSetting; ConfigRw does the saving.
            ConfigRw.SaveAddtchConfig(config);
        }

        /// <summary>
        /// 获取工种列表
        /// </summary>
        public static string GetWorkoutTypes()
        {
            // The indexer's value is cast to string, so this returns whatever text ConfigRw holds
            // under the key.
            return (string)ConfigRw["pc_var_gzlb"];
        }

        /// <summary>
        /// 项目类别
        /// 项目类别(公路、市政、城市轨道交通、水运)
        /// </summary>
        public static string GetProjectTypes()
        {
            return (string)ConfigRw["Projecttypes"];
        }
        #endregion

        #region 需使用配置函数AppSetting.ConfigRw.ValueAs<bool>取值的变量，全局配置的定义，与原系统保持一致

        /// <summary>
        /// 取值20170905规则调整
        /// </summary>
        public static bool AdjustNewRule20170905()
        {
            // These rule switches are read from ConfigRw on each call rather than cached, so they
            // always reflect the config currently loaded.
            return ConfigRw.ValueAs<bool>("CalcSetting.AdjustNewRule20170905");
        }
        /// <summary>
        /// 取值20171201规则调整
        /// </summary>
        public static bool AdjustNewRule20171201()
        {
            return ConfigRw.ValueAs<bool>("CalcSetting.AdjustNewRule20171201");
        }
        /// <summary>
        /// 不同步自动汇总项
        /// </summary>
        public static bool 不同步自动汇总项
        {
            get
            {
                // Reads and writes ConfigRw directly under CalcSetting.NoSyncAutoSum, typed as
                // CfgType.Gc; it is separate from the plain NoSyncAutoSumItem property, which
                // holds its own value.
                return ConfigRw.ValueAs<bool>("CalcSetting.NoSyncAutoSum");
            }
            set
            {
                ConfigRw.SetValue("CalcSetting.NoSyncAutoSum", value, CfgType.Gc);
            }
        }
        public static bool IsSelectPageOfDedh { get; set; }
        public static bool IsSelectPageOfQddh { get; set; }
        /// <summary>
        /// 是否开启历史记录
        /// </summary>
        public static bool EnableHistory { get; set; }

        /// <summary>
        /// 当前人材机文件生成模式
        /// 分为全部 和分部分项
        /// </summary>
        public static string RgJcMode { get; set; }

        /// <summary>
        /// 屏幕是否显示级次号
        /// </summary>
        public static bool ShowRationOrderNum { get; set; }

        /// <summary>
        /// 屏幕是否显示计数信息
        /// </summary>
        public static bool ShowSqInfo { get; set; }

        /// <summary>
        /// 是否起用费表显示计数功能(分部分项)
        /// </summary>
        public static bool Show_Sq_For_Fb { get; set; }
        /// <summary>
        ///  是否隐藏分部分项的工料机汇总计数功能
        /// </summary>
        public static bool Hide_Sq_For_Fb { get; set; }

        /// <summary>
        ///是否起用费表显示计数功能(独立措施)
        /// </summary>
        public static bool Show_Sq_For_Djcs { get; set; }
        /// <summary>
        ///  是否隐藏促使的工料机汇总计数功能
        /// </summary>
        public static bool Hide_Sq_For_Djcs { get; set; }
        /// <summary>
        /// 是否起用费表显示计数功能(造价措施)
        /// </summary>
        public static bool Show_Sq_For_Zjcs { get; set; }
        /// <summary>
        /// 是否隐藏造价措施的工料机汇总计数功能
        /// </summary>
        public static bool Hide_Sq_For_Zjcs { get; set; }

        /// <summary>
        /// 是否起用费表显示计数功能(其他费)
        /// </summary>
        public static bool Show_Sq_For_Qtf { get; set; }
        /// <summary>
        ///  是否隐藏其他费的工料机汇总计数功能
        /// </summary>
        public static bool Hide_Sq_For_Qtf { get; set; }

        /// <summary>
        /// 是否起用费表显示计数功能(造价汇总表)
        /// </summary>
        public static bool Show_Sq_For_Zjhz { get; set; }
        /// <summary>
        ///  是否隐藏造价汇总表的工料机汇总计数功能
        /// </summary>
        public static bool Hide_Sq_For_Zjhz { get; set; }

        /// <summary>
        /// 是否起用费表显示计数功能(材料汇总表)
        /// </summary>
        public static bool Show_Sq_For_Clhz { get; set; }
        /// <summary>
        ///  是否隐藏材料汇总表的工料机汇总计数功能
        /// </summary>
        public static bool Hide_Sq_For_Clhz { get; set; }
        /// <summary>
        ///  是否起用费表显示计数功能(Zchz)
        /// </summary>
        public static bool Show_Sq_For_Zchz { get; set; }
        /// <summary>
        ///  是否隐藏计数功能(Zchz)
        /// </summary>
        public static bool Hide_Sq_For_Zchz { get; set; }

        /// <summary>
        /// 是否起用费表显示保存后串计功能(分部分项)
        /// </summary>
        public static bool Show_Kzj_For_Fb { get; set; }
        /// <summary>
        /// 是否隐藏分部分项的保存后串计功能
        /// </summary>
        public static bool Hide_Kzj_For_Fb { get; set; }

        /// <summary>
        /// 是否起用费表显示计数功能(独立措施)
        /// </summary>
        public static bool Show_Kzj_For_Djcs { get; set; }
        /// <summary>
        /// 是否隐藏独立措施的工料机汇总保存后串计功能
        /// </summary>
        public static bool Hide_Kzj_For_Djcs { get; set; }

        /// <summary>
        /// 是否起用费表显示保存后串计功能(造价措施)
        /// </summary>
        public static bool Show_Kzj_For_Zjcs { get; set; }
        /// <summary>
        /// 是否隐藏造价措施的工料机汇总保存后串计功能
        /// </summary>
        public static bool Hide_Kzj_For_Zjcs { get; set; }


        /// <summary>
        /// 是否起用费表显示保存后串计功能(其他费)
        /// </summary>
        public static bool Show_Kzj_For_Qtf { get; set; }
        /// <summary>
        /// 是否隐藏其它费的工料机汇总保存后串计功能
        /// </summary>
        public static bool Hide_Kzj_For_Qtf { get; set; }

        /// <summary>
        /// 是否起用费表显示保存后串计功能(造价汇总表)
        /// </summary>
        public static bool Show_Kzj_For_Zjhz { get; set; }
        /// <summary>
        /// 是否隐藏造价汇总表的工料机保存后串计功能
        /// </summary>
        public static bool Hide_Kzj_For_Zjhz { get; set; }
        /// <summary>
        /// 是否起用费表显示保存后串计功能(材料汇总表)
        /// </summary>
        public static bool Show_Kzj_For_Clhz { get; set; }
        /// <summary>
        /// 是否隐藏材料汇总表的工料机保存后串计功能
        /// </summary>
        public static bool Hide_Kzj_For_Clhz { get; set; }

        /// <summary>
        /// 保存后调计数显示
        /// </summary>
        public static bool ShowKzjInfo { get; set; }

        /// <summary>
        /// 自动保存时间
        /// </summary>
        public static int AutoSaveTime { get; set; }

        /// <summary>
        /// 是否使用新精度保留
        /// </summary>
        public static bool 使用新精度保留 { get; set; }

        /// <summary>
        /// 工程调整方式
        /// </summary>
        public static string GctzMode
        {
            get
            {
                // Read live from ConfigRw on each access, like the other getters in this group.
                return AppSetting.ConfigRw.ValueAs<string>("GctzMode");
            }
        }

        /// <summary>
        /// 小节数据的两个编号是否是忽略大小写
        /// </summary>
        public static bool IgnoreCase
        {
            get
            {
                return AppSetting.ConfigRw.ValueAs<bool>("IgnoreCase");
            }
        }

        /// <summary>
        /// 判断是不是数字串
        /// </summary>
        public static bool IsNumString(String s)
        {
            // The pattern needs at least one digit and nothing else, so an empty string is false;
            // \d in .NET also accepts non-ASCII Unicode digits, and a null argument makes
            // Regex.IsMatch throw.
            if (Regex.IsMatch(s, @"^\d+$"))
                return true;
            return false;
        }

        /// <summary>
        /// 大座子项计算完成后是否进入下一条子项
        /// </summary>
        public static bool EnterParentGclWhileChildGcl
        {
            get
            {
                return AppSetting.ConfigRw.ValueAs<bool>("EnterParentGclWhileChildGcl");
            }
        }

        /// <summary>
        /// 小子项计算完成后是否进入下一条子项
        /// </summary>
        public static bool EnterChildGclWhileParentGcl
        {
            get
            {
                // The config key name differs from the property name; this reads
                // LeaveSubItemAndEnterNextItem.
                return AppSetting.ConfigRw.ValueAs<bool>("LeaveSubItemAndEnterNextItem");
            }
        }

        /// <summary>
        /// 是否开启单位工程定额按比例更新
        /// </summary>
        public static bool ProportionUpdateGcl
        {
            get
            {
                return AppSetting.ConfigRw.ValueAs<bool>("ProportionUpdateGcl");
            }
        }

        /// <summary>
        /// 是否导入时单位转换
        /// </summary>
        public static bool UnitConversion
        {
            get
            {
                return AppSetting.ConfigRw.ValueAs<bool>("UnitConversion");
            }
        }

        /// <summary>
        /// 是否启用--输入工程量时回车键移动到下一行
        /// </summary>
        public static bool EnterMovesNextRow
        {
            get
            {
                // The setter does nothing, so assigning this property leaves the value read from
                // ConfigRw unchanged.
                return AppSetting.ConfigRw.ValueAs<bool>("InputDetailProjectQuantityEnterMoveToNextRow");
            }
            set { }
        }

        /// <summary>
        /// 字体大小 string
        /// </summary>
        public static string FontSize { get; set; }

        /// <summary>
        /// 字体大小 int
        /// </summary>
        public static int FontSizeAsInt
        {
            get
            {
                int n = 0;

                if (!String.IsNullOrEmpty(FontSize))
                {
                    String v = FontSize;

                    // Named sizes map to fixed values: "3号" gives 18, "3.5号" 11 and "4号" 8.
                    if (v == "3号")
                        n = 18;
                    else if (v == "3.5号")
                        n = 11;
                    else if (v == "4号")
                        n = 8;

                    // Any other text, such as "12", falls back to the ToInt conversion of
                    // FontSize.
                    if (n == 0)
                        n = FontSize.ToInt();
                }

                // If the text is null, empty or gives 0, the size defaults to 9, so the result is
                // never 0.
                if (n == 0)
                    n = 9;

                return n;
            }
        }

        /// <summary>
        /// 是否忽略取整
        /// </summary>
        public static bool IgnoreRound { get; set; }

        /// <summary>
        /// 计价文件名称
        /// </summary>
        public static string JsgzFileName { get; set; }

        /// <summary>
        /// 投标文件名称
        /// </summary>
        public static string PrintSetFileName { get; set; }

        /// <summary>
        /// 是否是正在保存文档
        /// </summary>
        public static bool IsSavingDocument { get; set; }

        /// <summary>
        /// 是否是清单的一些专业类别
        /// </summary>
        public static bool IsBzlx(String lb)
        {
            // Exact matches against seven fixed category names; any other text, including null, is
            // false.
            if (
                    lb == "市政工程" ||
                    lb == "预制构件市政工程" ||
                    lb == "绿化工程" ||
                    lb == "构件市政工程" ||
                    lb == "跨座式单轨" ||
                    lb == "路面工程土建" ||
                    lb == "市政构件工程"
                )
                return true;
            return false;
        }

        /// <summary>
        /// 改变材价文件的时候，取费ID转成型
        /// </summary>
        public static string ChangeRationAsCx(string improtRation)
        {
            // Null or empty input gives an empty string without reading the ration list.
            if (string.IsNullOrEmpty(improtRation))
                return "";
            String rationCx = "";
            // Rations are checked in GetAllRation order, and the first one that matches ends the
            // search. For example, input containing a ration's specialty returns that ration's
            // name, even if a later ration would match exactly.
            foreach (GcRation ration in GcSpecialtyConfig.GetAllRation())
            {
                if (improtRation == ration.Name)
                    return improtRation;
                string specialty = ration.Specialty;
                if (improtRation.Contains(specialty))
                    return ration.Name;
                if (specialty.Contains("路灯专业添加") && improtRation.Contains("路灯专业添加"))
                    return ration.Name;
                if (specialty.Contains("园林工程") && improtRation.Contains("市政工程"))
                    return ration.Name;
                // Remembers the last ration whose specialty is 造价专业; it becomes the fallback
                // result below and stays empty if no such ration exists.
                if (specialty == "造价专业")
                    rationCx = ration.Name;
            }
            // Unmatched input that mentions 预验专业, 预审专业 or 取费 gets the remembered fallback; other
            // unmatched input without 编号 is returned unchanged, and input with 编号 also gets the
            // fallback.
            if (improtRation.Contains("预验专业") || improtRation.Contains("预审专业") || improtRation.Contains("取费"))
                return rationCx;
            if (!improtRation.Contains("编号"))
                return improtRation;
            return rationCx;
        }

        /// <summary>
        /// 备份文件--是否缺省的设置
        /// </summary>
        public static Dictionary<string, Color> BeforeResetToDefault { get; set; }

        /// <summary>
        /// 是否是编辑暗港模式
        /// </summary>
        public static bool IsEditeYgModel { get; set; }

        #endregion
    }
}
