/*
 * Reads a per-province XML file once into a static list of Gcgk_ZyItem entries and answers lookups
 * from it. On first use, the GcgkZyitems property runs initXml. That method loads the file, and
 * InitializeGcgkZyItem builds the entries and fills their Gkxms two levels deep. FilterZyItems and
 * FilterDocumentItems split the entries by Mc, and GetCode searches the second group. The list and
 * initMark are shared static state, and initMark is set only after a load finishes without an
 * exception.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Xml.Linq;
using RaldaZa.Framework.Core;
using QDDocument;

namespace RaldaZa.QD2013.QDCommon.Config.工程概况
{
    public class GcgkHelper
    {
        private static bool initMark = false;
        private static List<Gcgk_ZyItem> _gcgkZyitems;
        /// <summary>
        /// The match on Mc is exact and case-sensitive. Entries with a null or empty Mc never
        /// match, so an empty zy returns an empty list.
        /// </summary>
        public static List<Gcgk_ZyItem> FilterZyItems(string zy)
        {
            List<Gcgk_ZyItem> items = new List<Gcgk_ZyItem>();
            foreach (var item in GcgkZyitems)
            {
                if(!string.IsNullOrEmpty(item.Mc))
                    if (item.Mc.Equals(zy))
                        items.Add(item);
            }
            return items;
        }
        public static List<Gcgk_ZyItem> FilterDocumentItems()
        {
            List<Gcgk_ZyItem> items = new List<Gcgk_ZyItem>();
            foreach (var item in GcgkZyitems)
            {
                // Only a null Mc counts here, so an entry whose Mc is empty is returned by neither
                // this method nor FilterZyItems.
                if (item.Mc==null)
                    items.Add(item);
            }
            return items;
        }
        private static List<Gcgk_ZyItem> GcgkZyitems
        {
            get
            {
                if (_gcgkZyitems == null)
                    _gcgkZyitems = new List<Gcgk_ZyItem>();
                // After a failed load initMark stays false, so every later access runs initXml
                // again.
                if (!initMark)
                    initXml();
                return _gcgkZyitems;
            }
        }
        private static void initXml()
        {
            try
            {
                var doc = XDocument.Load(GetGcGkPath());
                InitializeGcgkZyItem(doc);                
                initMark = true;
            }
            catch
            {
            }
        }
        /// <summary>
        /// 工程概况项的编码：文档级固化项中标题为 caption 的项的名称；配置里没有时即为 caption
        /// </summary>
        public static string GetCode(string caption)
        {
            // Only the direct Gkxms of each document-level entry are checked, in list order, and
            // the first caption match wins.
            foreach (var zy in FilterDocumentItems())
                foreach (var item in zy.Gkxms)
                    if (item.Caption == caption)
                        return item.Mc;
            return caption;
        }
        private static string GetGcGkPath()
        {
            return Path.Combine(QdPath.GetCurrentProvincePath(), AbsManage.TEXT_198);
        }

        #region 初始信息

        private static void InitializeGcgkZyItem(XDocument gcgkDocument)
        {
            if (gcgkDocument == null)
                return;

            // Entries come from a named child of the root; if that child is absent, the list stays
            // empty.
            XElement root = gcgkDocument.Root.Element(AbsManage.TEXT_199);
            if (root == null)
                return;

            Gcgk_ZyItem zyItem;
            foreach (var element in root.Elements(AbsManage.TEXT_200))
            {
                zyItem = new Gcgk_ZyItem(element);
                _gcgkZyitems.Add(zyItem);
                InitializeGcgkGkxms(zyItem, element);
            }
        }

        /// <summary>
        /// 加载专业下的工程固化项
        /// </summary>
        private static void InitializeGcgkGkxms(Gcgk_ZyItem zyItem, XElement zyEle)
        {
            if (zyItem == null || zyEle == null)
                return;
            Gcgk_Gkxm item;
            foreach (var gkxmEle in zyEle.Elements())
            {
                item = new Gcgk_Gkxm(gkxmEle);
                zyItem.Gkxms.Add(item);
                // The Gcgk_Gkxm overload adds one more level and does not recurse, so anything
                // below an entry's grandchildren is ignored.
                InitializeGcgkGkxms(item, gkxmEle);
            }
        }

        /// <summary>
        /// 加载工程计项下的工程固化项表
        /// </summary>
        private static void InitializeGcgkGkxms(Gcgk_Gkxm gkxm, XElement gkxmEle)
        {
            if (gkxm == null || gkxmEle == null)
                return;
            Gcgk_Gkxm item;
            foreach (var ele in gkxmEle.Elements())
            {
                item = new Gcgk_Gkxm(ele);
                gkxm.Gkxms.Add(item);
            }
        }


        #endregion
    }
}
