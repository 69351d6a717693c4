/*
 * Builds the project-overview item list for a catalog by turning XML "gcgk" elements into nested
 * GkXm trees. Bill-of-quantities items come first, and budget items are then inserted among them
 * by order tag. Yes/No dialogs can drop the items whose Bl is "lxnssth" or "tsgc". When the user's
 * zymc/zylb pair has a norm filter entry, fee items from the profession data are merged in or
 * appended, their expressions are written back to the catalog, and the top-level list is reduced
 * to the filter's ids.
 */
using RaldaZa.Framework;
using RaldaZa.Framework.Extension;
using RaldaZa.QD2013.Model;
using DevExpress.XtraEditors;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Xml.Linq;

namespace RaldaZa.QD2013.WorkSpace.Units
{
    public partial class ProjectOverviewDataManager
    {
        public static List<GkXm> Gets(GcCatalog catalog)
        {
            // The lambda is declared as null first so that its body can call itself for nested
            // "gcgk" children.
            Func<XElement, GkXm> getNewGcxm = null;
            getNewGcxm = g =>
            {
                GkXm gcxm;
                // "gkxx" elements carry only a caption and xxzy, so Mc, Bl and the flags keep
                // their defaults, and Caption can stay null because the Mc fallback has nothing to
                // copy.
                if (g.Name != "gkxx")
                {
                    gcxm = new GkXm
                    {
                        Mc = g.AttribAsString("mc"),
                        Caption = g.AttribAsString("xmmc"),
                        Bl = g.AttribAsString("bl"),
                        CanEdit = g.AttribAs<bool>("caneditxx", false),
                        Bjlx = g.AttribAsString("bjlx"),
                        Xzfw = g.AttribAsString("xzfw"),
                        DefVal = g.AttribAsString("defval"),
                        Bz = g.AttribAsString("bz"),
                        IsBtx = g.AttribAs<bool>("isbtx", false),
                        XxZy = g.AttribAsString("xxzy")
                    };
                }
                else
                {
                    gcxm = new GkXm
                    {
                        Caption = g.AttribAsString("xmmc"),
                        XxZy = g.AttribAsString("xxzy")
                    };
                }
                // Falls back to Mc when xmmc is absent or empty.
                if (string.IsNullOrEmpty(gcxm.Caption))
                {
                    gcxm.Caption = gcxm.Mc;
                }
                foreach (XElement child in g.Elements("gcgk"))
                {
                    // Under the "gkmc" item bound to "gkbl", children whose px is below the order
                    // tag of the GKBL entry in catalog.Gcms.Gcgk are left out; px defaults to 0,
                    // so children without px are dropped whenever that tag is positive.
                    if (gcxm.Mc == "gkmc" && !string.IsNullOrEmpty(gcxm.Bl) && gcxm.Bl.ToLower() == "gkbl")
                    {
                        int minOrder = GetOrderTag(catalog.Gcms.Gcgk.Find(x => x.Name == gcxm.Bl.ToUpper()));
                        if (child.AttribAs<int>("px", 0) < minOrder)
                        {
                            continue;
                        }
                    }
                    // Only "gcgk" children are visited, and each recursive call builds that
                    // child's whole subtree.
                    gcxm.GkXmList.Add(getNewGcxm(child));
                }
                return gcxm;
            };
            #region 清单
            List<GkXm> gcxmList = new List<GkXm>();
            // Bill-of-quantities items keep their document order and form the base that budget
            // items are merged into.
            foreach (XElement g in catalog.Gcqd.Gcgk.Gcgks.Elements("gcgk"))
            {
                var gkxm = getNewGcxm(g);
                gcxmList.Add(gkxm);
            }
            #endregion
            #region 预算
            foreach (XElement item in catalog.Gcys.Gcgk.Gcgks.Elements("gcgk"))
            {
                var newGcXm = getNewGcxm(item);
                var gcgkItem = catalog.Gcms.Gcgk.Find(g => g.Name == newGcXm.Bl.ToUpper());
                // A budget item whose upper-cased Bl has no Gcms entry gets order 0, so it lands
                // before the first item after index 0 that has a positive OrderTag.
                int gcxmPx = gcgkItem is null ? 0 : gcgkItem.OrderTag;
                // The search starts at index 1 (0 while the list is empty), so a budget item is never
                // placed before the first bill-of-quantities item. With no later OrderTag found it
                // goes to the end.
                int nextIndex = gcxmList.FindIndex(Math.Min(1, gcxmList.Count), x => x.OrderTag > gcxmPx);
                // Example: with OrderTags 10, 20, 30 and gcxmPx 25, FindIndex returns 2 and the
                // item goes before 30; with gcxmPx 35 nothing is found and it is appended.
                int index = nextIndex < 0 ? gcxmList.Count : nextIndex;
                gcxmList.Insert(index, getNewGcxm(item));
            }
            #endregion
            #region 自编概况
            // Any answer other than Yes removes the "lxnssth" item; the second question is asked
            // only after a Yes here.
            if (!XtraDialog.Show("是否加载 “连续5年水土保持” 工程概况？", "询问", System.Windows.Forms.MessageBoxButtons.YesNo).Equals(System.Windows.Forms.DialogResult.Yes))
            {
                var gcxm = gcxmList.Find(x => x.Bl.Equals("lxnssth"));
                gcxmList.Remove(gcxm);
            }
            #endregion
            #region 自编概况
            else if (!XtraDialog.Show("是否要加载”特殊“工程概况？", "询问", System.Windows.Forms.MessageBoxButtons.YesNo).Equals(System.Windows.Forms.DialogResult.Yes))
            {
                // Reached only when the first question was answered Yes; any answer other than Yes
                // removes the "tsgc" item.
                var gcxm = gcxmList.Find(x => x.Bl.Equals("tsgc"));
                gcxmList.Remove(gcxm);
            }
            #endregion
            #region 专业费用
            string zymc = PbFramework.GetUserAttribAsString("zymc");
            string zylb = PbFramework.GetUserAttribAsString("zylb");
            int xmType = catalog.Gcxm.Root.AttribAs<int>("xmtype", 0);
            // The fee and filter steps run only when the user's zymc has a map entry that contains
            // zylb; otherwise the list is returned as built so far.
            if (ComputeConfig.Instance.GetNormFilterMap().TryGetValue(zymc, out Dictionary<string, string[]> dict)
                && dict.TryGetValue(zylb, out string[] filterIdList))
            {
                var zy = XElement.Parse(Dal.Gdal.GetZy_Xm(DbProject.Root.Attribute("zydm").Value, zymc, xmType))
                                 .Elements().FirstOrDefault(x => x.AttribAsString("id").ContainsIgnoreCase(zylb));
                if (zy != null)
                {
                    // Only entries with cliplb "1" are handled.
                    var reqItems = zy.Elements().Where(x => x.AttribAsString("cliplb") == "1").ToList();
                    foreach (var reqItem in reqItems)
                    {
                        string subItem = reqItem.AttribAsString("mc");
                        // The expression comes from the expr child of the first Gcxm root element
                        // with the same mc; items with no name or no expression are skipped.
                        string expr = catalog.Gcxm.Root.Elements().Where(x => string.Equals(x.AttribAsString("mc"), subItem)).FirstOrDefault()?.Element("expr")?.Value;
                        if (string.IsNullOrWhiteSpace(subItem) || string.IsNullOrEmpty(expr))
                        {
                            continue;
                        }
                        // The expression is stored on the catalog whether the item already exists
                        // or is about to be added.
                        catalog.SetXxzy(subItem, expr);
                        // An existing item whose Bl equals the name only has its XxZy replaced, so
                        // no duplicate is added.
                        var gkxm = gcxmList.FirstOrDefault(x => string.Equals(x.Bl, subItem));
                        if (gkxm != null)
                        {
                            gkxm.XxZy = expr;
                            continue;
                        }
                        // A synthetic gcgk element goes through the same builder; isfee ends up in
                        // Bz, and because the element has no children, no child items are added.
                        var newItem = getNewGcxm(new XElement("gcgk",
                            new XAttribute("bl", reqItem.AttribAsString("bl")),
                            new XAttribute("mc", subItem),
                            new XAttribute("xmmc", reqItem.AttribAsString("mc")),
                            new XAttribute("xxzy", expr),
                            new XAttribute("bz", reqItem.AttribAsString("isfee"))));
                        if (subItem == "szyxzjje_syzx")
                        {
                            newItem.Caption = "水源专项资金";
                        }
                        gcxmList.Add(newItem);
                    }
                }
                #endregion
                #region 过滤
                // This filter also runs when no matching zy element was found. It checks only
                // top-level Mc and leaves children untouched, so appended fee items survive only
                // if their name is in filterIdList.
                gcxmList = gcxmList.Where(item => filterIdList.Contains(item.Mc)).ToList();
                #endregion
            }
            return gcxmList;
        }
    }
}
