/*
 * Reads price-index tables from the XML files matching PriceIndex*.xml in the current province's
 * Template System folder, keeps them in a static list sorted by Order, and answers lookups from
 * that list. Every read of PriceRatioTblList calls LoadXml, which does the disk work only until
 * one load succeeds. Each file becomes one table, and each of its PriceRatio child elements
 * becomes one row. Init copies the last table, which has the highest Order, into a table the
 * caller supplies; GetList returns the names and GetPriceRatioTbl matches a table by name.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Xml.Linq;
using RaldaZa.Framework.Extension;
using RaldaZa.Framework.Core;
using RaldaZa.QD2013.Model.经济区划;
using RaldaZa.QD2013.Model.系统管理;
using RaldaZa.QD2013.Model.价格指数;
using RaldaZa.QD2013.QDCommon;
using System.IO;
using RaldaZa.QD2013.DataCenter;

namespace RaldaZa.QD2013.DataCenter.TemplateCenter.价格系数
{
    public class PriceIndexHelper
    {
        /// <summary>
        /// 是否已经初始化
        /// </summary>
        private static bool _isInit = false;

        /// <summary>
        /// 价格系数列表的内部变量
        /// </summary>
        private static List<PriceRatioTbl> _priceRatioList;

        /// <summary>
        /// 价格指数定义
        /// </summary>
        public static List<PriceRatioTbl> PriceRatioTblList
        {
            get
            {
                // After a successful load LoadXml returns at once, so only the first access reads
                // files.
                LoadXml();
                return _priceRatioList;
            }
        }


        /// <summary>
        /// 加载数据
        /// </summary>
        public static void LoadXml()
        {
            if (_isInit)
            {
                return;
            }
            try
            {
                // The list is replaced before the scan, so a retry after a failure does not keep
                // earlier entries. If the folder lookup throws, the list stays empty and _isInit
                // stays false, so the next access tries again.
                _priceRatioList = new List<PriceRatioTbl>();
                foreach (var fi in new DirectoryInfo(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "Template", AppSetting.CurProvince, "System")).GetFiles("PriceIndex*.xml"))
                {
                    // A file that fails to parse is skipped without notice, and the remaining
                    // files still load.
                    try
                    {
                        if (fi.Exists)
                        {
                            var root = XElement.Load(fi.FullName);
                            if (root != null)
                            {
                                var priceRatio = new PriceRatioTbl();
                                // Missing attributes take the defaults given here: a null name or
                                // Mc, Order 0, and 0 for each ratio.
                                priceRatio.Name = root.AttribAs<string>("Name", null);
                                priceRatio.Order = root.AttribAs("Order", 0);
                                foreach (var item in root.Elements("PriceRatio"))
                                {
                                    var ratio = new PriceRatio();
                                    ratio.GlJqZs = item.AttribAs("GlJqZs", 0d);
                                    ratio.GlFbqZs = item.AttribAs("GlFbqZs", 0d);
                                    ratio.JxJqZs = item.AttribAs("JxJqZs", 0d);
                                    ratio.JxFbqZs = item.AttribAs("JxFbqZs", 0d);
                                    ratio.RgFbqZs = item.AttribAs("RgFbqZs", 0d);
                                    ratio.RgJqZs = item.AttribAs("RgJqZs", 0d);
                                    ratio.Mc = item.AttribAs<string>("Mc", null);
                                    priceRatio.Items.Add(ratio);
                                }
                                _priceRatioList.Add(priceRatio);
                            }
                        }
                    }
                    catch
                    {
                    }
                }
                // Sorts ascending by Order, so orders 3, 1, 2 become 1, 2, 3. Equal orders compare
                // as 0, and their relative position is not fixed.
                _priceRatioList.Sort((x, y) => x.Order >= y.Order ? (x.Order <= y.Order ? 0 : 1) : -1);
                _isInit = true;
            }
            catch
            {
                _isInit = false;
            }
        }

        private static PriceRatioTbl GetDefValue()
        {
            if (PriceRatioTblList != null && PriceRatioTblList.Count > 0)
            {
                // After the ascending sort the last entry has the highest Order, so that table is
                // the default.
                return PriceRatioTblList[PriceRatioTblList.Count - 1];
            }

            return null;
        }

        /// <summary>
        /// 初始化价格指数表
        /// </summary>
        public static void Init(PriceRatioTbl priceRatioList)
        {
            // With no tables loaded, the target table is left as it was.
            var temp = GetDefValue();
            if (temp != null)
            {
                priceRatioList.Items.Clear();
                priceRatioList.Name = temp.Name;
                foreach (var item in temp.Items)
                {
                    // Appends a new row and fills it from the default table's row through Assign.
                    priceRatioList.Items.Add().Assign(item);
                }
            }
        }


        /// <summary>
        /// 获取所有价格指数表名称
        /// </summary>
        public static string[] GetList()
        {
            var arr = new List<string>();
            if (PriceRatioTblList != null)
            {
                foreach (PriceRatioTbl item in PriceRatioTblList)
                {
                    arr.Add(item.Name);
                }
            }

            return arr.ToArray();
        }

        /// <summary>
        /// 获取单个系数表
        /// </summary>
        public static PriceRatioTbl GetPriceRatioTbl(string name)
        {
            foreach (PriceRatioTbl item in PriceRatioTblList) {
                // Uses an exact, case-sensitive comparison; the first match is returned, and null
                // is returned when no name matches.
                if (item.Name == name) {
                    return item;
                }
            }
            return null;
        }
    }
}
