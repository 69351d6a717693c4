/*
 * Builds and caches template lists from the "模板" entries of QdDataCenter.ResourceBaseLibrarys,
 * then answers lookups by ID, specialty, kind or predicate from those caches. AllTemplate holds
 * every template and m_MTemplateInfoItems only the "主模板" ones, each filled on first use and then
 * reused. Path and XML lookups resolve an ID to the item's Path and load that file. Sub-template
 * methods read the Templates/Template elements of a main template file and match their IDs against
 * AllTemplate. Template kinds come from Modules\PriceModel.xml, with GetPriceModel filling
 * m_ComboxDatas before ToTemplateKindItem resolves each kind's parent entry.
 */
using RaldaZa.Framework;
using RaldaZa.Framework.Core;
using RaldaZa.Framework.Extension;
using RaldaZa.QD2013.BLL.Common;
using RaldaZa.QD2013.BLL.Common.Adapter;
using RaldaZa.QD2013.Common.Services;
using RaldaZa.QD2013.Data.Core.Common;
using RaldaZa.QD2013.Data.Core.PrintControl.Common;
using RaldaZa.QD2013.DataCenter;
using RaldaZa.QD2013.MVVM.Common;
using RaldaZa.QD2013.Print.Core.Debug;
using RaldaZa.QD2013.ResourceCenter.BS.BaseLibrary;
using RaldaZa.QD2013.ResourceCenter.BS.BaseLibrary.BaseLibraryStruct;
using RaldaZa.QD2013.ResourceCenter.Service.Attachments;
using System;
using System.Collections;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using System.Xml.Linq;

namespace RaldaZa.QD2013.TemplateCenter
{
    public static class TemplateDataUtils
    {


        /// <summary>
        /// Cache behind AllTemplate, holding every base-library entry whose TypeName is "模板",
        /// ordered by TypeSort; nothing in this class clears it, so it reflects the data present at
        /// first read.
        /// </summary>
        private static List<TemplateInfoItem> m_AllTemplate;

        /// <summary>
        /// Cache of the "主模板" subset, filled by the parameterless GetTemplateList; the overloads
        /// that read it call that method first when it is still null.
        /// </summary>
        private static List<TemplateInfoItem> m_MTemplateInfoItems;

        /// <summary>
        /// Entries parsed from PriceModel.xml by GetPriceModel; ToTemplateKindItem looks up each
        /// kind's ParentID here, and it stays null if the file yields no data.
        /// </summary>
        private static List<ComboxData> m_ComboxDatas;


        public static List<TemplateInfoItem> AllTemplate
        {
            get
            {
                if (m_AllTemplate == null)
                {
                    // ToList materializes the query once, so later reads reuse the list instead of
                    // querying the data center again.
                    m_AllTemplate = QdDataCenter.ResourceBaseLibrarys.
                    Where(p => p.TypeName == "模板").OrderBy(p => p.TypeSort).Select(TemplateInfoItem.FromBaseLibrary).ToList();
                }
                return m_AllTemplate;
            }
        }

        /// <summary>
        /// 获取模板列表
        /// </summary>
        /// <returns></returns>
        public static List<TemplateInfoItem> GetTemplateList()
        {
            if (m_MTemplateInfoItems == null)
            {
                m_MTemplateInfoItems = QdDataCenter.ResourceBaseLibrarys.
                    Where(p => p.TypeName == "模板" && p.TemplateKind == "主模板").OrderBy(p => p.TypeSort).Select(TemplateInfoItem.FromBaseLibrary).ToList();

            }
            return m_MTemplateInfoItems;
        }
        /// <summary>
        /// 根据专业获取主模板列表
        /// </summary>
        /// <param name="spcialtyName"></param>
        /// <returns></returns>
        public static List<TemplateInfoItem> GetTemplateListBySpecialty(string spcialtyName)
        {
            if (m_MTemplateInfoItems == null)
            {
                GetTemplateList();
            }
            // With no specialty given, every cached main template is returned.
            if (string.IsNullOrEmpty(spcialtyName))
            {
                // ToList hands back a new list, so callers can add or remove entries without
                // changing the cache.
                return m_MTemplateInfoItems.ToList();
            }
            else
            {
                return m_MTemplateInfoItems.Where(p => p.SpecialtyName == spcialtyName).ToList();
            }
        }

        /// <summary>
        /// 筛选模板项
        /// </summary>
        /// <param name="predicate"></param>
        /// <returns></returns>
        public static List<TemplateInfoItem> GetTemplateList(Func<TemplateInfoItem, bool> predicate)
        {
            if (m_MTemplateInfoItems == null)
            {
                GetTemplateList();
            }
            // A null predicate gives null rather than an empty list, so callers must check the
            // result.
            if (m_MTemplateInfoItems != null && predicate != null)
            {
                return m_MTemplateInfoItems.Where(predicate).ToList();
            }
            else
            {
                return null;
            }
        }

        /// <summary>
        /// 根据id获取模板文件
        /// </summary>
        /// <param name="id"></param>
        /// <returns></returns>
        public static string GetTemplatePathById(string id)
        {
            // An empty ID is treated as a caller error and throws, while a well-formed but unknown
            // ID returns null further down.
            if (string.IsNullOrEmpty(id))
            {
                throw new Exception("模板ID为空，模板下载错误！");
            }
            if (AllTemplate != null)
            {
                var item = AllTemplate.FirstOrDefault(p => p.ID == id);
                if (item == null)
                {
                    return null;
                }
                else
                {
                    return item.Path;
                }

            }
            return null;

        }

        public static XElement GetTemplateElement(string id)
        {
            string templatePath;
            if (string.IsNullOrEmpty(id))
            {
                throw new Exception("模板ID为空，模板下载错误！");

            }
            // A null path from an unknown ID, or a path whose file is missing on disk, both end in
            // null; only an existing file is parsed.
            templatePath = GetTemplatePathById(id);
            if (string.IsNullOrEmpty(templatePath))
            {
                return null;
            }
            if (File.Exists(templatePath))
            {
                return XElementEx.Load(templatePath);
            }
            return null;

        }

        /// <summary>
        /// 获取模板对象
        /// </summary>
        /// <param name="id"></param>
        /// <returns></returns>
        public static TemplateInfoItem GetTemplateById(string id)
        {

            if (string.IsNullOrEmpty(id))
            {
                return null;
            }
            return AllTemplate.FirstOrDefault(p => p.ID == id);

        }

        /// <summary>
        /// 获取子模板列表
        /// </summary>
        /// <param name="fPath"></param>
        /// <returns></returns>
        public static List<TemplateInfoItem> GetSubTemplate(string fPath)
        {
            var xf = XElementEx.Load(fPath);
            var items = new List<TemplateInfoItem>();
            // Only IDs found in AllTemplate produce an item; the rest are skipped without error.
            // Each added item is built from the matched entry with new TemplateInfoItem rather
            // than being the cached entry itself.
            foreach (var el in xf.Elements("Templates").Elements("Template"))
            {

                var id = el.AttribAsString("ID");
                var temp = AllTemplate.FirstOrDefault(p => p.ID == id);
                if (temp != null)
                {
                    var t = new TemplateInfoItem(temp);
                    // Only a Kind attribute of "模板" overrides the kind; any other value keeps the
                    // kind the catalogue entry already has.
                    if (el.AttribAsString("Kind") == "模板")
                    {
                        t.TemplateKind = "模板";
                    }
                    items.Add(t);
                }


            }
            return items;
        }
        /// <summary>
        /// 获取子模板资源ID
        /// </summary>
        /// <param name="总模板路径"></param>
        /// <param name="模板类型"></param>
        /// <returns></returns>
        public static string GetSubTemplateResId(string 总模板路径, string 模板类型)
        {

            // A file without a Templates element, or with no Template whose Kind equals the
            // requested type, returns the empty string. When several match, the first in document
            // order wins.
            var xf = XElementEx.Load(总模板路径).Element("Templates");
            if (xf != null)
            {
                foreach (var el in xf.Elements("Template"))
                {

                    var 模板种类 = el.AttribAsString("Kind");
                    var id = el.AttribAsString("ID");
                    if (模板种类 == 模板类型)
                    {
                        return id;
                    }

                }
            }
            return "";
        }

        /// <summary>
        /// 获取主模板对象
        /// </summary>
        /// <param name="mbmc"></param>
        /// <returns></returns>
        public static TemplateInfoItem GetMainTemplateItem(string mbmc, string specialtyName)
        {
            // Falls back to the first main template of the specialty when no name matches. Because
            // AllTemplate is sorted by TypeSort, if the specialty has A (TypeSort 1) and B
            // (TypeSort 2) and mbmc is "C", A is returned.
            var docs = AllTemplate.Where(p => p.SpecialtyName == specialtyName && p.TemplateKind == "主模板");
            TemplateInfoItem item = null;
            if (docs.Any())
            {
                item = docs.FirstOrDefault(p => p.Name == mbmc);
                if (item == null)
                {
                    item = docs.FirstOrDefault();
                }
            }
            if (item != null)
            {
                return item;
            }
            return null;
        }
        /// <summary>
        /// 获取主模板ID
        /// </summary>
        /// <param name="mbmc"></param>
        /// <param name="specialtyName"></param>
        /// <returns></returns>
        public static string GetMainTemplateItemId(string mbmc, string specialtyName)
        {
            // Uses the same name-then-first fallback as GetMainTemplateItem, but returns the ID,
            // or the empty string when the specialty has no main template.
            var docs = AllTemplate.Where(p => p.SpecialtyName == specialtyName && p.TemplateKind == "主模板");
            TemplateInfoItem item = null;
            if (docs.Any())
            {
                item = docs.FirstOrDefault(p => p.Name == mbmc);
                if (item == null)
                {
                    item = docs.FirstOrDefault();
                }
            }

            return item != null ? item.ID : "";
        }
        public static List<TemplateInfoItem> GetTemplateFile(string spcialtyName, string templateKind)
        {

            // Both fields must match exactly, so a null argument matches only entries whose field
            // is also null.
            return AllTemplate.Where(p => p.SpecialtyName == spcialtyName && p.TemplateKind == templateKind).ToList();

        }
        /// <summary>
        /// 根据条件获取指定模板
        /// </summary>
        /// <param name="func"></param>
        /// <returns></returns>
        public static TemplateInfoItem GetTemplate(Func<TemplateInfoItem, bool> func)
        {
            // Returns the first match in TypeSort order; a null func makes LINQ's FirstOrDefault
            // throw ArgumentNullException.
            return AllTemplate.FirstOrDefault(func);
        }

        /// <summary>
        /// 获取模板种类
        /// </summary>
        /// <returns></returns>
        public static List<TemplateKindItem> GetTemplateKindList()
        {
            var fPath = AppDomain.CurrentDomain.BaseDirectory + @"Modules\PriceModel.xml";
            // Loads m_ComboxDatas first so that ToTemplateKindItem can resolve each kind's parent
            // text; the file is then read again to build the kind items.
            if (m_ComboxDatas == null)
            {
                GetPriceModel();
            }
            var items = new List<TemplateKindItem>();
            var comboxDatas = ComboxDataBll.GetComboxDatas(fPath);
            if (comboxDatas == null)
            {
                return null;
            }
            foreach (var comboxData in comboxDatas.ComboxData)
            {
                items.Add(ToTemplateKindItem(comboxData));
            }
            return items;
        }

        /// <summary>
        /// Orders by Idx ascending, treating a null item as Idx 0, and breaks ties by ID with
        /// ordinal, case-insensitive comparison. For example, two items with Idx 2 and IDs "a" and
        /// "B" give a negative result, so "a" sorts first.
        /// </summary>
        private class MyComparer : Comparer<TemplateInfoItem>
        {
            public MyComparer()
            {
            }

            public override int Compare(TemplateInfoItem a, TemplateInfoItem b)
            {

                int val1 = a != null ? a.Idx : 0;
                int val2 = b != null ? b.Idx : 0;
                int result = val1.CompareTo(val2);
                if (result == 0)
                {
                    string val3 = (a == null ? string.Empty : a.ID);
                    string val4 = (b == null ? string.Empty : b.ID);
                    return string.Compare(val3, val4, StringComparison.OrdinalIgnoreCase);
                }
                return result;
            }
        }

        /// <summary>
        /// The path is relative to the application base directory. When parsing yields null,
        /// m_ComboxDatas keeps whatever value it already had.
        /// </summary>
        public static void GetPriceModel()
        {
            //解析
            var fPath = AppDomain.CurrentDomain.BaseDirectory + @"Modules\PriceModel.xml";
            var comboxDatas = ComboxDataBll.GetComboxDatas(fPath);
            if (comboxDatas == null)
            {
                return;
            }
            m_ComboxDatas = comboxDatas.ComboxData;
        }


        /// <summary>
        /// The argument is cast to ComboxData, so any other type throws InvalidCastException.
        /// PriceModel takes the Text of the cached entry whose ID equals this entry's ParentID; for
        /// example, ParentID "P1" with a cached entry {ID "P1", Text "X"} gives "X". It stays unset
        /// when the cache is null or no parent matches.
        /// </summary>
        private static TemplateKindItem ToTemplateKindItem(object a)
        {
            ComboxData comboxData = (ComboxData)a;
            TemplateKindItem templateKindItem = new TemplateKindItem
            {
                ID = comboxData.ID,
                Text = comboxData.Text
            };
            if (m_ComboxDatas == null)
            {
                return templateKindItem;
            }
            var comBoxData = m_ComboxDatas.FirstOrDefault(p => p.ID == comboxData.ParentID);
            if (comBoxData != null)
            {
                templateKindItem.PriceModel = comBoxData.Text;
            }
            return templateKindItem;
        }
    }
}
