/*
 * Lazily loads the current province's 定额子目计算基数设置.xml into a static list of QtfSubItemExt and looks
 * up a Jss value by MbId and Bl. The QtfSubItemExts getter creates the list and calls LoadXml on
 * first access only. GetJss goes through that getter, so the first lookup is what triggers the
 * load.
 */
using RaldaZa.Framework.Controls;
using RaldaZa.QD2013.QDCommon;
using System;
using System.Collections.Generic;
using System.IO;
using System.Xml.Linq;

namespace RaldaZa.QD2013.DataCenter.TemplateCenter.定制费用
{
    public class QtfSubItemsJssHelper
    {
        /// <summary>
        /// 保存Xml文件的集合
        /// </summary>
        public static List<QtfSubItemExt> _QtfSubItemExts;
        private static bool isLoad;

        public static List<QtfSubItemExt> QtfSubItemExts
        {
            get
            {
                if (!isLoad)
                {
                    _QtfSubItemExts = new List<QtfSubItemExt>();
                    LoadXml(QdPath.GetCurProvinceConfigFile("定额子目计算基数设置.xml"));
                    // The flag is set even when the file is missing or fails part way, so an empty
                    // or partial list is kept and the file is never read again.
                    isLoad = true;
                }
                return _QtfSubItemExts;
            }
        }

        private static void LoadXml(object path)
        {

            QtfSubItemExt qtfSubItem = null;
            if (File.Exists((string)path))
            {
                try
                {
                    var sssa = XDocument.Load((string)path).Root;

                    // Each child of the root becomes one entry. A child without any one of the
                    // four attributes makes .Value throw, and the catch below ends loading while
                    // keeping the entries already added.
                    foreach (var subEle in sssa.Elements())
                    {
                        qtfSubItem = new QtfSubItemExt();
                        qtfSubItem.MbId = (string)subEle.Attribute("MbId").Value;
                        qtfSubItem.Mc = (string)subEle.Attribute("Mc").Value;
                        qtfSubItem.Bl = (string)subEle.Attribute("Bl").Value;
                        qtfSubItem.Jss = (string)subEle.Attribute("Jss").Value;
                        _QtfSubItemExts.Add(qtfSubItem);
                    }

                }
                catch (System.Exception)
                {
                }

            }


            else
            {
                return;
            }
        }

        /// <summary>
        /// 拿到计算基数
        /// </summary>
        /// <param name="mbid"></param>
        /// <param name="bl"></param>
        /// <returns></returns>
        public static string GetJss(string mbid, string bl)
        {
            if (QtfSubItemExts == null)
            {
                return string.Empty;
            }
            // Linear scan using ordinal string equality, where the first entry matching both keys
            // wins. For example, two entries with MbId "A" and Bl "1" return the earlier one's
            // Jss. No match gives an empty string.
            foreach (var item in QtfSubItemExts)
            {
                if (item.MbId == mbid && item.Bl == bl)
                {
                    return item.Jss;
                }
            }
            return string.Empty;
        }
    }
}
