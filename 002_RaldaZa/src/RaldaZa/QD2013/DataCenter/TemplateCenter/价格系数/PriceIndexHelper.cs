/*
 * Loads price coefficient tables from every XML file in the current province's data folder once,
 * keeps them in a static list sorted by order, and offers lookups over that list. Every accessor
 * goes through PriceRatioTblList, which calls LoadXml first, so the first access triggers loading.
 * The table with the highest order serves as the default that Init copies into a caller's table.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using RaldaZa.QD2013.Model;
using System.IO;
using System.Xml.Linq;
using RaldaZa.QD2013.QDCommon;
using RaldaZa.QD2013.Model.价格指数;
using RaldaZa.Framework.Extension;


namespace RaldaZa.QD2013.DataCenter.TemplateCenter.价格系数
{
    public class PriceIndexHelper
    {
        /// <summary>
        /// 是否已经初始化
        /// </summary>
        private static bool isInit=false; 

        /// <summary>
        /// 系统提供的价格系数数据
        /// </summary>
        private static List<PriceRatioTbl> _priceRatioTblList;
        public static List<PriceRatioTbl> PriceRatioTblList
        {
            get { LoadXml(); return _priceRatioTblList; }
        }




        /// <summary>
        /// 加载价格系数数据库中所有的xml文件
        /// </summary>
        public static void LoadXml()
        {
            if (isInit == true)
            {
                return;
            }
            try
            {
                // A new list is assigned before any file is read, so a failure that skips a file
                // still leaves the tables that loaded.
                _priceRatioTblList = new List<PriceRatioTbl>();
                PriceRatio p = null;
                // The folder is the application base directory joined with data,
                // AppSetting.CurProvince and the database folder name, so each province reads its
                // own set of files.
                DirectoryInfo dir = new DirectoryInfo(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "data", AppSetting.CurProvince, "价格系数数据库"));
                foreach (FileInfo file in dir.GetFiles("*.xml"))
                {
                    try
                    {
                        if (!file.Exists)
                        {
                            continue;
                        }
                        XElement docEle = XElement.Load(file.FullName);
                        if (docEle == null)
                        {
                            continue;
                        }
                        PriceRatioTbl ptbl = new PriceRatioTbl();
                        //价格系数表名称
                        ptbl.Name = docEle.AttribAs<string>("name", null);
                        // A file without an order attribute gets order 0.
                        ptbl.Order = docEle.AttribAs<int>("order",0);
                        //价格系数表里的每个对象
                        foreach (var element in docEle.Elements("PriceRatio"))
                        {
                            p = new PriceRatio();
                            p.Mc = element.AttribAs<string>("mc", null);
                            // A missing coefficient attribute becomes 0.0 rather than failing the
                            // file.
                            p.RgFbqZs = element.AttribAs<double>("rgfbqzs", 0.0);
                            p.JxFbqZs = element.AttribAs<double>("cljxfbqzs", 0.0);
                            p.GlFbqZs = element.AttribAs<double>("glfbqzs", 0.0);
                            p.RgJqZs = element.AttribAs<double>("rgjqzs", 0.0);
                            p.JxJqZs = element.AttribAs<double>("cljxjqzs", 0.0);
                            p.GlJqZs = element.AttribAs<double>("glfjqzs", 0.0);
                            ptbl.Items.Add(p);
                        }
                        _priceRatioTblList.Add(ptbl);
                    }
                    catch
                    {
                        // A file that fails to parse is skipped and the loop moves on to the next
                        // file.
                        continue;
                    }
                }
                // Sorts ascending by Order: for orders 3, 1, 2 the comparison yields 1, 2, 3, and
                // tables with equal orders compare as 0.
                _priceRatioTblList.Sort(new Comparison<PriceRatioTbl>((x, y) => x.Order >= y.Order ? (x.Order > y.Order ? 1 : 0) : -1));
                isInit = true;
            }
            catch
            {
                // A failure outside the per-file handling, such as a missing folder, lands here
                // and leaves the flag unset.
                isInit = false;
            }
        }

        private static PriceRatioTbl GetDefaultPriceRatioTbl()
        {
            if (PriceRatioTblList != null)
            {
                if (PriceRatioTblList.Count > 0)
                {
                    // The list is sorted ascending, so the last table is the one with the highest
                    // order.
                    return PriceRatioTblList[PriceRatioTblList.Count - 1];
                }
            }
            return null;
        }


        /// <summary>
        /// 初始化系数--加载默认的数据
        /// </summary>
        public static void Init(PriceRatioTbl priceRatioList)
        {
            PriceRatioTbl tbl = GetDefaultPriceRatioTbl();
            // With no tables loaded, the caller's table is left unchanged.
            if (tbl != null)
            {
                priceRatioList.Name = tbl.Name;
                // Clearing first replaces the items instead of appending to them.
                priceRatioList.Items.Clear();
                foreach (PriceRatio item in tbl.Items)
                {
                    // Each default item is copied through Assign onto an entry newly added to the
                    // caller's table.
                    priceRatioList.Items.Add().Assign(item);
                }
            }
        }

        /// <summary>
        /// 获得 系数的名称组列表
        /// </summary>
        public static string[] GetList()
        {
            List<string> list = new List<string>();
            if (PriceRatioTblList != null)
            {
                foreach (var item in PriceRatioTblList)
                {
                    // Names come out in the sorted order and may include null for a file without a
                    // name attribute.
                    list.Add(item.Name);
                }
            }
            return list.ToArray();
        }

        /// <summary>
        /// 根据名称获得价格系数数据表
        /// </summary>
        public static PriceRatioTbl GetPriceRatioTbl(string name)
        {
            foreach (PriceRatioTbl t in PriceRatioTblList)
            {
                // The first table whose name matches exactly is returned; a null argument matches
                // a table that has no name.
                if (t.Name == name)
                {
                    return t;
                }
            }
            return null;
        }
    }
}
