using System;
using System.Collections.Generic;
using System.IO;
using System.Xml.Linq;
using RaldaZa.Framework.Core;
using RaldaZa.Framework.Extension;
using RaldaZa.QD2013.QDCommon;

namespace RaldaZa.QD2013.Model
{
    /// <summary>
    /// Static, lazily filled cache of region coefficient records read from the current province's
    /// data folder, exposed both as an ordered list and as a dictionary keyed by coefficient name.
    /// </summary>
    public class CsGsHelper
    {
        /// <summary>
        /// 是否已加载地区系数
        /// </summary>
        private static bool _isFirstload = false;
        /// <summary>
        /// 地区系数对象列表
        /// </summary>
        private static List<CsGs> _csgsList = null;
        public static List<CsGs> CsGsList
        {
            get
            {
                // Both properties share this flag, so whichever is read first loads both
                // collections. The flag is set even when the file is missing or loading fails, so
                // loading is never retried and the collections stay empty.
                if (!_isFirstload)
                {
                    LoadCsGsData();
                    _isFirstload = true;
                }
                return _csgsList;
            }
        }
        /// <summary>
        /// 根据清单编号得到地区系数
        /// </summary>
        /// <param name="bh"></param>
        /// <returns></returns>
        public static string GetCsGs(string bh)
        {
            // Records are scanned in file order and the first one whose range DeBmUtils.BmInRange
            // accepts wins, so overlapping ranges resolve to the earlier record.
            foreach (CsGs cs in CsGsList)
            {
                if (DeBmUtils.BmInRange(bh, cs.QDBHFW))
                    return cs.CSGS;
            }
            // An empty string, not null, means no record's range covered the code.
            return "";
        }
        /// <summary>
        /// 地区系数Dic
        /// </summary>
        private static Dictionary<string, CsGs> _csgsDic = null;
        public static Dictionary<string, CsGs> CsGsDic
        {
            get
            {
                if (!_isFirstload)
                {
                    LoadCsGsData();
                    _isFirstload = true;
                }
                return _csgsDic;
            }
        }
        /// <summary>
        /// 加载地区系数
        /// </summary>
        private static void LoadCsGsData()
        {
            try
            {
                // The collections are created before anything that can fail, so callers get empty
                // collections rather than null after an error.
                if (_csgsList == null)
                    _csgsList = new List<CsGs>();
                if (_csgsDic == null)
                    _csgsDic = new Dictionary<string, CsGs>();
                string xmlFilePath = Path.Combine(QdPath.GetCurrentProvincePath(), @"Data\指标数据\基本数据\指标\地区系数.xml");
                if (File.Exists(xmlFilePath))
                {
                    CsGs cs = null;
                    XElement xe = XElementEx.Load(xmlFilePath);
                    // Every Record element goes into the list, while the dictionary only takes
                    // named ones.
                    foreach (XElement xeCs in xe.Elements("Record"))
                    {
                        cs = new CsGs();
                        cs.CSGS = xeCs.AttribAsString("csgs");
                        cs.QDBHFW = xeCs.AttribAsString("bhqd");
                        cs.BL = xeCs.AttribAsString("bl");
                        _csgsList.Add(cs);
                        if (string.IsNullOrEmpty(cs.CSGS))
                            continue;
                        // If two records share a coefficient name, only the first is kept in the
                        // dictionary; later ones are still in the list.
                        if (_csgsDic.ContainsKey(cs.CSGS))
                            continue;
                        _csgsDic.Add(cs.CSGS, cs);//给dic也赋值
                    }
                }
            }
            catch (Exception err)
            {
                // Errors are only written to the console; whatever was added before the failure
                // stays loaded.
                Console.WriteLine(err.Message);
            }
        }
        /// <summary>
        /// 判断是否包含此个地区系数
        /// </summary>
        /// <param name="mc"></param>
        /// <returns></returns>
        public static bool ContainGs(string mc)
        {
            // The emptiness check also keeps a null name from reaching Dictionary.ContainsKey,
            // which would throw on a null key.
            if (!string.IsNullOrEmpty(mc) && CsGsDic.ContainsKey(mc))
                return true;
            else return false;
        }
        /// <summary>
        /// 根据配比获取地区系数名称
        /// </summary>
        /// <param name="bl"></param>
        /// <returns></returns>
        public static string GetMcByBl(string bl)
        {
            string mc = "";
            foreach (CsGs cs in CsGsList)
            {
                // This is an exact, case-sensitive string match; the first matching record
                // supplies the name, and "" is returned if none match.
                if (cs.BL == bl)
                {
                    mc = cs.CSGS;
                    break;
                }
            }
            return mc;
        }
    }

    public class CsGs
    {
        /// <summary>
        /// 地区系数
        /// </summary>
        public string CSGS { get; set; }
        /// <summary>
        /// 清单范围
        /// </summary>
        public string QDBHFW { get; set; }
        /// <summary>
        /// 配比
        /// </summary>
        public string BL { get; set; }
    }
}
