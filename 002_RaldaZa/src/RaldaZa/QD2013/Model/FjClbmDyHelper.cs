/*
 * Reads an XML definition file into an in-memory dictionary and answers lookups by combined name.
 * Each entry pairs the four Mc attributes of a four-level element chain, joined together, with the
 * Zgchmc attribute of the deepest element. GetBm then reads from that dictionary. The second class
 * builds dash-separated identity strings for material records.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using RaldaZa.Framework.Core;
using RaldaZa.Framework.Extension;
using RaldaZa.QD2013.QDCommon;

namespace RaldaZa.QD2013.Model
{
    /// <summary>
    /// 附加的子目定义 助手 类
    /// </summary>
    public class FjClbmDyHelper
    {
        /// <summary>
        /// Holds the last path given to Load(string). It is set even when the file is missing, so
        /// calling again with the same missing path does not retry.
        /// </summary>
        private string currentPath;
        /// <summary>
        /// 字典
        /// </summary>
        private readonly Dictionary<string, string> dic;

        /// <summary>
        /// 无参数 的 构造 函数
        /// </summary>
        public FjClbmDyHelper()
        {
            dic = new Dictionary<string, string>();
        }
        /// <summary>
        /// 带 路径 的 构造 函数
        /// </summary>
        /// <param name="path">定义文件路径</param>
        public FjClbmDyHelper(string path)
        {
            dic = new Dictionary<string, string>();
            Load(path);
        }

        /// <summary>
        /// 获取 编码
        /// </summary>
        /// <param name="bm1">组合名称</param>
        public string GetBm(string bm1)
        {
            // A null or empty name and a name with no entry both return "", so callers get an
            // empty string rather than an exception.
            if (string.IsNullOrEmpty(bm1)) return "";
            if (dic.ContainsKey(bm1))
            {
                return dic[bm1];
            }
            return "";
        }
        /// <summary>
        /// 加载
        /// </summary>
        public void  Load(string path)
        {
            // A repeated path returns early and keeps the current entries. A new path clears the
            // dictionary first, so a missing file leaves it empty.
            if (currentPath == path) return;
            currentPath = path;
            dic.Clear();
            if (File.Exists(path) == false) return;
            var element = XElementEx.Load(path);
            this.Load(element);
        }
        /// <summary>
        /// 加载
        /// </summary>
        public void Load(System.Xml.Linq.XElement element)
        {
            var nodes = element.Elements();
            foreach (var node in nodes)
            {
                var nodes1 = node.Elements();
                foreach (var node1 in nodes1)
                {
                    var nodes2 = node1.Elements();
                    foreach (var node2 in nodes2)
                    {
                        var nodes3 = node2.Elements();
                        foreach (var node3 in nodes3)
                        {
                            // The key is the four Mc values joined with no separator, so
                            // "A"+"B"+"C"+"D" gives "ABCD". Only elements at exactly the fourth
                            // level add entries; shallower branches add none.
                            var key = node.AttribAsString("Mc") + node1.AttribAsString("Mc") + node2.AttribAsString("Mc") + node3.AttribAsString("Mc");
                            var value = node3.AttribAsString("Zgchmc");
                            try
                            {
                                // When a key repeats, Add throws and the empty catch swallows the
                                // exception. The first value is kept and loading continues.
                                dic.Add(key, value);
                            }
                            catch { }

                        }
                    }
                }

            }
        }
    }

    /// <summary>
    /// 扩展_工料计量
    /// </summary>
    public static class ClInfoExpansion
    {
        /// <summary>
        /// 获取名称_规格_单位码
        /// </summary>
        /// <param name="clInfo">工料</param>
        public static string GetMcDwGgCode(this IBaseReadClInfo clInfo)
        {
            string lxText = "";
            // The fourth part is filled only when AppSetting.IsYunNanSheng() is true; otherwise
            // the result ends in a dash, as in "MC-GG-DW-".
            if (AppSetting.IsYunNanSheng())
            {
                if (clInfo.LB == null)
                {
                    lxText = "";
                }
                else
                {
                    // Any LB containing "（机）" collapses to exactly "（机）" (for example "材料（机）"
                    // gives "（机）"); any other LB is used verbatim.
                    lxText = clInfo.LB.Contains("（机）") ? "（机）" : clInfo.LB;
                }
            }


            // The parts come in the order MC, GG, DW, type.
            return string.Format("{0}-{1}-{2}-{3}", clInfo.MC, clInfo.GG, clInfo.DW, lxText);
        }
        /// <summary>
        /// 获取原编号_名称_规格_单位码
        /// </summary>
        /// <param name="clInfo">工料</param>
        public static string GetYBHMcDwGgCode(this IBaseReadClInfo clInfo)
        {
            // Uses the same dash format, led by ClBmUtils.GetYbh(BH) and with no type part.
            return string.Format("{0}-{1}-{2}-{3}", ClBmUtils.GetYbh(clInfo.BH), clInfo.MC, clInfo.GG, clInfo.DW);
        }
    }
}
