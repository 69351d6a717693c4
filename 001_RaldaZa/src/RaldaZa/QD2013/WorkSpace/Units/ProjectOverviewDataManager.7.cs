/*
 * Builds the project overview screen's data from a configuration XML: a tree of GkXm nodes for the
 * left side, and single GkXm items with option lists for the right-side grid.
 * Init_Gcgk_TreeDataSource finds the Gcxm entry whose gcid matches the catalog. It filters the
 * children of its dx groups by the id exclusion list and the catalog's Xmlb, then converts each
 * remaining element recursively through its nested Element children. The GetGkXm variants copy
 * attributes from a configuration element into a GkXm. For select-type elements they fill Blists
 * through Get_Blists, and its first entry then replaces DefVal. The predicate helpers hold the
 * caption/zy_lb substring rule and the ';'-separated id rule used by these lookups.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using RaldaZa.QD2013.Model;
using System.Xml.Linq;
using System.Xml.XPath;
using RaldaZa.Framework.Extension;

namespace RaldaZa.QD2013.WorkSpace.Units
{
    /// <summary>
    /// 工程总览数据管理
    /// </summary>
    public partial class ProjectOverviewDataManager
    {
        /// <summary>
        /// 初始化 工程概况界面 左侧树数据源
        /// </summary>
        /// <param name="catalog">工程目录</param>
        /// <param name="filterIdList">过滤节点 不包含</param>
        public static GkXm Init_Gcgk_TreeDataSource(XElement gcmsXml, GcCatalog catalog, string filterIdList)
        {
            // The delegate is declared as null first so that the lambda can call itself for nested
            // Element children.
            Func<XElement, GkXm> getNewGcxm = null;
            getNewGcxm = (g) =>
            {
                GkXm gcxm;
                // Elements named dx are group headers: only caption and xx_zy are copied, and Mc
                // is not read from the XML.
                if (g.Name == "dx")
                {
                    gcxm = new GkXm()
                    {
                        Caption = g.AttribAsString("caption"),
                        XxZy = g.AttribAsString("xx_zy")
                    };
                }
                else
                {
                    gcxm = new GkXm()
                    {
                        Mc = g.AttribAsString("mc"),
                        Caption = g.AttribAsString("caption"),
                        Bl = g.AttribAsString("bl"),
                        CanEdit = g.AttribAs("CanEdit", false),
                        Bjlx = g.AttribAsString("bjlx"),
                        Xzfw = g.AttribAsString("xzfw"),
                        DefVal = g.AttribAsString("defval"),
                        Bz = g.AttribAsString("bz"),
                        IsBtx = g.AttribAs("IsBtx", false),
                        XxZy = g.AttribAsString("xx_zy")
                    };
                }
                // An empty or missing caption falls back to mc, so leaf items still get a visible
                // label.
                if (string.IsNullOrEmpty(gcxm.Caption)) gcxm.Caption = gcxm.Mc;
                var xElements = g.Elements("Element");
                foreach (var xElement in xElements)
                {
                    // For a 公路 item whose bl is 211 in any letter case, a child is kept only if
                    // its rate attribute (0 when absent) is at least the value GetGcgkItemValue
                    // gives for the Gcgk entry named by the upper-cased bl. For example, a value
                    // of 3 keeps children with rate 3 or 5 and skips rate 1.
                    if (gcxm.Mc == "公路" && !string.IsNullOrEmpty(gcxm.Bl) && gcxm.Bl.ToLower() == "211")
                    {
                        var fyxm = catalog.Gcms.Gcgk.Find(x => x.Name == gcxm.Bl.ToUpper());
                        var intrate = GetGcgkItemValue(fyxm);
                        if (xElement.AttribAs<int>("rate", 0) < intrate) continue;
                    }
                    // Recursion depth follows the XML nesting, so every Element descendant becomes
                    // a node under its parent.
                    gcxm.GkXmList.Add(getNewGcxm(xElement));
                }
                return gcxm;
            };

            // The root is only a container; with a null catalog or no Gcxm matching the gcid, it
            // is returned with an empty list.
            var root = new GkXm();

            if (catalog != null)
            {
                //工程概况相关配置
                //不同枚情况下工程项目对应工程概况项目也不相同

                var gcmes = gcmsXml.XPathSelectElements("Gcms/Gkxm/Gcxm[@gcid='" + catalog.Gcid + "']");
                // Only the first Gcxm with the matching gcid is used, even if several exist.
                var xElements = gcmes.FirstOrDefault()?.Elements("Element");
                if (xElements != null)
                    foreach (XElement g in xElements)
                    {
                        // Only children whose name attribute is dx contribute nodes; all other
                        // children are skipped.
                        if (g.AttribAsString("name").Equals("dx"))
                        {
                            // filterIdList holds ids separated by ';'; only an id equal to a listed
                            // one is excluded, and an empty id never is.
                            var filteredGcgkGroup = g.Elements().Where(x =>
                                !filterIdList.Split(new[] { ';' }, StringSplitOptions.RemoveEmptyEntries).Contains(x.AttribAsString("id")) &&
                                !string.IsNullOrEmpty(x.AttribAsString("xxzy")));

                            // Each Where narrows the previous sequence, and nothing runs until the
                            // foreach below. For 特殊中桥 and 特殊隧道, elements with CanEdit set to true
                            // are dropped.
                            if (catalog.Xmlb == eXmlb.特殊中桥
                            || catalog.Xmlb == eXmlb.特殊隧道)
                            {
                                filteredGcgkGroup =
                                    filteredGcgkGroup.Where(x => x.AttribAs<bool>("CanEdit", false) != true);
                            }

                            if (catalog.Xmlb == eXmlb.特殊中桥)
                            {
                                filteredGcgkGroup =
                                    filteredGcgkGroup.Where(x => x.AttribAs<bool>("CanEdit", false) != true);
                            }

                            // For 特殊大桥加引道, an element stays only if its CanEdit attribute reads as
                            // a non-empty string.
                            if (catalog.Xmlb == eXmlb.特殊大桥加引道)
                            {
                                filteredGcgkGroup =
                          filteredGcgkGroup.Where(x => x.AttribAsString("CanEdit") != "");
                            }

                            // For 特殊隧道, an element must also have canadd equal to 隧道, on top of
                            // the CanEdit condition above.
                            if (catalog.Xmlb == eXmlb.特殊隧道)
                            {
                                filteredGcgkGroup =
                                    filteredGcgkGroup.Where(x => x.AttribAsString("canadd") == "隧道");
                            }

                            // Concatenating the enum with "" yields its name, so this compares the
                            // parent's gcid with the text 桥涵通道与有关工程. On a match, the filter is
                            // rebuilt from all children with only the id exclusion, so the xxzy
                            // and Xmlb conditions no longer apply.
                            if (g.Parent.AttribAsString("gcid") == eXmlb.桥涵通道与有关工程 +
                                "")
                            {
                                filteredGcgkGroup = g.Elements().Where(x =>
                                    !filterIdList.Split(new[] { ';' }, StringSplitOptions.RemoveEmptyEntries).Contains(x.AttribAsString("id")));
                            }

                            // Because the query is lazy, the filter list is split again for each
                            // element as it is tested.
                            foreach (var xElement in filteredGcgkGroup)
                            {
                                root.GkXmList.Add(getNewGcxm(xElement));
                            }
                        }
                    }
            }

            return root;
        }

        /// <summary>
        /// 初始化 工程概况界面 右边表格数据(文本框集)
        /// </summary>
        /// <param name="element"></param>
        /// <param name="zymc"></param>
        /// <param name="zylb"></param>
        public static bool Get_CxtxfxtPro_Items(XElement element, string zymc, string zylb)
        {
            // When no specialty is given, any element with a non-empty caption qualifies.
            if (string.IsNullOrEmpty(zymc) && string.IsNullOrEmpty(zylb))
            {
                return element.AttribAsString("caption") != "";
            }

            // Otherwise a substring match on either attribute is enough. If zylb is "", every
            // element with a non-empty zy_lb matches, because Contains("") is true.
            if (element.AttribAsString("caption") != "" &&
                element.AttribAsString("caption").Contains(zymc))
                return true;

            if (element.AttribAsString("zy_lb") != "" &&
                element.AttribAsString("zy_lb").Contains(zylb))
                return true;
            return false;
        }
        /// <summary>
        /// 初始化 工程概况界面 右边表格数据(选择项)
        /// </summary>
        /// <param name="item"></param>
        /// <param name="subItem"></param>
        public bool Init_XlList(XElement item, string subItem)
        {
           // This is an ordinal, case-sensitive comparison, and two null values count as equal.
           return string.Equals(item.AttribAsString("caption"), subItem);
        }

        /// <summary>
        /// 初始化 工程概况界面 右边表格数据(多选项)
        /// </summary>
        /// <param name="item"></param>
        /// <param name="filterIdList"></param>
        public bool Init_Sjx(XElement item, string filterIdList)
        {
            // The same id-list test as in the tree filter: an exact match against the ';'-separated ids.
            return filterIdList.Split(new[] { ';' }, StringSplitOptions.RemoveEmptyEntries).Contains(item.AttribAsString("id"));
        }

        /// <summary>
        /// zymc  专业名称
        /// zylb  专业类别
        /// </summary>
        /// <param name="gcmsXml">传Gcms xml</param>
        /// <param name="element">当前项目</param>
        /// <param name="catalog">工程目录</param>
        /// <param name="zymc"></param>
        /// <param name="zylb"></param>
        public static GkXm GetGkXm(XElement gcmsXml, XElement element, GcCatalog catalog, string zymc, string zylb)
        {
            // Only the first CXTXFXT/GkXm node is searched. Its children are filtered with the
            // same rule as Get_CxtxfxtPro_Items.
            var group = gcmsXml.XPathSelectElements("Gcms/CXTXFXT/GkXm")
                .FirstOrDefault()
                .Elements()
                // 专业没有传，认为要查所有，否则添加筛选条件
                .Where(x =>
                {
                    var result = true;

                    if (string.IsNullOrEmpty(zymc) && string.IsNullOrEmpty(zylb)) return result;

                    // From here on, the element passes only if caption contains zymc or zy_lb
                    // contains zylb.
                    result = false;

                    if (x.AttribAsString("caption") != "" && x.AttribAsString("caption").Contains(zymc))
                        return true;
                    if (x.AttribAsString("zy_lb") != "" && x.AttribAsString("zy_lb").Contains(zylb))
                        return true;
                    return result;

                });
            XElement zyGp = null;
            // The loop does not stop at a match, so when several entries share the id, the last
            // one wins.
            foreach (var g in group)
            {
                if (g.AttribAsString("id") == element.AttribAsString("id"))
                {
                    zyGp = g;
                }
            }
            var bl = element.AttribAsString("bl");
            // Name and Bjlx come from the parameters rather than the XML, and XxZy is read from an
            // attribute named XxZy, not xx_zy as in the tree.
            var gcxm = new GkXm()
            {
                Id = zyGp.AttribAsString("id"),
                Caption = zyGp.AttribAsString("caption"),
                Name = zymc,
                Mc = zyGp.AttribAsString("mc"),
                Bl = zyGp.AttribAsString("bl"),
                CanEdit = zyGp.AttribAs("CanEdit", false),
                Bjlx = zylb,
                Xzfw = zyGp.AttribAsString("xzfw"),
                DefVal = zyGp.AttribAsString("defval"),
                Bz = zyGp.AttribAsString("bz"),
                IsBtx = zyGp.AttribAs("IsBtx", false),
                XxZy = zyGp.AttribAsString("XxZy"),
            };
            bl = gcxm.Bl;

            // The option list for select comes from the configuration entry's bl, since bl was
            // reassigned above. For sjselect and sjxx it comes from the element's guideid. Other
            // names leave Blists as the constructor set it.
            if (element.AttribAsString("name") == "select")
                gcxm.Blists = Get_Blists(gcmsXml, bl);
            else if (element.AttribAsString("name") == "sjselect" ||
                     element.AttribAsString("name") == "sjxx")
                gcxm.Blists = Get_Blists(gcmsXml, element.AttribAsString("guideid"));

            // A non-empty option list overrides defval; for options [a, b], DefVal becomes a.
            if (gcxm.Blists != null && gcxm.Blists.Count > 0) gcxm.DefVal = gcxm.Blists[0];
            return gcxm;
        }
        

        /// <summary>
        /// zymc  专业名称
        /// zylb  专业类别
        /// </summary>
        /// <param name="gcmsXml">传Gcms xml</param>
        /// <param name="element">当前项目</param>
        /// <param name="catalog">工程目录</param>
        /// <param name="zymc"></param>
        /// <param name="zylb"></param>
        public static GkXm GetGkXm2(XElement gcmsXml, XElement element, GcCatalog catalog, string zymc, string zylb)
        {
            // Unlike GetGkXm, this version copies straight from the given element with no lookup
            // or specialty filtering; zymc and zylb only become Name and Bjlx.
            var bl = element.AttribAsString("bl");
            var gcxm = new GkXm()
            {
                Id = element.AttribAsString("id"),
                Caption = element.AttribAsString("caption"),
                Name = zymc,
                Mc = element.AttribAsString("mc"),
                Bl = element.AttribAsString("bl"),
                CanEdit = element.AttribAs("CanEdit", false),
                Bjlx = zylb,
                Xzfw = element.AttribAsString("xzfw"),
                DefVal = element.AttribAsString("defval"),
                Bz = element.AttribAsString("bz"),
                IsBtx = element.AttribAs("IsBtx", false),
                XxZy = element.AttribAsString("XxZy"),
            };

            bl = gcxm.Bl;

            if (element.AttribAsString("name") == "select")
                gcxm.Blists = Get_Blists(gcmsXml, bl);
            else if (element.AttribAsString("name") == "sjselect" ||
                     element.AttribAsString("name") == "sjxx")
                gcxm.Blists = Get_Blists(gcmsXml, element.AttribAsString("guideid"));

            // As in GetGkXm, the first option replaces the default whenever an option list was
            // found.
            if (gcxm.Blists != null && gcxm.Blists.Count > 0) gcxm.DefVal = gcxm.Blists[0];
            return gcxm;
        }


        /// <summary>
        /// 初始化 工程概况界面 右边表格数据
        /// </summary>
        /// <param name="gcmsXml"></param>
        /// <param name="element"></param>
        /// <param name="catalog"></param>
        /// <param name="zymc"></param>
        /// <param name="zylb"></param>
        public static GkXm GetXmGkXm(XElement gcmsXml, XElement element, GcCatalog catalog, string zymc, string zylb)
        {
            // The WorkHeader children are filtered by Get_CxtxfxtPro_Items, so zymc and zylb limit
            // which headers can match.
            var group = gcmsXml.XPathSelectElements("Gcms/CXTXFXT/WorkHeader")
                .FirstOrDefault()
                .Elements()
                .Where(x => Get_CxtxfxtPro_Items(x, zymc, zylb));

            XElement zyGp = null;

            foreach (var g in group)
            {
                // The element's id is compared with each header's caption, not its id; a later
                // match replaces an earlier one.
                if (g.AttribAsString("caption") == element.AttribAsString("id"))
                {
                    zyGp = g;
                }
            }
            // Unlike the other builders, this one sets neither Blists nor XxZy.
            var gcxm = new GkXm()
            {
                Id = zyGp.AttribAsString("id"),
                Caption = zyGp.AttribAsString("caption"),
                Name = zymc,
                Mc = zyGp.AttribAsString("mc"),
                Bl = zyGp.AttribAsString("bl"),
                CanEdit = zyGp.AttribAs("CanEdit", false),
                Bjlx = zylb,
                Xzfw = zyGp.AttribAsString("xzfw"),
                DefVal = zyGp.AttribAsString("defval"),
                Bz = zyGp.AttribAsString("bz"),
                IsBtx = zyGp.AttribAs("IsBtx", false),
            };
          
            return gcxm;
        }
        
        /// <summary>
        /// 获取 工程 的数据及相关配置
        /// </summary>
        /// <param name="xml"></param>
        /// <param name="img"></param>
        public static List<string> Get_Blists(XElement xml, string img)
        {
            // The first Gcxm whose id equals img is used, and the search spans every CXTXFXT/GkXm
            // node in the document.
            XElement item = xml.XPathSelectElements("Gcms/CXTXFXT/GkXm/Gcxm")
                .FirstOrDefault(x => x.AttribAsString("id").Equals(img));

            // With no match the caller gets an empty list, so its check on Count leaves DefVal as
            // it was.
            if (item == null) return new List<string>();
            // One caption is returned per child, in document order.
            return item.Elements().Select(x => x.AttribAsString("caption")).ToList();
        }


    }
}
