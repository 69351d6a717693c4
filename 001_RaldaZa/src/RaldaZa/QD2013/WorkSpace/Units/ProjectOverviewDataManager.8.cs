/*
 * Builds a tree of GkXm items from an XML element for a structure catalog. The element's direct xm
 * children are kept only when their id matches a gcxm id somewhere under the catalog's Gc element.
 * Each kept child becomes a GkXm through a recursive lambda that walks its nested xm elements. The
 * root item takes its attributes from the element itself unless that element is xm, in which case
 * it stays empty.
 */
using RaldaZa.Framework;
using RaldaZa.Framework.Extension;
using RaldaZa.QD2013.Model;
using System;
using System.Linq;
using System.Xml.Linq;

namespace RaldaZa.QD2013.WorkSpace.Units
{
    /// <summary>
    /// 施工进度数据管理
    /// </summary>
    public partial class ProjectOverviewDataManager
    {
        /// <summary>
        /// 结构目录下工程量项目清单
        /// </summary>
        public static GkXm GenerateGcxmList(GcCatalog catalog, XElement element)
        {
            // Built into an array once, so the id filter below reuses it for each child instead of
            // re-scanning the catalog.
            string[] filterIdList = catalog.Element.Gc.Descendants(XmlNs.Value.XN("gcxm")).Select(g => g.AttribAsString("id")).ToArray();

            // Declared as null first so the lambda body can refer to itself and recurse into
            // nested xm elements.
            Func<XElement, GkXm> getNewGcxm = null;
            getNewGcxm = g =>
             {
                 GkXm gcxm;

                 // Elements other than xm carry only a caption and xh-zy; xm elements take the full
                 // attribute set.
                 if (g.Name != "xm")
                 {
                     gcxm = new GkXm()
                     {
                         Caption = g.AttribAsString("mc"),
                         XxZy = g.AttribAsString("xh-zy"),
                     };
                 }
                 else
                 {
                     gcxm = new GkXm()
                     {
                         Mc = g.AttribAsString("name"),
                         Caption = g.AttribAsString("mc"),
                         Bl = g.AttribAsString("bl"),
                         CanEdit = g.AttribAs<bool>("can-edit", false),
                         Bjlx = g.AttribAsString("bjlx"),
                         Xzfw = g.AttribAsString("xzfw"),
                         DefVal = g.AttribAsString("def-val"),
                         Bz = g.AttribAsString("bz"),
                         IsBtx = g.AttribAs<bool>("is-btx", false),
                         XxZy = g.AttribAsString("xh-zy"),
                     };
                 }

                 // Only xm elements set Mc, so only they gain a caption from the name attribute
                 // when mc is missing or empty.
                 if (string.IsNullOrEmpty(gcxm.Caption))
                     gcxm.Caption = gcxm.Mc;

                 foreach (var item in g.Elements("xm"))
                 {
                     // For this library with Bl equal to gcgk in any letter case, a child is
                     // dropped when its depth attribute (0 if absent) is below the depth of the
                     // GCGK entry. For example, a child at depth 2 is skipped when that entry's
                     // depth is 3.
                     if (gcxm.Mc == "飞机楼体标准库" && !string.IsNullOrEmpty(gcxm.Bl) && gcxm.Bl.ToLower() == "gcgk")
                     {
                         int depth = catalog.Gcms.Gcgk.Find(x => x.Name == gcxm.Bl.ToUpper()).Depth;
                         if (item.AttribAs<int>("depth", 0) < depth)
                             continue;
                     }
                     gcxm.GkXmList.Add(getNewGcxm(item));
                 }

                 return gcxm;
             };

            GkXm gcxm = new GkXm();
            if (element.Name != XmlNs.Value.XN("xm"))
            {
                gcxm = new GkXm
                {
                    Caption = element.AttribAsString("mc"),
                    Bl = element.AttribAsString("bl"),
                    XxZy = element.AttribAsString("xh-zy"),
                    CanEdit = element.AttribAs<bool>("can-edit", false),
                    Bjlx = element.AttribAsString("bjlx"),
                    Xzfw = element.AttribAsString("xzfw"),
                    DefVal = element.AttribAsString("def-val"),
                    Bz = element.AttribAsString("bz"),
                    IsBtx = element.AttribAs<bool>("is-btx", false),
                };
            }

            // The id filter applies only at this level; deeper xm elements are added without it.
            foreach (var g in element.Elements("xm").Where(item => filterIdList.Contains(item.AttribAsString("id"))))
            {
                gcxm.GkXmList.Add(getNewGcxm(g));
            }
            return gcxm;
        }
    }
}
