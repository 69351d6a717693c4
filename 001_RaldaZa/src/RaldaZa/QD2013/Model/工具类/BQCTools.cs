/*
 * Loads two sets of lookup data from XML files in the current province directory and serves them
 * through static methods. Each helper loads its file on the first lookup into static collections
 * and sets its loaded flag only after reading every element without an exception. If the file is
 * missing or an error occurs, the flag stays false, so the next call loads again. 材料匹配规则帮助者 builds
 * a code-keyed and a name-keyed dictionary from the same rule elements, and 材料区域匹配帮助者 reuses its
 * LoadXml to build a list of Areas.
 */
using System;
using System.Collections.Generic;
using System.Xml.Linq;
using System.Windows.Forms;
using System.IO;
using System.Web;
using System.Web.UI;
using System.Xml;


namespace RaldaZa.QD2013.Model.工具类
{
    /// <summary>
    /// 全额计价用材料匹配规则帮助类
    /// </summary>
    public class 材料匹配规则帮助者
    {
        /// <summary>
        /// Both dictionaries are filled from the same rule elements but keyed by different
        /// attributes, and both map to the same value attribute.
        /// </summary>
        static Dictionary<string, string> mcRules;
        static Dictionary<string, string> bhRules;
        /// <summary>
        /// Until this is set, every call to BhRule or McRule runs LoadRules again.
        /// </summary>
        static Boolean loaded = false;


        /// <summary>
        /// 按编号取得匹配规则
        /// </summary>
        /// <param name="bh"></param>
        /// <returns></returns>
        public static string BhRule(string bh)
        {
            if (loaded == false)
                LoadRules();

            string result = string.Empty;
            string newbh = bh;
            if (string.IsNullOrEmpty(newbh))
                return result;

            if (bhRules == null)
                return result;

            // TryGetValue sets result to null on a miss, so an unknown code returns null, while a
            // null or empty code returns an empty string.
            bhRules.TryGetValue(newbh, out result);
            return result;
        }

        public static string McRule(string mc)
        {
            if (loaded == false)
                LoadRules();

            string result = string.Empty;
            if (string.IsNullOrEmpty(mc))
                return result;

            if (mcRules == null)
                return result;

            // As in BhRule, a miss yields null rather than the empty string.
            mcRules.TryGetValue(mc, out result);
            return result;
        }

        private static void LoadRules()
        {
            if (loaded)
                return;
            // Each attempt starts with new dictionaries, so rules added by an earlier failed
            // attempt are dropped rather than added twice.
            mcRules = new Dictionary<string, string>();
            bhRules = new Dictionary<string, string>();

            try
            {
                string CheckFile = GetRuleFilePath();
                if (File.Exists(CheckFile))
                {
                    XDocument doc = LoadXml(CheckFile);
                    if (doc.Root != null)
                    {
                        foreach (XElement layer in doc.Root.Elements(HwHp17KdMbb9H16exS3.H3gSDMKsHDQ8wrt746O.YOOnZ6LLN90(236946)))
                        {
                            // Only layers whose attribute equals the expected value add rules. A
                            // layer without that attribute makes .Value throw, which ends the load
                            // with loaded still false.
                            if (layer.Attribute(HwHp17KdMbb9H16exS3.H3gSDMKsHDQ8wrt746O.YOOnZ6LLN90(916)).Value == HwHp17KdMbb9H16exS3.H3gSDMKsHDQ8wrt746O.YOOnZ6LLN90(31912))
                            {
                                AddRules(bhRules, layer);
                                AddNameRules(mcRules, layer);
                            }
                        }
                        loaded = true;
                    }
                }
            }
            catch
            {
            }
        }



        private static void AddRules(Dictionary<string, string> solpans, object layer)
        {
            if (solpans == null)
                return;
            if (layer == null)
                return;

            IEnumerable<XElement> rules = ((XContainer)layer).Elements(HwHp17KdMbb9H16exS3.H3gSDMKsHDQ8wrt746O.YOOnZ6LLN90(166282));
            foreach (XElement rule in rules)
            {
                string key = rule.Attribute(HwHp17KdMbb9H16exS3.H3gSDMKsHDQ8wrt746O.YOOnZ6LLN90(165178)).Value;
                // The first rule for a given code wins and later ones are skipped; for example,
                // rules A→X then A→Y leave A→X.
                if (!solpans.ContainsKey(key))
                {
                    string value = rule.Attribute(HwHp17KdMbb9H16exS3.H3gSDMKsHDQ8wrt746O.YOOnZ6LLN90(166466)).Value;
                    solpans.Add(key, value);
                }
            }
        }

        private static void AddNameRules(Dictionary<string, string> solpans, object layer)
        {
            if (solpans == null)
                return;
            if (layer == null)
                return;

            IEnumerable<XElement> rules = ((XContainer)layer).Elements(HwHp17KdMbb9H16exS3.H3gSDMKsHDQ8wrt746O.YOOnZ6LLN90(166282));
            foreach (XElement rule in rules)
            {
                string key = rule.Attribute(HwHp17KdMbb9H16exS3.H3gSDMKsHDQ8wrt746O.YOOnZ6LLN90(237682)).Value;
                string value = rule.Attribute(HwHp17KdMbb9H16exS3.H3gSDMKsHDQ8wrt746O.YOOnZ6LLN90(166466)).Value;
                // There is no ContainsKey check here, so a repeated name throws ArgumentException.
                // LoadRules swallows it, and loading is tried again on the next call.
                solpans.Add(key, value);
            }
        }

        private static string GetRuleFilePath()
        {
            // The path is worked out on each load attempt, but after a successful load the cached
            // rules stay in use even if the province path later changes.
            return Path.Combine(RaldaZa.QD2013.QDCommon.QdPath.GetCurrentProvincePath(), HwHp17KdMbb9H16exS3.H3gSDMKsHDQ8wrt746O.YOOnZ6LLN90(237690));
        }

        internal static XDocument LoadXml(string path)
        {
            XmlReaderSettings settings = new XmlReaderSettings();
            // With Prohibit, XmlReader throws on any DTD, and a null XmlResolver resolves no
            // external resources. The callers' empty catch blocks turn such errors into an
            // unloaded state.
            settings.DtdProcessing = DtdProcessing.Prohibit;
            settings.XmlResolver = null;
            using (XmlReader reader = XmlReader.Create(path, settings))
            {
                return XDocument.Load(reader);
            }
        }
    }

    /// <summary>
    /// 全额计价用材料区域匹配帮助类
    /// </summary>
    public class 材料区域匹配帮助者
    {
        static List<Areas> areas;
        static Boolean loaded;

        /// <summary>
        /// 从XML配置文件中读取区域分类内容
        /// </summary>
        public static List<Areas> GetAreas()
        {
            if (loaded == false)
                LoadAreas();
            // Returns the shared cached list itself, not a copy. After LoadAreas has run it is not
            // null, though it may be empty or hold only the areas read before an error.
            return areas;
        }

        /// <summary>
        /// 读取配置文件
        /// </summary>
        private static void LoadAreas()
        {
            if (loaded)
                return;
            areas = new List<Areas>();
            try
            {
                string CheckFile = GetAreaFilePath();
                if (File.Exists(CheckFile))
                {
                    XDocument doc = 材料匹配规则帮助者.LoadXml(CheckFile);
                    if (doc.Root != null)
                    {
                        foreach (XElement layer in doc.Root.Elements(HwHp17KdMbb9H16exS3.H3gSDMKsHDQ8wrt746O.YOOnZ6LLN90(173168)))
                        {
                            AddArea(areas, layer);
                        }
                        loaded = true;
                    }
                }
            }
            catch
            {
            }
        }

        private static void AddArea(List<Areas> areaList, object a)
        {
            if (areaList == null)
                return;
            if (a == null)
                return;

            // All three attributes must be present. A missing one throws, which stops LoadAreas
            // and leaves only the areas added before it.
            string value1 = ((XElement)a).Attribute(HwHp17KdMbb9H16exS3.H3gSDMKsHDQ8wrt746O.YOOnZ6LLN90(148164)).Value;
            string value2 = ((XElement)a).Attribute(HwHp17KdMbb9H16exS3.H3gSDMKsHDQ8wrt746O.YOOnZ6LLN90(237572)).Value;
            string value3 = ((XElement)a).Attribute(HwHp17KdMbb9H16exS3.H3gSDMKsHDQ8wrt746O.YOOnZ6LLN90(237714)).Value;

            Areas area = new Areas()
            {
                Name = value1,
                Bm = value2,
                Sm = value3
            };
            areaList.Add(area);
        }

        private static string GetAreaFilePath()
        {
            return Path.Combine(RaldaZa.QD2013.QDCommon.QdPath.GetCurrentProvincePath(), HwHp17KdMbb9H16exS3.H3gSDMKsHDQ8wrt746O.YOOnZ6LLN90(237722));
        }
    }

    /// <summary>
    /// 材料的区域分类信息
    /// </summary>
    public class Areas
    {
        /// <summary>
        /// Name, Bm and Sm hold the three attribute values read in AddArea, unchanged.
        /// </summary>
        public string Name { get; set; }
        public string Bm { get; set; }
        public string Sm { get; set; }
    }
}
