/*
 * Imports a tender data file held as XML into the project model. SetDateByAddInfo reads project
 * name/value pairs first and sets JjGfDate and IsZbKzj, which GetRation and the fee readers use
 * later. The two AppendFyTable overloads fill fee tables recursively, using SoftBlList to map file
 * names or codes to program codes; the list overload also records some entries in the four info
 * lists when the caller has set them. AppendXms builds bill and quota items from the library, then
 * applies file values, resource rows taken from the GetAllResource list, and comprehensive unit
 * price fees. The material-table readers, AppendJrg and AppendXmGsxj add further rows, and Qy,
 * IsZb and the two navigation managers change how keys, prices and library data are looked up.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Xml.Linq;
using RaldaZa.QD2013.Model;
using RaldaZa.QD2013.DataProcess;

using RaldaZa.Framework.Extension;

using System.Text.RegularExpressions;
using RaldaZa.QD2013.QDCommon;
using RaldaZa.QD2013.Model.工具类.ClHz;
using RaldaZa.QD2013.Model.项目;


namespace RaldaZa.QD2013.QDBusiness.文件类型转换
{
    /// <summary>
    /// Holds the flags, lookup tables and result lists that one import shares. Callers set the
    /// properties before calling the Append methods, because those methods read them and do not
    /// reset them.
    /// </summary>
    public class YnDzTranf
    {
        /// <summary>
        /// Stays null until McHelper is first read; the property then creates the matcher and keeps
        /// it here.
        /// </summary>
        private McMatchHelper mcMatchHelper;
        public McMatchHelper McHelper
        {
            // The matcher is created on first use from the configuration file for the current
            // province, and is then cached.
            get { return mcMatchHelper ?? (mcMatchHelper = new McMatchHelper(QdPath.GetCurProvinceConfigFile(HwHp17KdMbb9H16exS3.H3gSDMKsHDQ8wrt746O.YOOnZ6LLN90(254256)))); }
        }
        /// <summary>
        /// When set, AppendXms uses this navigator for every bill item. When null, it builds a new
        /// navigator from the owning document's listing for each item.
        /// </summary>
        public ListingNavigationManager ListingManager { get; set; } = null;
        /// <summary>
        /// When set, AppendXms uses this navigator for every quota item. When null, it builds a new
        /// one from the section's ration for each item.
        /// </summary>
        public RationNavigationManager RationManager { get; set; } = null;
        //是否导入云南程序的电子招标文件
        public Boolean IsImportYnDz { get; set; }
        /// <summary>
        /// Chooses which attribute gives the material price in AppendMinMaterialTable: one
        /// attribute when true, another when false.
        /// </summary>
        public bool IsZb { get; set; }
        /// <summary>
        /// Set from the matching info pair by SetDateByAddInfo. GetRation maps specialties only for
        /// the values 2008 and 2013, so it must be read before GetRation is called.
        /// </summary>
        public int JjGfDate { get; set; }
        /// <summary>
        /// Region code that IsCx compares with a fixed value. Left null, IsCx is false and the
        /// non-Cx paths are taken.
        /// </summary>
        public string Qy { get; set; }
        /// <summary>
        /// Cx mode changes how fee items are keyed and how resources are matched.
        /// </summary>
        public bool IsCx => Qy == HwHp17KdMbb9H16exS3.H3gSDMKsHDQ8wrt746O.YOOnZ6LLN90(269010);
        //是否招标控制价
        public bool IsZbKzj { get; set; }
        /// <summary>
        /// Holds the raw value of one info pair, as SetDateByAddInfo reads it; nothing else in this
        /// class changes it.
        /// </summary>
        public string CxProjectData { get; set; }

        /// <summary>
        /// ConvertJss compares this flag to pick a special base conversion.
        /// </summary>
        internal string TranfFlag = string.Empty;

        #region 读取文件工程信息

        /// <summary>
        /// Each child element of xe with the configured element name is one pair. The casts of
        /// doc.Info, doc.GcInfo and doc.Gcms to TempleteInfo, GcInfo and Gcms throw
        /// InvalidCastException if the document holds other types. Call this before any fee table
        /// is imported, because IsZbKzj, set here, decides whether fee items get KZJ totals.
        /// </summary>
        public void SetDateByAddInfo(Document doc, XElement xe)
        {
            // Each element holds one name/value pair. Known names set project fields, and any
            // other name fills the overview entry that has the same name.
            foreach (var xEle in xe.Elements(XName.Get(HwHp17KdMbb9H16exS3.H3gSDMKsHDQ8wrt746O.YOOnZ6LLN90(269018))))
            {
                // The value is read as text here. The date pair reads the same attribute again as
                // a number.
                string Value = xEle.AttribAsString(HwHp17KdMbb9H16exS3.H3gSDMKsHDQ8wrt746O.YOOnZ6LLN90(4478));
                // This test is on a constant, not on Value, so it decides the same way for every
                // element.
                if (string.IsNullOrEmpty(HwHp17KdMbb9H16exS3.H3gSDMKsHDQ8wrt746O.YOOnZ6LLN90(10564)))
                {
                    continue;
                }
                // The pair name is compared, in order, with five fixed names; the first match wins
                // and the loop moves on to the next element.
                string Name = xEle.AttribAsString(HwHp17KdMbb9H16exS3.H3gSDMKsHDQ8wrt746O.YOOnZ6LLN90(4466));

                // Example: a pair whose value reads as 2013 sets JjGfDate to 2013. A value that
                // does not read as a number leaves 0, the default passed here, so GetRation
                // returns an empty specialty.
                if (Name == HwHp17KdMbb9H16exS3.H3gSDMKsHDQ8wrt746O.YOOnZ6LLN90(269058))
                {
                    // JjGfDate selects the specialty map in GetRation. Only 2008 and 2013 give a
                    // library; any other year gives an empty specialty.
                    JjGfDate = xEle.AttribAs(HwHp17KdMbb9H16exS3.H3gSDMKsHDQ8wrt746O.YOOnZ6LLN90(4478), 0);
                    continue;
                }

                // This pair stores its value as text on the template info.
                if (Name == HwHp17KdMbb9H16exS3.H3gSDMKsHDQ8wrt746O.YOOnZ6LLN90(264014))
                {
                    ((TempleteInfo)doc.Info).Ration = Value;
                    continue;
                }

                // This pair sets the compilation category and, from it, the control-price flag.
                if (Name == HwHp17KdMbb9H16exS3.H3gSDMKsHDQ8wrt746O.YOOnZ6LLN90(264050))
                {
                    ((GcInfo)doc.GcInfo).BZLB = Value;
                    // Any other category value clears IsZbKzj, so the last category pair read
                    // decides the flag.
                    IsZbKzj = (((GcInfo)doc.GcInfo).BZLB == HwHp17KdMbb9H16exS3.H3gSDMKsHDQ8wrt746O.YOOnZ6LLN90(174182));
                    continue;
                }

                // This pair sets the project type text on the project info.
                if (Name == HwHp17KdMbb9H16exS3.H3gSDMKsHDQ8wrt746O.YOOnZ6LLN90(172554))
                {
                    ((GcInfo)doc.GcInfo).GCLX = Value;
                    continue;
                }

                // This pair keeps its value in CxProjectData and does not reach the overview
                // entries.
                if (Name == HwHp17KdMbb9H16exS3.H3gSDMKsHDQ8wrt746O.YOOnZ6LLN90(269074))
                {
                    CxProjectData = Value;
                    continue;
                }

                // Name is read a second time from the same attribute, so bl equals Name.
                string bl = xEle.AttribAsString(HwHp17KdMbb9H16exS3.H3gSDMKsHDQ8wrt746O.YOOnZ6LLN90(4466));
                // A pair with no name cannot match an overview entry, so it is skipped.
                if (string.IsNullOrEmpty(bl))
                {
                    continue;
                }
                // Only the first overview entry whose MC equals the name is updated. A name with
                // no entry is ignored, and no entry is added.
                var gcgkItem = ((Gcms)doc.Gcms).Gcgk.Find(p => p.MC == bl);
                if (gcgkItem != null)
                {
                    gcgkItem.Value = Value;
                }
            }
        }
        #endregion


        #region 获取定额库名称
        /// <summary>
        /// Maps a specialty number to a specialty code for the standard year in JjGfDate, then asks
        /// GcSpecialtyConfig for the ration library of that code. Example: with JjGfDate 2008 and
        /// zylbForDw 2 a code is found; with JjGfDate 2013 and zylbForDw 2 there is no case, so an
        /// empty code is passed on.
        /// </summary>
        public string GetRation(int zylbForDw)
        {
            // Stays empty unless a year and a specialty case below both match.
            string scNumber = "";
            // The 2008 map covers specialty numbers 1, 2, 3, 4 and 8.
            if (JjGfDate == 2008)
            {
                switch (zylbForDw)
                {
                    case 1:
                        scNumber = HwHp17KdMbb9H16exS3.H3gSDMKsHDQ8wrt746O.YOOnZ6LLN90(166676);
                        break;
                    case 2:
                        scNumber = HwHp17KdMbb9H16exS3.H3gSDMKsHDQ8wrt746O.YOOnZ6LLN90(269092);
                        break;
                    case 3:
                        scNumber = HwHp17KdMbb9H16exS3.H3gSDMKsHDQ8wrt746O.YOOnZ6LLN90(172044);
                        break;
                    case 4:
                        scNumber = HwHp17KdMbb9H16exS3.H3gSDMKsHDQ8wrt746O.YOOnZ6LLN90(172064);
                        break;
                    case 8:
                        scNumber = HwHp17KdMbb9H16exS3.H3gSDMKsHDQ8wrt746O.YOOnZ6LLN90(172084);
                        break;
                    default:
                        scNumber = "";
                        break;
                }
            }
            else if (JjGfDate == 2013)
            {
                // The 2013 map covers 1, 3, 4, 8, 12 and 15 to 18. Numbers 4 and 8 give the same
                // codes as in the 2008 map.
                switch (zylbForDw)
                {
                    case 1:
                        scNumber = HwHp17KdMbb9H16exS3.H3gSDMKsHDQ8wrt746O.YOOnZ6LLN90(171982);
                        break;
                    case 3:
                        scNumber = HwHp17KdMbb9H16exS3.H3gSDMKsHDQ8wrt746O.YOOnZ6LLN90(254342);
                        break;
                    case 4:
                        scNumber = HwHp17KdMbb9H16exS3.H3gSDMKsHDQ8wrt746O.YOOnZ6LLN90(172064);
                        break;
                    case 8:
                        scNumber = HwHp17KdMbb9H16exS3.H3gSDMKsHDQ8wrt746O.YOOnZ6LLN90(172084);
                        break;
                    case 12:
                        scNumber = HwHp17KdMbb9H16exS3.H3gSDMKsHDQ8wrt746O.YOOnZ6LLN90(172108);
                        break;
                    case 15:
                        scNumber = HwHp17KdMbb9H16exS3.H3gSDMKsHDQ8wrt746O.YOOnZ6LLN90(172136);
                        break;
                    case 16:
                        scNumber = HwHp17KdMbb9H16exS3.H3gSDMKsHDQ8wrt746O.YOOnZ6LLN90(266288);
                        break;
                    case 17:
                        scNumber = HwHp17KdMbb9H16exS3.H3gSDMKsHDQ8wrt746O.YOOnZ6LLN90(172166);
                        break;
                    case 18:
                        scNumber = HwHp17KdMbb9H16exS3.H3gSDMKsHDQ8wrt746O.YOOnZ6LLN90(172188);
                        break;
                    default:
                        scNumber = "";
                        break;
                }
            }

            // An unmapped specialty passes an empty number, and the result then depends on
            // GcSpecialtyConfig.
            return GcSpecialtyConfig.GetRationBySpecialty(scNumber, "");
        }
        #endregion

        #region 创建费用表

        /// <summary>
        /// 从导入中创建费用表
        /// </summary>
        /// <param name="element"></param>
        /// <param name="fyTable"></param>
        /// <param name="isGetBlAndJss"></param>
        public void AppendFyTable(XElement element, FyTable fyTable, bool isGetBlAndJss = false)
        {
            // A null element adds nothing. fyTable.FyItems is cast to FyList, so a table whose
            // list has another type throws here.
            if (element != null)
            {
                FyTableType fyType = fyTable.FyType;
                // The element itself becomes a fee item in the table's list, and its child
                // elements become that item's children.
                AppendFyTableItem(element, (FyList)fyTable.FyItems, fyType, isGetBlAndJss);
            }
        }

        /// <summary>
        /// 递归读取XML元素费用项
        /// </summary>
        private void AppendFyTableItem(XElement a, FyList b, FyTableType c, bool d = false)
        {
            // a is the element, b the list to add to, c the table type and d a flag. When d is
            // true, new items take their code from the element's type number through GetFyBl.
            string bh = "";
            string bl = "";
            // For the total summary table, bh and bl both come from the same attribute. Other
            // tables take the number from one attribute and the code from another.
            if (c == FyTableType.FyZjhz)
            {
                bh = a.AttribAsString(HwHp17KdMbb9H16exS3.H3gSDMKsHDQ8wrt746O.YOOnZ6LLN90(269112));
                bl = a.AttribAsString(HwHp17KdMbb9H16exS3.H3gSDMKsHDQ8wrt746O.YOOnZ6LLN90(269112));
            }
            else
            {
                bh = a.AttribAsString(HwHp17KdMbb9H16exS3.H3gSDMKsHDQ8wrt746O.YOOnZ6LLN90(165450));
                bl = a.AttribAsString(HwHp17KdMbb9H16exS3.H3gSDMKsHDQ8wrt746O.YOOnZ6LLN90(269112));
            }
            string mc = a.AttribAsString(HwHp17KdMbb9H16exS3.H3gSDMKsHDQ8wrt746O.YOOnZ6LLN90(4466));
            double num = 0.0;
            // Only these two table types read an amount. For every other type JE and KZJ.HJ are
            // written as 0.
            if (c == FyTableType.FyZlj || c == FyTableType.FyZyzgj)
            {
                num = a.AttribAs(HwHp17KdMbb9H16exS3.H3gSDMKsHDQ8wrt746O.YOOnZ6LLN90(268082), 0.0);
            }
            // The code is mapped through SoftBlList. An unknown code gives an empty string, which
            // then serves as the lookup key.
            string softBl = GetSoftBl(bl);

            FyItem fyItem;
            // A dotted number such as "3.2" is placed under the parent found with prefix + "3".
            // When that parent is not found, the element and its children are skipped.
            if (c == FyTableType.FyZhdj && bh.Contains('.'))
            {
                // Example: bh "3.2" splits into "3" and "2", so the parent is looked up with the
                // fixed prefix followed by "3". Only the part before the first dot is used.
                FyItem fyItem3 = b.FindFyItem(HwHp17KdMbb9H16exS3.H3gSDMKsHDQ8wrt746O.YOOnZ6LLN90(53038) + bh.Split(new char[1]
                {
                    '.'
                })[0]);
                if (fyItem3 == null)
                {
                    return;
                }
                // A matching name only tells that this level already has the item. The item is
                // then looked up by its mapped code and created when it is not found.
                if (fyItem3.FyItems.Find(p => p.MC == mc) == null)
                {
                    // A name not yet present under the parent always gives a new item, whatever
                    // the mapped code.
                    fyItem = fyItem3.FyItems.Add();
                }
                else
                {
                    fyItem = fyItem3.FyItems.FindFyItem(softBl) ?? fyItem3.FyItems.Add();
                }
            }
            else
            {
                // At the level of b the same name-then-code rule applies as under a dotted parent.
                if (b.Find(p => p.MC == mc) == null)
                {
                    fyItem = b.Add();
                }
                else
                {
                    // If the name exists but no item has the mapped code, a new item is added, so
                    // one level can end up with two items of the same name.
                    fyItem = b.FindFyItem(softBl) ?? b.Add();
                }
            }

            // An item that already has a name and code keeps both, and only its amounts and texts
            // are refreshed. A new item also takes its name, number, code and type from the
            // element.
            if (fyItem.MC.IsNotNullOrEmpty() && fyItem.BL.IsNotNullOrEmpty())
            {
                // On an existing item MC, BH, LX and BL are left as they are; amounts, base, rate,
                // unit, quantity, prices, base text and remarks are overwritten.
                fyItem.JE = num;
                // The service-fee table takes its base from the value attribute; every other table
                // takes it from the base attribute.
                if (c == FyTableType.FyZcbfwf)
                {
                    fyItem.JS = a.AttribAs(HwHp17KdMbb9H16exS3.H3gSDMKsHDQ8wrt746O.YOOnZ6LLN90(4478), 0.0);
                }
                else
                {
                    fyItem.JS = a.AttribAs(HwHp17KdMbb9H16exS3.H3gSDMKsHDQ8wrt746O.YOOnZ6LLN90(269132), 0.0);
                }
                fyItem.FL = a.AttribAs(HwHp17KdMbb9H16exS3.H3gSDMKsHDQ8wrt746O.YOOnZ6LLN90(269152), 0.0);
                // Bz is assigned twice from different attributes, so the second read always
                // replaces the first.
                fyItem.Bz = a.AttribAsString(HwHp17KdMbb9H16exS3.H3gSDMKsHDQ8wrt746O.YOOnZ6LLN90(182204));
                fyItem.DW = a.AttribAsString(HwHp17KdMbb9H16exS3.H3gSDMKsHDQ8wrt746O.YOOnZ6LLN90(268070));
                fyItem.SL = a.AttribAs(HwHp17KdMbb9H16exS3.H3gSDMKsHDQ8wrt746O.YOOnZ6LLN90(268096), 0.0);
                fyItem.HJ = a.AttribAs(HwHp17KdMbb9H16exS3.H3gSDMKsHDQ8wrt746O.YOOnZ6LLN90(25886), 0.0);
                fyItem.DJ = a.AttribAs(HwHp17KdMbb9H16exS3.H3gSDMKsHDQ8wrt746O.YOOnZ6LLN90(25780), 0.0);
                fyItem.JSS = a.AttribAsString(HwHp17KdMbb9H16exS3.H3gSDMKsHDQ8wrt746O.YOOnZ6LLN90(269172));
                fyItem.Bkjz = a.AttribAs(HwHp17KdMbb9H16exS3.H3gSDMKsHDQ8wrt746O.YOOnZ6LLN90(269192), false);
                fyItem.Bz = a.AttribAsString(HwHp17KdMbb9H16exS3.H3gSDMKsHDQ8wrt746O.YOOnZ6LLN90(190268));
                fyItem.GCNR = a.AttribAsString(HwHp17KdMbb9H16exS3.H3gSDMKsHDQ8wrt746O.YOOnZ6LLN90(190998));
                if (IsZbKzj)
                {
                    fyItem.KZJ.HJ = num;
                }
            }
            else
            {
                // A new item takes every field from the element, including the type text in LX,
                // which the existing-item branch does not touch.
                fyItem.MC = mc;
                fyItem.BH = bh;
                fyItem.JE = num;
                if (c == FyTableType.FyZcbfwf)
                {
                    fyItem.JS = a.AttribAs(HwHp17KdMbb9H16exS3.H3gSDMKsHDQ8wrt746O.YOOnZ6LLN90(4478), 0.0);
                }
                else
                {
                    fyItem.JS = a.AttribAs(HwHp17KdMbb9H16exS3.H3gSDMKsHDQ8wrt746O.YOOnZ6LLN90(269132), 0.0);
                }
                fyItem.FL = a.AttribAs(HwHp17KdMbb9H16exS3.H3gSDMKsHDQ8wrt746O.YOOnZ6LLN90(269152), 0.0);
                fyItem.Bz = a.AttribAsString(HwHp17KdMbb9H16exS3.H3gSDMKsHDQ8wrt746O.YOOnZ6LLN90(182204));
                fyItem.LX = a.AttribAsString(HwHp17KdMbb9H16exS3.H3gSDMKsHDQ8wrt746O.YOOnZ6LLN90(268796));
                fyItem.DW = a.AttribAsString(HwHp17KdMbb9H16exS3.H3gSDMKsHDQ8wrt746O.YOOnZ6LLN90(268070));
                fyItem.SL = a.AttribAs(HwHp17KdMbb9H16exS3.H3gSDMKsHDQ8wrt746O.YOOnZ6LLN90(268096), 0.0);
                fyItem.HJ = a.AttribAs(HwHp17KdMbb9H16exS3.H3gSDMKsHDQ8wrt746O.YOOnZ6LLN90(25886), 0.0);
                fyItem.DJ = a.AttribAs(HwHp17KdMbb9H16exS3.H3gSDMKsHDQ8wrt746O.YOOnZ6LLN90(25780), 0.0);
                fyItem.JSS = a.AttribAsString(HwHp17KdMbb9H16exS3.H3gSDMKsHDQ8wrt746O.YOOnZ6LLN90(269172));
                fyItem.Bkjz = a.AttribAs(HwHp17KdMbb9H16exS3.H3gSDMKsHDQ8wrt746O.YOOnZ6LLN90(269192), false);
                fyItem.Bz = a.AttribAsString(HwHp17KdMbb9H16exS3.H3gSDMKsHDQ8wrt746O.YOOnZ6LLN90(190268));
                // BL is set to the file code first; when d is true the next step replaces it.
                fyItem.BL = bl;
                fyItem.GCNR = a.AttribAsString(HwHp17KdMbb9H16exS3.H3gSDMKsHDQ8wrt746O.YOOnZ6LLN90(190998));
                if (IsZbKzj)
                {
                    fyItem.KZJ.HJ = num;
                }
                if (d)
                {
                    // The type attribute is read as an integer, 0 when absent. Example: type 3
                    // gives GetFyBl's code for 3, while type 5 or a missing type gives an empty
                    // code.
                    fyItem.BL = GetFyBl(a.AttribAs(HwHp17KdMbb9H16exS3.H3gSDMKsHDQ8wrt746O.YOOnZ6LLN90(268796), 0));
                }
            }

            // A rate of 100 is stored as 0, taken within the tolerance of IsEqZero, so later
            // rate-based results are not changed by a full rate.
            if (DoubleExtensions.IsEqZero(fyItem.FL - 100.0))
            {
                fyItem.FL = 0.0;
            }

            // Children are read with the same table type and flag, into the list of the item just
            // filled, so dotted numbers below are again resolved against b's own children.
            if (a.HasElements)
            {
                foreach (XElement child in a.Elements())
                {
                    // Each child goes through the full find-or-add rules at its own level.
                    AppendFyTableItem(child, fyItem.FyItems, c, d);
                }
            }
        }

        /// <summary>
        /// 根据Xml导入创建费用表
        /// </summary>
        /// <param name="elements"></param>
        /// <param name="fyTable"></param>
        /// <param name="fyType"></param>
        /// <param name="isGetBlAndJss"></param>
        /// <param name="dwgc"></param>
        public void AppendFyTable(IEnumerable<XElement> elements, FyList fyTable, FyTableType fyType, bool isGetBlAndJss = false, Dwgc dwgc = null)
        {
            // Unlike the single-element overload, this one reads the name first and then uses its
            // mapped code to find an item, fills new items only for some table types, and records
            // info entries as it goes. A null sequence adds nothing.
            if (elements == null)
            {
                return;
            }
            foreach (XElement element in elements)
            {
                // Here name holds the item number and bh the file code; ssName below holds the
                // display name.
                string name = "";
                string bh = "";
                if (fyType == FyTableType.FyZjhz)
                {
                    name = element.AttribAsString(HwHp17KdMbb9H16exS3.H3gSDMKsHDQ8wrt746O.YOOnZ6LLN90(269112));
                    bh = element.AttribAsString(HwHp17KdMbb9H16exS3.H3gSDMKsHDQ8wrt746O.YOOnZ6LLN90(269112));
                }
                else
                {
                    name = element.AttribAsString(HwHp17KdMbb9H16exS3.H3gSDMKsHDQ8wrt746O.YOOnZ6LLN90(165450));
                    bh = element.AttribAsString(HwHp17KdMbb9H16exS3.H3gSDMKsHDQ8wrt746O.YOOnZ6LLN90(269112));

                    // For the other-fee table the code is replaced by GetQtBl of the type number.
                    // Example: type 2 gives GetQtBl's code for 2; type 0 or 7 gives an empty code.
                    if (fyType == FyTableType.FyQt)
                    {
                        bh = GetQtBl(element.AttribAs(HwHp17KdMbb9H16exS3.H3gSDMKsHDQ8wrt746O.YOOnZ6LLN90(268796), 0));
                    }
                }

                // The display name is the key given to GetSoftBl. The recursive reader instead
                // passes the file code.
                string ssName = element.AttribAsString(HwHp17KdMbb9H16exS3.H3gSDMKsHDQ8wrt746O.YOOnZ6LLN90(4466));
                double num = 0;
                // These three table types read the amount from one attribute; every other type
                // reads it from the same attribute as HJ.
                switch (fyType)
                {
                    case FyTableType.FyZlj:
                    case FyTableType.FyZyzgj:
                    case FyTableType.ZXJSCSZGJ:
                        num = element.AttribAs(HwHp17KdMbb9H16exS3.H3gSDMKsHDQ8wrt746O.YOOnZ6LLN90(268082), 0.0);
                        break;
                    default:
                        num = element.AttribAs(HwHp17KdMbb9H16exS3.H3gSDMKsHDQ8wrt746O.YOOnZ6LLN90(25886), 0.0);
                        break;
                }

                // The lookup key is normally the code mapped from the item name. For the Cx region
                // the file's own code is used as the key.
                string empty = GetSoftBl(ssName) ?? "";
                if (IsCx)
                {
                    empty = bh;
                }

                FyItem fyItem;
                // A dotted number is placed under the parent found with the fixed prefix and the
                // part before the first dot, as in the recursive reader.
                if (fyType == FyTableType.FyZhdj && name.Contains('.'))
                {
                    // If no parent exists, both null-conditional calls give null, so fyItem is
                    // null.
                    FyItem gcClassFyItem = fyTable.FindFyItem(HwHp17KdMbb9H16exS3.H3gSDMKsHDQ8wrt746O.YOOnZ6LLN90(53038) + name.Split(new char[1] { '.' })[0]);
                    // In a dotted group a missing parent leaves fyItem null, and the element is
                    // then skipped, together with its children.
                    FyItem fyItem2 = gcClassFyItem?.FyItems.FindFyItem(empty);
                    if (fyItem2 == null)
                    {
                        fyItem2 = gcClassFyItem?.FyItems.Add();
                    }
                    fyItem = fyItem2;
                }
                else
                {
                    // An undotted element reuses the first item with the key, or appends a new
                    // item when none matches.
                    fyItem = fyTable.FindFyItem(empty) ?? fyTable.Add();
                }

                if (fyItem != null)
                {
                    // An existing item keeps its name, code, number, type and JSS. CExp is set to
                    // the amount text, so the expression matches the imported amount.
                    if (fyItem.MC.IsNotNullOrEmpty() && fyItem.BL.IsNotNullOrEmpty())
                    {
                        fyItem.JE = num;
                        if (fyType == FyTableType.FyZcbfwf)
                        {
                            fyItem.JS = element.AttribAs(HwHp17KdMbb9H16exS3.H3gSDMKsHDQ8wrt746O.YOOnZ6LLN90(4478), 0.0);
                        }
                        else
                        {
                            fyItem.JS = element.AttribAs(HwHp17KdMbb9H16exS3.H3gSDMKsHDQ8wrt746O.YOOnZ6LLN90(269132), 0.0);
                        }
                        fyItem.FL = element.AttribAs(HwHp17KdMbb9H16exS3.H3gSDMKsHDQ8wrt746O.YOOnZ6LLN90(269152), 0.0);
                        fyItem.Bz = element.AttribAsString(HwHp17KdMbb9H16exS3.H3gSDMKsHDQ8wrt746O.YOOnZ6LLN90(182204));
                        fyItem.DW = element.AttribAsString(HwHp17KdMbb9H16exS3.H3gSDMKsHDQ8wrt746O.YOOnZ6LLN90(268070));
                        fyItem.SL = element.AttribAs(HwHp17KdMbb9H16exS3.H3gSDMKsHDQ8wrt746O.YOOnZ6LLN90(268096), 0.0);
                        fyItem.HJ = element.AttribAs(HwHp17KdMbb9H16exS3.H3gSDMKsHDQ8wrt746O.YOOnZ6LLN90(25886), 0.0);
                        fyItem.DJ = element.AttribAs(HwHp17KdMbb9H16exS3.H3gSDMKsHDQ8wrt746O.YOOnZ6LLN90(25780), 0.0);
                        fyItem.Bkjz = element.AttribAs(HwHp17KdMbb9H16exS3.H3gSDMKsHDQ8wrt746O.YOOnZ6LLN90(269192), false);
                        fyItem.Bz = element.AttribAsString(HwHp17KdMbb9H16exS3.H3gSDMKsHDQ8wrt746O.YOOnZ6LLN90(190268));
                        fyItem.GCNR = element.AttribAsString(HwHp17KdMbb9H16exS3.H3gSDMKsHDQ8wrt746O.YOOnZ6LLN90(190998));
                        // num.ToString() uses the current culture, so the decimal separator in
                        // CExp follows the machine's settings.
                        fyItem.CExp = num.ToString();

                        if (IsZbKzj)
                        {
                            fyItem.KZJ.HJ = num;
                        }
                    }
                    else if (fyType == FyTableType.FyZyzgj || fyType == FyTableType.FyZlj || fyType == FyTableType.FyZcbfwf)
                    {
                        // The display name goes to MC and the item number to BH, the reverse of
                        // the attribute pairs the recursive reader uses for these fields.
                        fyItem.MC = ssName;
                        fyItem.BH = name;
                        fyItem.JE = num;
                        if (fyType == FyTableType.FyZcbfwf)
                        {
                            fyItem.JS = element.AttribAs(HwHp17KdMbb9H16exS3.H3gSDMKsHDQ8wrt746O.YOOnZ6LLN90(4478), 0.0);
                        }
                        else if (fyType == FyTableType.FyZyzgj || fyType == FyTableType.FyZlj || fyType == FyTableType.ZXJSCSZGJ)
                        {
                            // For these tables the base is the amount itself. JSS falls back to
                            // the amount text when the file gives no base.
                            fyItem.JS = num;
                        }
                        else
                        {
                            fyItem.JS = element.AttribAs(HwHp17KdMbb9H16exS3.H3gSDMKsHDQ8wrt746O.YOOnZ6LLN90(269132), 0.0);
                        }
                        fyItem.FL = element.AttribAs(HwHp17KdMbb9H16exS3.H3gSDMKsHDQ8wrt746O.YOOnZ6LLN90(269152), 0.0);
                        fyItem.Bz = element.AttribAsString(HwHp17KdMbb9H16exS3.H3gSDMKsHDQ8wrt746O.YOOnZ6LLN90(182204));
                        fyItem.LX = element.AttribAsString(HwHp17KdMbb9H16exS3.H3gSDMKsHDQ8wrt746O.YOOnZ6LLN90(268796));
                        fyItem.DW = element.AttribAsString(HwHp17KdMbb9H16exS3.H3gSDMKsHDQ8wrt746O.YOOnZ6LLN90(268070));
                        fyItem.SL = element.AttribAs(HwHp17KdMbb9H16exS3.H3gSDMKsHDQ8wrt746O.YOOnZ6LLN90(268096), 0.0);
                        fyItem.HJ = element.AttribAs(HwHp17KdMbb9H16exS3.H3gSDMKsHDQ8wrt746O.YOOnZ6LLN90(25886), 0.0);
                        fyItem.DJ = element.AttribAs(HwHp17KdMbb9H16exS3.H3gSDMKsHDQ8wrt746O.YOOnZ6LLN90(25780), 0.0);
                        // The base attribute is read twice: once to test it for text and once to
                        // use it.
                        fyItem.JSS = (element.AttribAsString(HwHp17KdMbb9H16exS3.H3gSDMKsHDQ8wrt746O.YOOnZ6LLN90(269172)).IsNotNullOrEmpty() ? element.AttribAsString(HwHp17KdMbb9H16exS3.H3gSDMKsHDQ8wrt746O.YOOnZ6LLN90(269172)) : num.ToString());
                        fyItem.Bkjz = element.AttribAs(HwHp17KdMbb9H16exS3.H3gSDMKsHDQ8wrt746O.YOOnZ6LLN90(269192), false);
                        fyItem.Bz = element.AttribAsString(HwHp17KdMbb9H16exS3.H3gSDMKsHDQ8wrt746O.YOOnZ6LLN90(190268));
                        // BL takes the file code; for the other-fee table this is already the
                        // GetQtBl result from above.
                        fyItem.BL = bh;
                        fyItem.GCNR = element.AttribAsString(HwHp17KdMbb9H16exS3.H3gSDMKsHDQ8wrt746O.YOOnZ6LLN90(190998));
                        fyItem.CExp = num.ToString();
                        // For the service-fee table, CExp and JSS are rebuilt from JS, which holds
                        // the value attribute, and replace the amount text set above. Example: JS
                        // 5000 and FL 3 give JSS as the fixed text, then "5000", then the closing
                        // text; FL 0 gives "5000".
                        if (fyType == FyTableType.FyZcbfwf)
                        {
                            fyItem.CExp = fyItem.JS.ToString();
                            fyItem.JSS = fyItem.JS.ToString();
                            if (fyItem.FL != 0.0)
                            {
                                // With a non-zero rate the base is wrapped in the format text
                                // around the amount. With a zero rate the plain amount is used.
                                fyItem.JSS = HwHp17KdMbb9H16exS3.H3gSDMKsHDQ8wrt746O.YOOnZ6LLN90(26466) + fyItem.CExp + HwHp17KdMbb9H16exS3.H3gSDMKsHDQ8wrt746O.YOOnZ6LLN90(269236);
                            }
                            // The project value and service content are read only for the
                            // service-fee table.
                            fyItem.XMJZ = element.AttribAs(HwHp17KdMbb9H16exS3.H3gSDMKsHDQ8wrt746O.YOOnZ6LLN90(269248), 0.0);
                            fyItem.FWNR = element.AttribAsString(HwHp17KdMbb9H16exS3.H3gSDMKsHDQ8wrt746O.YOOnZ6LLN90(190998));
                            // The category attribute text goes through GetZcbFwfLb; text with no
                            // mapping gives an empty category.
                            fyItem.ZcbFwfLb = GetZcbFwfLb(element.AttribAsString(HwHp17KdMbb9H16exS3.H3gSDMKsHDQ8wrt746O.YOOnZ6LLN90(167946)));
                        }

                        if (IsZbKzj)
                        {
                            fyItem.KZJ.HJ = num;
                        }

                        if (isGetBlAndJss && fyType == FyTableType.FyQt)
                        {
                            fyItem.BL = GetQtBl(element.AttribAs(HwHp17KdMbb9H16exS3.H3gSDMKsHDQ8wrt746O.YOOnZ6LLN90(268796), 0));
                        }
                    }
                    else if (fyType == FyTableType.ZXJSCSZGJ)
                    {
                        // These items take only name, number, amount, total, content, code and
                        // remarks. Rate, base and unit are left as they were.
                        fyItem.MC = ssName;
                        fyItem.BH = name;
                        fyItem.JE = num;
                        fyItem.HJ = num;
                        // This flag marks the total as fixed, so it is not recalculated.
                        fyItem.IsCustomHj = true; // 不允许修改合价
                        fyItem.GCNR = element.AttribAsString(HwHp17KdMbb9H16exS3.H3gSDMKsHDQ8wrt746O.YOOnZ6LLN90(190998));
                        fyItem.BL = bh;
                        fyItem.Bz = element.AttribAsString(HwHp17KdMbb9H16exS3.H3gSDMKsHDQ8wrt746O.YOOnZ6LLN90(190268));
                    }
                    else
                    {
                        // The item was just created, so any other table type does not keep it. The
                        // steps below still run on this element.
                        fyItem.RemoveThis();
                    }
                    if (fyItem != null && DoubleExtensions.IsEqZero(fyItem.FL - 100.0))
                    {
                        fyItem.FL = 0.0;
                    }


                    // Children are imported before the item is recorded in the info lists. That
                    // order places child entries ahead of their parent entries in those lists.
                    if (element.HasElements)
                    {
                        // Children are read into the new item's list with the same type, flag and
                        // unit project, so the info lists collect entries from every depth.
                        AppendFyTable(element.Elements(), fyItem.FyItems, fyType, isGetBlAndJss, dwgc);
                    }

                    // The element's tag name, not an attribute, decides which info list gets an
                    // entry.
                    string str = element.Name.ToStr();
                    // A missing name attribute gives null here, not an empty string. The stop test
                    // below depends on that.
                    string str2 = element.AttribAs<string>(HwHp17KdMbb9H16exS3.H3gSDMKsHDQ8wrt746O.YOOnZ6LLN90(4466), null);
                    // Either of two tag names yields a BkjzInfo entry. Only one of them can go
                    // into BkjzList; the other can only reach BkjzListForXmBm.
                    if (str == HwHp17KdMbb9H16exS3.H3gSDMKsHDQ8wrt746O.YOOnZ6LLN90(269260) || str == HwHp17KdMbb9H16exS3.H3gSDMKsHDQ8wrt746O.YOOnZ6LLN90(269288))
                    {
                        // The entry records the unit project passed in, which is null when the
                        // caller gave none.
                        BkjzInfo bkjzInfo = new BkjzInfo();
                        bkjzInfo.dwgc = dwgc;
                        bkjzInfo.Name = str2;
                        // The cost code and project number are null when their attributes are
                        // missing.
                        bkjzInfo.CostCode = element.AttribAs<string>(HwHp17KdMbb9H16exS3.H3gSDMKsHDQ8wrt746O.YOOnZ6LLN90(269112), null);
                        bkjzInfo.XMBH = element.AttribAs<string>(HwHp17KdMbb9H16exS3.H3gSDMKsHDQ8wrt746O.YOOnZ6LLN90(165450), null);
                        // An entry goes into BkjzList only when it is a leaf with a non-zero base.
                        // The other entries are listed by project number only when that number is
                        // present.
                        if ((str == HwHp17KdMbb9H16exS3.H3gSDMKsHDQ8wrt746O.YOOnZ6LLN90(269260)) && (element.AttribAs(HwHp17KdMbb9H16exS3.H3gSDMKsHDQ8wrt746O.YOOnZ6LLN90(269132), 0.0) != 0) && !element.HasElements)
                        {
                            // CostBase keeps the attribute as text. The non-zero test above reads
                            // the same attribute as a number.
                            bkjzInfo.CostBase = element.AttribAs<string>(HwHp17KdMbb9H16exS3.H3gSDMKsHDQ8wrt746O.YOOnZ6LLN90(269132), null);
                            BkjzList?.Add(bkjzInfo);
                        }
                        else if (!string.IsNullOrEmpty(bkjzInfo.XMBH))
                        {
                            BkjzListForXmBm?.Add(bkjzInfo);
                        }
                    }
                    // Four tag names yield a FyItemInfo entry. One of them goes to QtfInfoList and
                    // the other three to FyItemInfoList.
                    if ((str == HwHp17KdMbb9H16exS3.H3gSDMKsHDQ8wrt746O.YOOnZ6LLN90(269260)) || (str == HwHp17KdMbb9H16exS3.H3gSDMKsHDQ8wrt746O.YOOnZ6LLN90(269318)) || (str == HwHp17KdMbb9H16exS3.H3gSDMKsHDQ8wrt746O.YOOnZ6LLN90(269344)) || (str == HwHp17KdMbb9H16exS3.H3gSDMKsHDQ8wrt746O.YOOnZ6LLN90(269362)))
                    {
                        FyItemInfo fyItemInfo = new FyItemInfo();
                        fyItemInfo.dwgc = dwgc;
                        // A missing rate reads as 0.
                        fyItemInfo.CostRate = element.AttribAs(HwHp17KdMbb9H16exS3.H3gSDMKsHDQ8wrt746O.YOOnZ6LLN90(269152), 0.0);
                        fyItemInfo.CostCode = element.AttribAs<string>(HwHp17KdMbb9H16exS3.H3gSDMKsHDQ8wrt746O.YOOnZ6LLN90(269112), null);
                        fyItemInfo.Name = str2;
                        if (str == HwHp17KdMbb9H16exS3.H3gSDMKsHDQ8wrt746O.YOOnZ6LLN90(269362))
                        {
                            QtfInfoList?.Add(fyItemInfo);
                        }
                        else
                        {
                            FyItemInfoList?.Add(fyItemInfo);
                        }
                    }

                    // A matching name stops the whole remaining sibling loop at this level, so
                    // later elements at this level are not imported.
                    if (str == HwHp17KdMbb9H16exS3.H3gSDMKsHDQ8wrt746O.YOOnZ6LLN90(269260) && str2 != null && str2.Contains(HwHp17KdMbb9H16exS3.H3gSDMKsHDQ8wrt746O.YOOnZ6LLN90(269384)))
                    {
                        return;
                    }

                }
            }
        }

        /// <summary>
        /// 总承包服务费类别
        /// </summary>
        /// <param name="a"></param>
        /// <returns></returns>
        private string GetZcbFwfLb(string a)
        {
            string b = "";
            if (a == HwHp17KdMbb9H16exS3.H3gSDMKsHDQ8wrt746O.YOOnZ6LLN90(31918))
            {
                b = HwHp17KdMbb9H16exS3.H3gSDMKsHDQ8wrt746O.YOOnZ6LLN90(269410);
            }
            else if (a == HwHp17KdMbb9H16exS3.H3gSDMKsHDQ8wrt746O.YOOnZ6LLN90(68564))
            {
                b = HwHp17KdMbb9H16exS3.H3gSDMKsHDQ8wrt746O.YOOnZ6LLN90(269424);
            }
            else if (a == HwHp17KdMbb9H16exS3.H3gSDMKsHDQ8wrt746O.YOOnZ6LLN90(68570))
            {
                b = HwHp17KdMbb9H16exS3.H3gSDMKsHDQ8wrt746O.YOOnZ6LLN90(269440);
            }
            else if (a == HwHp17KdMbb9H16exS3.H3gSDMKsHDQ8wrt746O.YOOnZ6LLN90(31912))
            {
                b = HwHp17KdMbb9H16exS3.H3gSDMKsHDQ8wrt746O.YOOnZ6LLN90(180592);
            }

            return b;
        }

        #endregion

        #region 创建材料表

        /// <summary>
        /// Appends one ZYCL row to dwgc.ZyclPriceTable for each element. Rows already in the table
        /// are neither matched nor replaced, so calling this twice with the same elements adds
        /// duplicates. A null sequence adds nothing.
        /// </summary>
        public void AppendMinMaterialTable(Dwgc dwgc, IEnumerable<XElement> xElements)
        {
            if (xElements != null)
            {
                var listZYCL = dwgc.ZyclPriceTable;
                foreach (XElement item in xElements)
                {
                    ZYCL cl = new ZYCL();
                    // Each row gets a new identity before its fields are set, so rows from the
                    // same file never share an ident.
                    cl.GenerateNewIdent();
                    cl.JFCLH = item.AttribAsString(HwHp17KdMbb9H16exS3.H3gSDMKsHDQ8wrt746O.YOOnZ6LLN90(165450));
                    cl.Name = item.AttribAsString(HwHp17KdMbb9H16exS3.H3gSDMKsHDQ8wrt746O.YOOnZ6LLN90(4466));
                    cl.DW = item.AttribAsString(HwHp17KdMbb9H16exS3.H3gSDMKsHDQ8wrt746O.YOOnZ6LLN90(268070));
                    cl.BZ = item.AttribAsString(HwHp17KdMbb9H16exS3.H3gSDMKsHDQ8wrt746O.YOOnZ6LLN90(190268));
                    // This value is replaced a few lines below by a second read of the same
                    // attribute.
                    cl.Bdfd = item.AttribAs(HwHp17KdMbb9H16exS3.H3gSDMKsHDQ8wrt746O.YOOnZ6LLN90(269468), 0.0);
                    cl.SL = item.AttribAs(HwHp17KdMbb9H16exS3.H3gSDMKsHDQ8wrt746O.YOOnZ6LLN90(268054), 0.0);
                    cl.ClCd = item.AttribAsString(HwHp17KdMbb9H16exS3.H3gSDMKsHDQ8wrt746O.YOOnZ6LLN90(269480));
                    cl.ClCj = item.AttribAsString(HwHp17KdMbb9H16exS3.H3gSDMKsHDQ8wrt746O.YOOnZ6LLN90(269494));
                    cl.Bdfd = item.AttribAsString(HwHp17KdMbb9H16exS3.H3gSDMKsHDQ8wrt746O.YOOnZ6LLN90(269468)) == null ? 0 : Convert.ToDouble(item.AttribAsString(HwHp17KdMbb9H16exS3.H3gSDMKsHDQ8wrt746O.YOOnZ6LLN90(269468)));
                    // This JJ is replaced by the IsZb branch below in every case.
                    cl.JJ = item.AttribAsString(HwHp17KdMbb9H16exS3.H3gSDMKsHDQ8wrt746O.YOOnZ6LLN90(25780)) == null ? 0 : Convert.ToDouble(item.AttribAsString(HwHp17KdMbb9H16exS3.H3gSDMKsHDQ8wrt746O.YOOnZ6LLN90(25780)));
                    // Each imported row is marked as a row of this unit project with no supply
                    // category.
                    cl.GLLB = GLLB.None;
                    cl.Myself = true;
                    cl.GG = item.AttribAsString(HwHp17KdMbb9H16exS3.H3gSDMKsHDQ8wrt746O.YOOnZ6LLN90(269508));
                    // A tender file takes the price from one attribute and other files take it
                    // from another, replacing the JJ set above.
                    if (IsZb)
                    {
                        cl.JJ = item.AttribAs(HwHp17KdMbb9H16exS3.H3gSDMKsHDQ8wrt746O.YOOnZ6LLN90(25780), 0.0);
                    }
                    else
                    {
                        cl.JJ = item.AttribAs(HwHp17KdMbb9H16exS3.H3gSDMKsHDQ8wrt746O.YOOnZ6LLN90(269520), 0.0);
                    }
                    listZYCL.Add(cl);
                }
            }
        }

        /// <summary>
        /// Appends one ZGCL row to dwgc.ZgclTable for each element, with no duplicate check. A null
        /// sequence adds nothing.
        /// </summary>
        public void AppendZgMaterialTable(Dwgc dwgc, IEnumerable<XElement> xElements)
        {
            if (xElements != null)
            {
                var listZYCL = dwgc.ZgclTable;
                foreach (XElement item in xElements)
                {
                    ZGCL cl = new ZGCL();
                    cl.GenerateNewIdent();
                    // The number, name, unit, remark and specification come from the same
                    // attributes that the other material reader uses.
                    cl.BH = item.AttribAsString(HwHp17KdMbb9H16exS3.H3gSDMKsHDQ8wrt746O.YOOnZ6LLN90(165450));
                    cl.Name = item.AttribAsString(HwHp17KdMbb9H16exS3.H3gSDMKsHDQ8wrt746O.YOOnZ6LLN90(4466));
                    cl.DW = item.AttribAsString(HwHp17KdMbb9H16exS3.H3gSDMKsHDQ8wrt746O.YOOnZ6LLN90(268070));
                    cl.BZ = item.AttribAsString(HwHp17KdMbb9H16exS3.H3gSDMKsHDQ8wrt746O.YOOnZ6LLN90(190268));
                    cl.GG = item.AttribAsString(HwHp17KdMbb9H16exS3.H3gSDMKsHDQ8wrt746O.YOOnZ6LLN90(269508));
                    // The price attribute is the same one AppendZhdjFyItems uses for one of its
                    // fee rows.
                    string price = item.AttribAsString(HwHp17KdMbb9H16exS3.H3gSDMKsHDQ8wrt746O.YOOnZ6LLN90(269534));
                    // An empty price gives 0. Text that is not numeric throws.
                    cl.DJ = string.IsNullOrEmpty(price) ? 0.0 : Convert.ToDouble(price);
                    // Marks the row as imported rather than entered by hand.
                    cl.BoolImport = true;
                    listZYCL.Add(cl);
                }
            }
        }
        #endregion

        /// <summary>
        /// Maps names or codes found in the file to program fee codes. GetSoftBl and ConvertJss
        /// read it, and the caller fills it before fee import.
        /// </summary>
        public Dictionary<string, string> SoftBlList { get; set; } = null;
        /// <summary>
        /// Returns the mapped code, or an empty string when the key is absent, so callers never get
        /// null from this method.
        /// </summary>
        private string GetSoftBl(string a)
        {
            // SoftBlList must be set before fee tables are imported. A null dictionary or a null
            // key throws here.
            if (SoftBlList.ContainsKey(a))
            {
                return SoftBlList[a];
            }

            return "";
        }

        /// <summary>
        /// Rewrites the base expression JSS of a fee item into program codes and then applies the
        /// rate form. Example: if the split gives the tokens "A", an operator, and "B", and
        /// SoftBlList maps A to X, the result is "X", the operator, then "B".
        /// </summary>
        private void ConvertJss(FyItem a)
        {
            // A fixed substring is removed from the base before any lookup, so keys in SoftBlList
            // must be written without it.
            string text = a.JSS.Replace(HwHp17KdMbb9H16exS3.H3gSDMKsHDQ8wrt746O.YOOnZ6LLN90(5358), "");
            string text3 = string.Empty;
            // Format string that wraps the converted base when the rate is not exactly 100.
            string text4 = HwHp17KdMbb9H16exS3.H3gSDMKsHDQ8wrt746O.YOOnZ6LLN90(242040);
            // This check runs after JSS has already been read, so a null JSS throws before the
            // empty-dictionary return is reached.
            if (SoftBlList == null || SoftBlList.Count == 0)
            {
                return;
            }

            // With a specific TranfFlag value and one specific base text, a fixed result is used,
            // and neither the dictionary nor the token split is consulted.
            if (TranfFlag == HwHp17KdMbb9H16exS3.H3gSDMKsHDQ8wrt746O.YOOnZ6LLN90(269570) && text == HwHp17KdMbb9H16exS3.H3gSDMKsHDQ8wrt746O.YOOnZ6LLN90(269602))
            {
                text3 = HwHp17KdMbb9H16exS3.H3gSDMKsHDQ8wrt746O.YOOnZ6LLN90(251998);
            }
            else if (SoftBlList.ContainsKey(text))
            {
                text3 = SoftBlList[text];
            }
            else
            {
                // The regex split breaks the expression into tokens. Operator tokens and unknown
                // tokens are copied unchanged, and known codes are mapped through SoftBlList.
                string[] array = new Regex(HwHp17KdMbb9H16exS3.H3gSDMKsHDQ8wrt746O.YOOnZ6LLN90(269612)).Split(text);
                // Tokens are joined back in order with no separators added, so the split pattern
                // decides whether operators stay in the output.
                foreach (string text2 in array)
                {
                    // These four fixed tokens are copied as they are, even if SoftBlList happens
                    // to hold them as keys.
                    if (text2.Equals(HwHp17KdMbb9H16exS3.H3gSDMKsHDQ8wrt746O.YOOnZ6LLN90(47648))
                        || text2.Equals(HwHp17KdMbb9H16exS3.H3gSDMKsHDQ8wrt746O.YOOnZ6LLN90(38220))
                        || text2.Equals(HwHp17KdMbb9H16exS3.H3gSDMKsHDQ8wrt746O.YOOnZ6LLN90(27988))
                        || text2.Equals(HwHp17KdMbb9H16exS3.H3gSDMKsHDQ8wrt746O.YOOnZ6LLN90(6766)))
                    {
                        text3 = text3 + text2;
                    }
                    else if (SoftBlList.ContainsKey(text2))
                    {
                        text3 = text3 + SoftBlList[text2];
                    }
                    else
                    {
                        text3 = text3 + text2;
                    }
                }
            }

            // Example: FL 100 gives JSS equal to the converted base; FL 3 gives the converted base
            // inside the format string.
            double num = a.FL;
            // An exact 100 keeps the bare base. Any other rate wraps the base with the format
            // string.
            if (num.Equals(100.0))
            {
                a.JSS = text3;
            }
            else
            {
                a.JSS = string.Format(text4, text3);
            }
        }

        /// <summary>
        /// Maps other-fee type numbers 1 to 6 to fee codes; any other number gives an empty code.
        /// Type 2 gives the same code as GetFyBl gives for 7.
        /// </summary>
        private string GetQtBl(int a)
        {
            string text;
            switch (a)
            {
                case 1:
                    text = HwHp17KdMbb9H16exS3.H3gSDMKsHDQ8wrt746O.YOOnZ6LLN90(238590);
                    break;
                case 2:
                    text = HwHp17KdMbb9H16exS3.H3gSDMKsHDQ8wrt746O.YOOnZ6LLN90(269658);
                    break;
                case 3:
                    text = HwHp17KdMbb9H16exS3.H3gSDMKsHDQ8wrt746O.YOOnZ6LLN90(238610);
                    break;
                case 4:
                    text = HwHp17KdMbb9H16exS3.H3gSDMKsHDQ8wrt746O.YOOnZ6LLN90(238646);
                    break;
                case 5:
                    text = HwHp17KdMbb9H16exS3.H3gSDMKsHDQ8wrt746O.YOOnZ6LLN90(238600);
                    break;
                case 6:
                    text = HwHp17KdMbb9H16exS3.H3gSDMKsHDQ8wrt746O.YOOnZ6LLN90(238664);
                    break;
                default:
                    text = "";
                    break;
            }

            return text;
        }

        /// <summary>
        /// Maps type numbers 1 to 3 and 7 to 14 to fee codes. The numbers 4 to 6, 0 and any other
        /// number give an empty code.
        /// </summary>
        private string GetFyBl(int a)
        {
            string text;
            switch (a)
            {
                case 1:
                    text = HwHp17KdMbb9H16exS3.H3gSDMKsHDQ8wrt746O.YOOnZ6LLN90(259248);
                    break;
                case 2:
                    text = HwHp17KdMbb9H16exS3.H3gSDMKsHDQ8wrt746O.YOOnZ6LLN90(259262);
                    break;
                case 3:
                    text = HwHp17KdMbb9H16exS3.H3gSDMKsHDQ8wrt746O.YOOnZ6LLN90(259290);
                    break;
                case 7:
                    text = HwHp17KdMbb9H16exS3.H3gSDMKsHDQ8wrt746O.YOOnZ6LLN90(269658);
                    break;
                case 8:
                    text = HwHp17KdMbb9H16exS3.H3gSDMKsHDQ8wrt746O.YOOnZ6LLN90(269668);
                    break;
                case 9:
                    text = HwHp17KdMbb9H16exS3.H3gSDMKsHDQ8wrt746O.YOOnZ6LLN90(269686);
                    break;
                case 10:
                    text = HwHp17KdMbb9H16exS3.H3gSDMKsHDQ8wrt746O.YOOnZ6LLN90(269704);
                    break;
                case 11:
                    text = HwHp17KdMbb9H16exS3.H3gSDMKsHDQ8wrt746O.YOOnZ6LLN90(238574);
                    break;
                case 12:
                    text = HwHp17KdMbb9H16exS3.H3gSDMKsHDQ8wrt746O.YOOnZ6LLN90(180558);
                    break;
                case 13:
                    text = HwHp17KdMbb9H16exS3.H3gSDMKsHDQ8wrt746O.YOOnZ6LLN90(232646);
                    break;
                case 14:
                    text = HwHp17KdMbb9H16exS3.H3gSDMKsHDQ8wrt746O.YOOnZ6LLN90(233126);
                    break;
                default:
                    text = "";
                    break;
            }

            return text;
        }

        /// <summary>
        /// Maps a specialty code text from the file to a specialty name through a chain of fixed
        /// comparisons; the first match wins. Several codes map to the same name. Null, empty and
        /// unmatched text give an empty name.
        /// </summary>
        private string GetSpecialtyName(string a)
        {
            string b = "";
            if (!a.IsNotNullOrEmpty())
            {
                return b;
            }

            if (a == HwHp17KdMbb9H16exS3.H3gSDMKsHDQ8wrt746O.YOOnZ6LLN90(269714))
            {
                b = HwHp17KdMbb9H16exS3.H3gSDMKsHDQ8wrt746O.YOOnZ6LLN90(266450);
            }
            else if (a == HwHp17KdMbb9H16exS3.H3gSDMKsHDQ8wrt746O.YOOnZ6LLN90(269734))
            {
                b = HwHp17KdMbb9H16exS3.H3gSDMKsHDQ8wrt746O.YOOnZ6LLN90(266486);
            }
            else if (a == HwHp17KdMbb9H16exS3.H3gSDMKsHDQ8wrt746O.YOOnZ6LLN90(269754))
            {
                b = HwHp17KdMbb9H16exS3.H3gSDMKsHDQ8wrt746O.YOOnZ6LLN90(270070);
            }
            else if (a == HwHp17KdMbb9H16exS3.H3gSDMKsHDQ8wrt746O.YOOnZ6LLN90(269774))
            {
                b = HwHp17KdMbb9H16exS3.H3gSDMKsHDQ8wrt746O.YOOnZ6LLN90(266428);
            }
            else if (a == HwHp17KdMbb9H16exS3.H3gSDMKsHDQ8wrt746O.YOOnZ6LLN90(269794))
            {
                b = HwHp17KdMbb9H16exS3.H3gSDMKsHDQ8wrt746O.YOOnZ6LLN90(266462);
            }
            else if (a == HwHp17KdMbb9H16exS3.H3gSDMKsHDQ8wrt746O.YOOnZ6LLN90(269814))
            {
                b = HwHp17KdMbb9H16exS3.H3gSDMKsHDQ8wrt746O.YOOnZ6LLN90(266474);
            }
            else if (a == HwHp17KdMbb9H16exS3.H3gSDMKsHDQ8wrt746O.YOOnZ6LLN90(269834))
            {
                b = HwHp17KdMbb9H16exS3.H3gSDMKsHDQ8wrt746O.YOOnZ6LLN90(266550);
            }
            else if (a == HwHp17KdMbb9H16exS3.H3gSDMKsHDQ8wrt746O.YOOnZ6LLN90(269854))
            {
                b = HwHp17KdMbb9H16exS3.H3gSDMKsHDQ8wrt746O.YOOnZ6LLN90(266566);
            }
            else if (a == HwHp17KdMbb9H16exS3.H3gSDMKsHDQ8wrt746O.YOOnZ6LLN90(269874))
            {
                b = HwHp17KdMbb9H16exS3.H3gSDMKsHDQ8wrt746O.YOOnZ6LLN90(266532);
            }
            else if (a == HwHp17KdMbb9H16exS3.H3gSDMKsHDQ8wrt746O.YOOnZ6LLN90(269894))
            {
                b = HwHp17KdMbb9H16exS3.H3gSDMKsHDQ8wrt746O.YOOnZ6LLN90(270144);
            }
            else if (a == HwHp17KdMbb9H16exS3.H3gSDMKsHDQ8wrt746O.YOOnZ6LLN90(269906))
            {
                b = HwHp17KdMbb9H16exS3.H3gSDMKsHDQ8wrt746O.YOOnZ6LLN90(270162);
            }
            else if (a == HwHp17KdMbb9H16exS3.H3gSDMKsHDQ8wrt746O.YOOnZ6LLN90(269918))
            {
                b = HwHp17KdMbb9H16exS3.H3gSDMKsHDQ8wrt746O.YOOnZ6LLN90(270186);
            }
            else if (a == HwHp17KdMbb9H16exS3.H3gSDMKsHDQ8wrt746O.YOOnZ6LLN90(269930))
            {
                b = HwHp17KdMbb9H16exS3.H3gSDMKsHDQ8wrt746O.YOOnZ6LLN90(270096);
            }
            else if (a == HwHp17KdMbb9H16exS3.H3gSDMKsHDQ8wrt746O.YOOnZ6LLN90(269950))
            {
                b = HwHp17KdMbb9H16exS3.H3gSDMKsHDQ8wrt746O.YOOnZ6LLN90(270120);
            }
            else if (a == HwHp17KdMbb9H16exS3.H3gSDMKsHDQ8wrt746O.YOOnZ6LLN90(269970))
            {
                b = HwHp17KdMbb9H16exS3.H3gSDMKsHDQ8wrt746O.YOOnZ6LLN90(270162);
            }
            else if (a == HwHp17KdMbb9H16exS3.H3gSDMKsHDQ8wrt746O.YOOnZ6LLN90(269990))
            {
                b = HwHp17KdMbb9H16exS3.H3gSDMKsHDQ8wrt746O.YOOnZ6LLN90(270186);
            }
            else if (a == HwHp17KdMbb9H16exS3.H3gSDMKsHDQ8wrt746O.YOOnZ6LLN90(270010))
            {
                b = HwHp17KdMbb9H16exS3.H3gSDMKsHDQ8wrt746O.YOOnZ6LLN90(270108);
            }
            else if (a == HwHp17KdMbb9H16exS3.H3gSDMKsHDQ8wrt746O.YOOnZ6LLN90(270030))
            {
                b = HwHp17KdMbb9H16exS3.H3gSDMKsHDQ8wrt746O.YOOnZ6LLN90(270132);
            }
            else if (a == HwHp17KdMbb9H16exS3.H3gSDMKsHDQ8wrt746O.YOOnZ6LLN90(270050))
            {
                b = HwHp17KdMbb9H16exS3.H3gSDMKsHDQ8wrt746O.YOOnZ6LLN90(270144);
            }
            else if (a == HwHp17KdMbb9H16exS3.H3gSDMKsHDQ8wrt746O.YOOnZ6LLN90(266582))
            {
                b = HwHp17KdMbb9H16exS3.H3gSDMKsHDQ8wrt746O.YOOnZ6LLN90(270096);
            }
            else if (a == HwHp17KdMbb9H16exS3.H3gSDMKsHDQ8wrt746O.YOOnZ6LLN90(266666))
            {
                b = HwHp17KdMbb9H16exS3.H3gSDMKsHDQ8wrt746O.YOOnZ6LLN90(270120);
            }
            else if (a == HwHp17KdMbb9H16exS3.H3gSDMKsHDQ8wrt746O.YOOnZ6LLN90(266702))
            {
                b = HwHp17KdMbb9H16exS3.H3gSDMKsHDQ8wrt746O.YOOnZ6LLN90(270108);
            }
            else if (a == HwHp17KdMbb9H16exS3.H3gSDMKsHDQ8wrt746O.YOOnZ6LLN90(266894))
            {
                b = HwHp17KdMbb9H16exS3.H3gSDMKsHDQ8wrt746O.YOOnZ6LLN90(270132);
            }

            return b;
        }

        /// <summary>
        /// Only the number and name come from the element; unit, quantity expression, type and
        /// quantity flag are fixed. The new item is returned to the caller.
        /// </summary>
        public XmItem AppendXmGsxj(XElement element, XmList xmList)
        {
            XmItem newItem = xmList.NewItem();
            newItem.BH = element.AttribAsString(HwHp17KdMbb9H16exS3.H3gSDMKsHDQ8wrt746O.YOOnZ6LLN90(165450));
            newItem.MC = element.AttribAsString(HwHp17KdMbb9H16exS3.H3gSDMKsHDQ8wrt746O.YOOnZ6LLN90(4466));
            newItem.DW = HwHp17KdMbb9H16exS3.H3gSDMKsHDQ8wrt746O.YOOnZ6LLN90(270202);
            newItem.SlExp = HwHp17KdMbb9H16exS3.H3gSDMKsHDQ8wrt746O.YOOnZ6LLN90(31918);
            // A summary item carries a fixed unit and quantity expression, and counts toward the
            // quantity.
            newItem.SLBDS = HwHp17KdMbb9H16exS3.H3gSDMKsHDQ8wrt746O.YOOnZ6LLN90(230736);
            newItem.XmType = XmElementType.Gsxj;
            newItem.IsIncludeGcl = true;
            return newItem;
        }

        /// <summary>
        /// Reads bill and quota items recursively. For each element it creates an item, loads
        /// library data for its number, then writes the file's values over it, so values from the
        /// file win over library values. Measure groups, remarks, feature text, child items,
        /// resource rows and fees follow in that order. When name is given it sets CsGs for the
        /// top-level items; child items are read with name null.
        /// </summary>
        public void AppendXms(GcCatalog fxgc, IEnumerable<XElement> elements, XmList xmList, List<ClHzItem> allResource, string name = null)
        {
            foreach (XElement element in elements)
            {
                string mc = element.AttribAsString(HwHp17KdMbb9H16exS3.H3gSDMKsHDQ8wrt746O.YOOnZ6LLN90(4466));
                string bh = element.AttribAsString(HwHp17KdMbb9H16exS3.H3gSDMKsHDQ8wrt746O.YOOnZ6LLN90(165450));
                string dw = element.AttribAsString(HwHp17KdMbb9H16exS3.H3gSDMKsHDQ8wrt746O.YOOnZ6LLN90(268070));
                // An element with no name, code or unit is skipped, and no list item is created
                // for it.
                if (string.IsNullOrEmpty(mc) && string.IsNullOrEmpty(bh) && string.IsNullOrEmpty(dw))
                {
                    continue;
                }

                #region 导入项目

                // Whether the item is a quota item is decided by NewItem, before any attribute of
                // the element is applied.
                XmItem xitem = xmList.NewItem();

                if (xitem.IsDex())
                {
                    // A shared RationManager is reused when one is set; otherwise a navigator is
                    // built for each item.
                    List<RationData> listdata = (RationManager ?? new RationNavigationManager(fxgc.ReversalRation(true))).GetRationData(bh, true, "", false, false);
                    var g = listdata?.FirstOrDefault();
                    if (g != null)
                    {
                        DataConvertUtils.Data2DeItem(g, xitem);
                    }
                }
                else
                {
                    // The fallback navigator uses the listing of the item's parent document. With
                    // no document, null is passed to the constructor.
                    ListingNavigationManager manager =
                        ListingManager ?? new ListingNavigationManager(
                            xitem.ReversalParent<Document>(false)?.GcInfo.Listing);
                    // The bill is looked up by the code QdBmUtils.GetYbh gives for the file
                    // number, not by the number as written.
                    var qdItem = manager.GetFullQd(QdBmUtils.GetYbh(bh));
                    if (qdItem != null)
                    {
                        DataConvertUtils.Data2QdItem(qdItem, xitem);

                        // Features and work contents are replaced by the library lists, and only
                        // their names are copied.
                        xitem.XmTz.XmTzItems.Clear();
                        foreach (var item in qdItem.Xmtz)
                        {
                            var model = new XmTzItem { MC = item.MC };
                            xitem.XmTz.XmTzItems.Add(model);
                        }
                        xitem.GZNRS.GzNrItems.Clear();
                        foreach (var item in qdItem.GZNRS)
                        {
                            var model = new GzNrItem { MC = item.MC };
                            xitem.GZNRS.GzNrItems.Add(model);
                        }
                    }
                    // A bill item with no sequence number gets a new one, so the numbers stay
                    // unique after import.
                    if (xitem.GetQdXh() == 0)
                    {
                        xitem.NewQdXh();
                    }
                }

                // Name, number and unit from the file replace the library values set above. DJ is
                // read twice from the same attribute.
                xitem.MC = mc;
                xitem.BH = bh;
                xitem.DW = dw;
                xitem.DJ = element.AttribAs(HwHp17KdMbb9H16exS3.H3gSDMKsHDQ8wrt746O.YOOnZ6LLN90(25780), 0.0);
                xitem.HJ = element.AttribAs(HwHp17KdMbb9H16exS3.H3gSDMKsHDQ8wrt746O.YOOnZ6LLN90(25886), 0.0);
                xitem.SL = element.AttribAs(HwHp17KdMbb9H16exS3.H3gSDMKsHDQ8wrt746O.YOOnZ6LLN90(268096), 0.0);
                xitem.DJ = element.AttribAs(HwHp17KdMbb9H16exS3.H3gSDMKsHDQ8wrt746O.YOOnZ6LLN90(25780), 0.0);
                // The two max-price fields default to false and 0 when their attributes are
                // missing.
                xitem.ExportMaxPrice = element.AttribAs(HwHp17KdMbb9H16exS3.H3gSDMKsHDQ8wrt746O.YOOnZ6LLN90(270208), false);
                xitem.MaxPrice = element.AttribAs(HwHp17KdMbb9H16exS3.H3gSDMKsHDQ8wrt746O.YOOnZ6LLN90(270240), 0.0);
                xitem.SpecialtyName = GetSpecialtyName(element.AttribAsString(HwHp17KdMbb9H16exS3.H3gSDMKsHDQ8wrt746O.YOOnZ6LLN90(270268)));
                // The category helper runs after the number and specialty are set, so its lookup
                // sees the imported values.
                xitem.GCLB = fxgc.GetDocument().GetHelpers().QfLbHelper.GetXmQfLb(xitem,"");
                // Category text from the file, used only as a fallback for the default value.
                string gclb = element.AttribAsString(HwHp17KdMbb9H16exS3.H3gSDMKsHDQ8wrt746O.YOOnZ6LLN90(270294));
                // The category read from the file is used only when the lookup returned that
                // default value.
                if (xitem.GCLB == HwHp17KdMbb9H16exS3.H3gSDMKsHDQ8wrt746O.YOOnZ6LLN90(231624) &&
                    !string.IsNullOrEmpty(gclb))
                {
                    xitem.GCLB = gclb;
                }
                
                // Quota items keep a copy of their number in BHBM.
                if (xitem.IsDex())
                {
                    xitem.BHBM = xitem.BH;
                }

                // A given name sets the same measure group for every item at this level.
                if (name != null)
                {
                    xitem.CsGs = name;
                }
                else
                {
                    // No break is used, so when several ranges contain the code the last match in
                    // CsGsList wins.
                    foreach (var csGs in CsGsHelper.CsGsList)
                    {
                        if (DeBmUtils.BmInRange(xitem.YBH, csGs.QDBHFW))
                        {
                            xitem.CsGs = csGs.CSGS;
                        }
                    }
                }

                // The remark attribute holds entries separated by ';' in key=value form. For
                // example, "a=1.2;b=x" gives the values "1.2" and "x". An entry with no '=' is
                // taken whole, because LastIndexOf returns -1 and +1 then gives 0. Any entry that
                // matches neither key overwrites Bz, so the last such entry wins.
                foreach (var item in element.AttribAsString(HwHp17KdMbb9H16exS3.H3gSDMKsHDQ8wrt746O.YOOnZ6LLN90(190268)).Split(';'))
                {
                    var g = item.Substring(item.LastIndexOf('=') + 1);
                    if (item.Contains(HwHp17KdMbb9H16exS3.H3gSDMKsHDQ8wrt746O.YOOnZ6LLN90(268156)))
                    {
                        xitem.RgSfXs = Convert.ToDouble(g);
                    }
                    else if(item.Contains(HwHp17KdMbb9H16exS3.H3gSDMKsHDQ8wrt746O.YOOnZ6LLN90(268172)))
                    {
                        // The text after '=' is parsed into a pricing mode, and HjFs is passed
                        // along with it.
                        xitem.ZJFS = XmZjfsUitls.ParseString(g, XmZjfs.HjFs);
                    }
                    else
                    {
                        //备注
                        xitem.Bz = g;
                    }
                }

                // The feature list is set to use text before the text is filled in, so the text
                // set next is what is shown.
                xitem.XmTz.UseText = true;

                // The feature text comes from the same attribute whose presence picks the fee path
                // below.
                SetXmTzText(xitem, element);

                // Child items sit under one container element and are read into this item's own
                // list, with name null so each child finds its measure group by range.
                XElement childElement = element.Element(HwHp17KdMbb9H16exS3.H3gSDMKsHDQ8wrt746O.YOOnZ6LLN90(270306));
                if (childElement != null)
                {
                    IEnumerable<XElement> cList = childElement.Elements(HwHp17KdMbb9H16exS3.H3gSDMKsHDQ8wrt746O.YOOnZ6LLN90(270320));
                    AppendXms(fxgc, cList, xitem.XmItems, allResource, null);
                }

                // When the feature-text attribute is absent, quota materials and unit price fees
                // are read from attributes. When it is present, the fee table is read from child
                // elements.
                if (element.Attribute(HwHp17KdMbb9H16exS3.H3gSDMKsHDQ8wrt746O.YOOnZ6LLN90(270340)) == null)
                {
                    // Resource rows are matched against allResource and written into the item's
                    // consumption list. Rows not in the file are removed.
                    Appendhls(element.Elements(HwHp17KdMbb9H16exS3.H3gSDMKsHDQ8wrt746O.YOOnZ6LLN90(270358)),
                        xitem.HLItems, allResource);

                    // Runs after DJ is set, because one fee code takes the item's unit price.
                    AppendZhdjFy(xitem, element);

                }
                else
                {
                    // The fee table is read by the list overload with no unit project, so
                    // info-list entries from here carry a null dwgc.
                    AppendFyTable(element.Elements(HwHp17KdMbb9H16exS3.H3gSDMKsHDQ8wrt746O.YOOnZ6LLN90(270394)),
                        xitem.ZhdjFy.FyItems, FyTableType.FyZhdj, false, null);
                }

                if (xitem.IsDex())
                {
                    // The quota category is reset after the fees are filled.
                    xitem.ResetQfLb();
                }

                if (xitem.IsQdx())
                {
                    // Marks the bill item as one that came from the electronic file.
                    xitem.IsDzQdx = true;
                    // Group 3 is taken as the decimal part of the quantity. The largest precision
                    // seen on any bill item raises the document precision, and it is never
                    // lowered.
                    Regex r = new Regex(HwHp17KdMbb9H16exS3.H3gSDMKsHDQ8wrt746O.YOOnZ6LLN90(270436));
                    if (r.IsMatch(xitem.SL.ToStr()) &&
                        r.Match(xitem.SL.ToStr()).Groups.Count >= 4)
                    {
                        // Precision is only tracked when the item belongs to a document.
                        var doc = xitem.GetDocument();
                        if (doc != null)
                        {
                            // Example: a quantity whose text gives "345" in group 3 has precision
                            // 3; a document precision of 2 is raised to 3, and a precision of 4 is
                            // kept.
                            var precision = r.Match(xitem.SL.ToStr()).Groups[3].Length;
                            if (precision > doc.QdSlPrecision)
                            {
                                doc.QdSlPrecision = precision;
                            }
                        }
                    }
                }

                #endregion
            }
        }

        /// <summary>
        /// Builds the feature text from the same attribute that AppendXms checks to choose the fee
        /// path.
        /// </summary>
        private void SetXmTzText(XmItem elementItem, XElement element)
        {
            string attJrbm = element.AttribAsString(HwHp17KdMbb9H16exS3.H3gSDMKsHDQ8wrt746O.YOOnZ6LLN90(270340));
            // The three replacements run in order, and the second one's output can feed the third,
            // so the order must not change.
            elementItem.XmTz.Text = attJrbm.Replace(HwHp17KdMbb9H16exS3.H3gSDMKsHDQ8wrt746O.YOOnZ6LLN90(270472), HwHp17KdMbb9H16exS3.H3gSDMKsHDQ8wrt746O.YOOnZ6LLN90(1226)).Replace(HwHp17KdMbb9H16exS3.H3gSDMKsHDQ8wrt746O.YOOnZ6LLN90(5358), HwHp17KdMbb9H16exS3.H3gSDMKsHDQ8wrt746O.YOOnZ6LLN90(270496)).Replace(HwHp17KdMbb9H16exS3.H3gSDMKsHDQ8wrt746O.YOOnZ6LLN90(18836), HwHp17KdMbb9H16exS3.H3gSDMKsHDQ8wrt746O.YOOnZ6LLN90(5358));
        }

        /// <summary>
        /// Adds day-work items under three parent groups chosen by the type attribute. Each element
        /// adds one child row; no element is skipped for empty values.
        /// </summary>
        public void AppendJrg(IEnumerable<XElement> elements, XmList xmList, List<ClHzItem> allResource)
        {
            foreach (XElement element in elements)
            {
                string mc = element.AttribAsString(HwHp17KdMbb9H16exS3.H3gSDMKsHDQ8wrt746O.YOOnZ6LLN90(4466));
                string bh = element.AttribAsString(HwHp17KdMbb9H16exS3.H3gSDMKsHDQ8wrt746O.YOOnZ6LLN90(165450));
                string dw = element.AttribAsString(HwHp17KdMbb9H16exS3.H3gSDMKsHDQ8wrt746O.YOOnZ6LLN90(268070));
                // The type text is compared with three fixed values; each gives a parent name.
                string type = element.AttribAsString(HwHp17KdMbb9H16exS3.H3gSDMKsHDQ8wrt746O.YOOnZ6LLN90(268796));
                XmItem findParent = null;
                string xmName = "";
                // The parent is looked up by MC in the top level of xmList only.
                if (type == HwHp17KdMbb9H16exS3.H3gSDMKsHDQ8wrt746O.YOOnZ6LLN90(31918))
                {
                    findParent = xmList.Find(p => p.MC == HwHp17KdMbb9H16exS3.H3gSDMKsHDQ8wrt746O.YOOnZ6LLN90(180502));
                    xmName = HwHp17KdMbb9H16exS3.H3gSDMKsHDQ8wrt746O.YOOnZ6LLN90(180502);
                }
                else if (type == HwHp17KdMbb9H16exS3.H3gSDMKsHDQ8wrt746O.YOOnZ6LLN90(68564))
                {
                    findParent = xmList.Find(p => p.MC == HwHp17KdMbb9H16exS3.H3gSDMKsHDQ8wrt746O.YOOnZ6LLN90(180434));
                    xmName = HwHp17KdMbb9H16exS3.H3gSDMKsHDQ8wrt746O.YOOnZ6LLN90(180434);
                }
                else if (type == HwHp17KdMbb9H16exS3.H3gSDMKsHDQ8wrt746O.YOOnZ6LLN90(68570))
                {
                    findParent = xmList.Find(p => p.MC == HwHp17KdMbb9H16exS3.H3gSDMKsHDQ8wrt746O.YOOnZ6LLN90(180510));
                    xmName = HwHp17KdMbb9H16exS3.H3gSDMKsHDQ8wrt746O.YOOnZ6LLN90(180510);
                }

                // A missing parent is created with the expected name. Later elements of the same
                // type find it by that name, so only one parent per type is made.
                if (findParent == null)
                {
                    findParent = xmList.NewItem();
                    findParent.MC = xmName;
                    findParent.SL = 1;
                    // The new parent is marked with SetCalced(false, true) before any children are
                    // added.
                    findParent.SetCalced(false, true);
                }

                // Day-work items are grouped under a parent found by name. The parent is created
                // with quantity 1 when it is missing. A type that is not recognised gives a parent
                // with an empty name.
                var xm = findParent.XmItems.Add(); 
                // A null row from Add is skipped and nothing else changes for that element.
                if (xm == null)
                {
                    continue;
                }
                xm.MC = mc;
                xm.BH = bh;
                xm.DW = dw;
                // Tag records the parent group name on each child; it is empty when the type was
                // not recognised.
                xm.Tag = xmName;
                xm.DJ = element.AttribAs(HwHp17KdMbb9H16exS3.H3gSDMKsHDQ8wrt746O.YOOnZ6LLN90(25780), 0.0);
                xm.HJ = element.AttribAs(HwHp17KdMbb9H16exS3.H3gSDMKsHDQ8wrt746O.YOOnZ6LLN90(25886), 0.0);
                xm.SL = element.AttribAs(HwHp17KdMbb9H16exS3.H3gSDMKsHDQ8wrt746O.YOOnZ6LLN90(268096), 0.0);
                // Every day-work row is set to the same pricing mode, whatever the file says.
                xm.ZJFS = XmZjfs.YjFs;
            }
        }

        /// <summary>
        /// Leaf entries with a non-zero base from the list fee reader. Left null, entries are not
        /// collected, because the reader adds with a null-conditional call.
        /// </summary>
        public List<BkjzInfo> BkjzList { get; set; } = null;
        /// <summary>
        /// Other entries from the same tags that carry a project number. Not collected when null.
        /// </summary>
        public List<BkjzInfo> BkjzListForXmBm { get; set; } = null;
        /// <summary>
        /// Fee info entries from three tag names; not collected when null.
        /// </summary>
        public List<FyItemInfo> FyItemInfoList { get; set; } = null;
        /// <summary>
        /// Fee info entries from the other-fee tag name; not collected when null.
        /// </summary>
        public List<FyItemInfo> QtfInfoList { get; set; } = null;

        #region 私有方法

        /// <summary>
        /// a is the item, b the element, c the fee code and d the attribute name. A row is added to
        /// the item's fee table holding code c and the attribute amount as HJ.
        /// </summary>
        private void AppendZhdjFyItem(XmItem a, XElement b, string c, string d)
        {
            double num = b.AttribAs(d, 0.0);
            // Only positive amounts add a fee row, so zero or missing attributes add nothing.
            if (num > 0.0)
            {
                FyItem fyItem = a.ZhdjFy.Add();
                fyItem.BL = c;
                fyItem.HJ = num;
            }
        }

        /// <summary>
        /// Twelve code and attribute pairs, added in this order, so the fee rows follow it. These
        /// attribute names are the ones AppendZhdjFy reads by code.
        /// </summary>
        private void AppendZhdjFyItems(XmItem a, XElement b)
        {
            AppendZhdjFyItem(a, b, HwHp17KdMbb9H16exS3.H3gSDMKsHDQ8wrt746O.YOOnZ6LLN90(235956), HwHp17KdMbb9H16exS3.H3gSDMKsHDQ8wrt746O.YOOnZ6LLN90(270506));
            AppendZhdjFyItem(a, b, HwHp17KdMbb9H16exS3.H3gSDMKsHDQ8wrt746O.YOOnZ6LLN90(270528), HwHp17KdMbb9H16exS3.H3gSDMKsHDQ8wrt746O.YOOnZ6LLN90(270542));
            AppendZhdjFyItem(a, b, HwHp17KdMbb9H16exS3.H3gSDMKsHDQ8wrt746O.YOOnZ6LLN90(235968), HwHp17KdMbb9H16exS3.H3gSDMKsHDQ8wrt746O.YOOnZ6LLN90(270570));
            AppendZhdjFyItem(a, b, HwHp17KdMbb9H16exS3.H3gSDMKsHDQ8wrt746O.YOOnZ6LLN90(231688), HwHp17KdMbb9H16exS3.H3gSDMKsHDQ8wrt746O.YOOnZ6LLN90(270596));
            AppendZhdjFyItem(a, b, HwHp17KdMbb9H16exS3.H3gSDMKsHDQ8wrt746O.YOOnZ6LLN90(232018), HwHp17KdMbb9H16exS3.H3gSDMKsHDQ8wrt746O.YOOnZ6LLN90(270624));
            AppendZhdjFyItem(a, b, HwHp17KdMbb9H16exS3.H3gSDMKsHDQ8wrt746O.YOOnZ6LLN90(242010), HwHp17KdMbb9H16exS3.H3gSDMKsHDQ8wrt746O.YOOnZ6LLN90(269534));
            AppendZhdjFyItem(a, b, HwHp17KdMbb9H16exS3.H3gSDMKsHDQ8wrt746O.YOOnZ6LLN90(231716), HwHp17KdMbb9H16exS3.H3gSDMKsHDQ8wrt746O.YOOnZ6LLN90(270644));
            AppendZhdjFyItem(a, b, HwHp17KdMbb9H16exS3.H3gSDMKsHDQ8wrt746O.YOOnZ6LLN90(231992), HwHp17KdMbb9H16exS3.H3gSDMKsHDQ8wrt746O.YOOnZ6LLN90(270668));
            AppendZhdjFyItem(a, b, HwHp17KdMbb9H16exS3.H3gSDMKsHDQ8wrt746O.YOOnZ6LLN90(270692), HwHp17KdMbb9H16exS3.H3gSDMKsHDQ8wrt746O.YOOnZ6LLN90(270710));
            AppendZhdjFyItem(a, b, HwHp17KdMbb9H16exS3.H3gSDMKsHDQ8wrt746O.YOOnZ6LLN90(180558), HwHp17KdMbb9H16exS3.H3gSDMKsHDQ8wrt746O.YOOnZ6LLN90(270730));
            AppendZhdjFyItem(a, b, HwHp17KdMbb9H16exS3.H3gSDMKsHDQ8wrt746O.YOOnZ6LLN90(232646), HwHp17KdMbb9H16exS3.H3gSDMKsHDQ8wrt746O.YOOnZ6LLN90(270758));
            AppendZhdjFyItem(a, b, HwHp17KdMbb9H16exS3.H3gSDMKsHDQ8wrt746O.YOOnZ6LLN90(256936), HwHp17KdMbb9H16exS3.H3gSDMKsHDQ8wrt746O.YOOnZ6LLN90(270776));
        }
        #endregion

        #region 辅助方法

        /// <summary>
        /// Builds the resource list that AppendXms passes to Appendhls. A null element gives an
        /// empty list and not null, so callers can search it without a null check.
        /// </summary>
        public List<ClHzItem> GetAllResource(XElement element)
        {
            var models = new List<ClHzItem>();

            if (element == null)
            {
                return models;
            }

            // Only child elements with the resource tag name are read. Each gives one entry, and
            // duplicates are kept.
            foreach (XElement item in element.Elements(HwHp17KdMbb9H16exS3.H3gSDMKsHDQ8wrt746O.YOOnZ6LLN90(270802)))
            {
                var model = new ClHzItem();
                // ID is the key that Appendhls matches outside Cx mode. An ID that is missing
                // reads as 0.
                model.ID = item.AttribAs(HwHp17KdMbb9H16exS3.H3gSDMKsHDQ8wrt746O.YOOnZ6LLN90(270830), 0);
                model.BH = item.AttribAsString(HwHp17KdMbb9H16exS3.H3gSDMKsHDQ8wrt746O.YOOnZ6LLN90(165450));
                model.MC = item.AttribAsString(HwHp17KdMbb9H16exS3.H3gSDMKsHDQ8wrt746O.YOOnZ6LLN90(4466));
                model.GG = item.AttribAsString(HwHp17KdMbb9H16exS3.H3gSDMKsHDQ8wrt746O.YOOnZ6LLN90(269508));
                model.DW = item.AttribAsString(HwHp17KdMbb9H16exS3.H3gSDMKsHDQ8wrt746O.YOOnZ6LLN90(268070));
                model.DJ = item.AttribAs(HwHp17KdMbb9H16exS3.H3gSDMKsHDQ8wrt746O.YOOnZ6LLN90(25780), 0.0);
                model.SL = item.AttribAs(HwHp17KdMbb9H16exS3.H3gSDMKsHDQ8wrt746O.YOOnZ6LLN90(268096), 0.0);
                model.HJ = item.AttribAs(HwHp17KdMbb9H16exS3.H3gSDMKsHDQ8wrt746O.YOOnZ6LLN90(25886), 0.0);
                // The type number is turned into a category name by GetGlblStr. Example: 9 gives
                // the name that Appendhls checks for the Yunnan branch, and 4 gives an empty name.
                int lb = item.AttribAs(HwHp17KdMbb9H16exS3.H3gSDMKsHDQ8wrt746O.YOOnZ6LLN90(268796), 0);
                model.LB = GetGlblStr(lb);
                string bz = item.AttribAsString(HwHp17KdMbb9H16exS3.H3gSDMKsHDQ8wrt746O.YOOnZ6LLN90(190268));
                model.BZ = bz;
                models.Add(model);
            }

            return models;
        }
        /// <summary>
        /// The numbering here differs from GetGlblStr, so type codes from the two sources must not
        /// be mixed.
        /// </summary>
        private string GetXmLbStr(int a)
        {
            switch (a)
            {
                case 1:
                    return HwHp17KdMbb9H16exS3.H3gSDMKsHDQ8wrt746O.YOOnZ6LLN90(180502);
                case 2:
                    return HwHp17KdMbb9H16exS3.H3gSDMKsHDQ8wrt746O.YOOnZ6LLN90(180434);
                case 4:
                    return HwHp17KdMbb9H16exS3.H3gSDMKsHDQ8wrt746O.YOOnZ6LLN90(180510);
                case 5:
                    return HwHp17KdMbb9H16exS3.H3gSDMKsHDQ8wrt746O.YOOnZ6LLN90(180616);
                default:
                    return "";
            }
        }

        /// <summary>
        /// Maps resource type numbers 1, 2, 3 and 9 to category names; any other number gives an
        /// empty name. The name for 3 is the one GetXmLbStr gives for 4, and the name for 9 is the
        /// one it gives for 2.
        /// </summary>
        private string GetGlblStr(int glbl)
        {
            switch (glbl)
            {
                case 1:
                    return HwHp17KdMbb9H16exS3.H3gSDMKsHDQ8wrt746O.YOOnZ6LLN90(180502);
                case 2:
                    return HwHp17KdMbb9H16exS3.H3gSDMKsHDQ8wrt746O.YOOnZ6LLN90(180426);
                case 3:
                    return HwHp17KdMbb9H16exS3.H3gSDMKsHDQ8wrt746O.YOOnZ6LLN90(180510);
                case 9:
                    return HwHp17KdMbb9H16exS3.H3gSDMKsHDQ8wrt746O.YOOnZ6LLN90(180434);
                default:
                    return "";
            }
        }
        #endregion

        #region 创建材料

        /// <summary>
        /// Synchronises an item's consumption rows with the resource elements. Matched rows are
        /// updated or created, and every row whose number was not seen is removed. A null sequence
        /// returns before the removal, so existing rows stay as they are.
        /// </summary>
        public void Appendhls(IEnumerable<XElement> elements, HLList hlList, List<ClHzItem> allResource)
        {
            if (elements == null)
            {
                return;
            }

            // Numbers written in this call. It drives both the duplicate rule and the final
            // removal.
            List<string> exitedHls = new List<string>();
            foreach (XElement item in elements)
            {
                // The same attribute that GetAllResource reads as the resource ID, read here as an
                // integer with 0 as default.
                int hashBh = item.AttribAs(HwHp17KdMbb9H16exS3.H3gSDMKsHDQ8wrt746O.YOOnZ6LLN90(270830), 0);
                // Resources are matched by the hash code of their number first; outside the "Cx"
                // region that match is then replaced by a match on the resource ID, so the hash
                // lookup only counts when IsCx is true.
                ClHzItem clHzItem = allResource.Find(p => p.BH.GetHashCode() == hashBh);

                if (!IsCx)
                {
                    clHzItem = allResource.Find(p => p.ID == hashBh);
                }

                // An unmatched resource is skipped, and the later items and the pruning step below
                // still run.
                if (clHzItem == null)
                {
                    continue;
                }

                // Only the first row with the number is reused. Any later rows with that number
                // stay only if they are written again in this pass.
                var hl = hlList.FirstOrDefault(p => p.BH == clHzItem.BH);
                // Once a number has already been written in this pass, a second element with the
                // same number gets a new row rather than overwriting the first one.
                if (hl == null || exitedHls.Contains(hl.BH))
                {
                    hl = hlList.NewItem();
                }

                // The identifying and price fields come from the shared resource, so two items
                // using one resource get the same name, unit and prices.
                hl.BH = clHzItem.BH;
                hl.MC = clHzItem.MC;
                hl.GG = clHzItem.GG;
                hl.DW = clHzItem.DW;
                hl.DJ = clHzItem.DJ;
                hl.HJ = clHzItem.HJ;
                hl.BZ = clHzItem.BZ;
                // Quantity and the main-material flag come from the element, not from the
                // resource.
                hl.SL = item.AttribAs(HwHp17KdMbb9H16exS3.H3gSDMKsHDQ8wrt746O.YOOnZ6LLN90(270854), 0.0);
                hl.Zycl = item.AttribAs(HwHp17KdMbb9H16exS3.H3gSDMKsHDQ8wrt746O.YOOnZ6LLN90(268694), false);
                // Every imported row is marked with IsJj set.
                hl.IsJj = true;
                // JJ is assigned only when the attribute is present, so an existing price on a
                // reused row is kept when the file omits it.
                if (item.Attribute(HwHp17KdMbb9H16exS3.H3gSDMKsHDQ8wrt746O.YOOnZ6LLN90(270868)) != null)
                {
                    hl.JJ = item.AttribAs(HwHp17KdMbb9H16exS3.H3gSDMKsHDQ8wrt746O.YOOnZ6LLN90(270868), 0.0);
                }

                // For the Yunnan 13 project a resource of that category gets a category that
                // depends on IsJj. IsJj is always true a few lines above, so only the first branch
                // is reached.
                if (AppSetting.IsYunNanSheng13Project() && clHzItem.LB == HwHp17KdMbb9H16exS3.H3gSDMKsHDQ8wrt746O.YOOnZ6LLN90(180434))
                {
                    hl.LB = hl.IsJj ? HwHp17KdMbb9H16exS3.H3gSDMKsHDQ8wrt746O.YOOnZ6LLN90(180442) : HwHp17KdMbb9H16exS3.H3gSDMKsHDQ8wrt746O.YOOnZ6LLN90(230746);
                }
                else
                {
                    hl.LB = clHzItem.LB;
                }

                // The number is recorded after the row is written, so the duplicate check above
                // only sees earlier elements.
                if (!exitedHls.Contains(clHzItem.BH))
                {
                    exitedHls.Add(clHzItem.BH);
                }
            }

            // Any row whose number was not seen in this import is removed, so the list ends up
            // holding only imported rows. Removal runs over a FindAll snapshot, which avoids
            // changing the list while it is being enumerated.
            foreach (var hlItem in hlList.FindAll(p => !exitedHls.Contains(p.BH)))
            {
                // Example: rows X and Y exist and the file lists only X; X is updated and Y is
                // removed. Rows created in this pass all have recorded numbers, so they are kept.
                hlList.Remove(hlItem);
            }
        }
        #endregion

        #region 描述：导入综合单价费用
        /// <summary>
        /// a is the item and b its element. The fee tree of a copy of the section's table is
        /// walked, and each row's total is set from the attribute that belongs to its code, so the
        /// rows keep the template's layout.
        /// </summary>
        private void AppendZhdjFy(XmItem a, XElement b)
        {
            XmItem xmItem = a;
            // The section is found by walking up from the item. An item outside a section returns
            // here and keeps its fee table unchanged.
            var document = xmItem.ReversalParent<Fxgc>(false);
            if (document == null)
            {
                return;
            }

            // The section's comprehensive unit price fee table is copied, so filling the amounts
            // never changes the shared template. If the item has no section above it, or the copy
            // fails, the item keeps its fee table as it was.
            var a2 = Obj2Extension.Copy(document.FyTables.Zhdj(), null) as FyTable;
            if (a2 == null)
            {
                return;
            }

            Action<FyList> act = null;
            // The delegate is declared before it is assigned so that the lambda can call itself
            // when it walks nested fee items.
            act = fyList =>
            {
                if (fyList == null)
                {
                    return;
                }

                foreach (FyItem fyItem in fyList)
                {
                    // Rows with no code are not changed, but their children are still walked.
                    if (!string.IsNullOrEmpty(fyItem.BL))
                    {
                        // Codes are compared in upper case, so a lower-case code in the template
                        // still maps to its attribute. An unknown code leaves HJ as the template
                        // value.
                        string bl = fyItem.BL.ToUpper();
                        // Each known code reads its own attribute, with 0 when the attribute is
                        // missing, so a template row whose attribute is absent ends with total 0.
                        if (bl == HwHp17KdMbb9H16exS3.H3gSDMKsHDQ8wrt746O.YOOnZ6LLN90(195548))
                        {
                            fyItem.HJ = b.AttribAs(HwHp17KdMbb9H16exS3.H3gSDMKsHDQ8wrt746O.YOOnZ6LLN90(270542), 0.0);
                        }
                        else if (bl == HwHp17KdMbb9H16exS3.H3gSDMKsHDQ8wrt746O.YOOnZ6LLN90(192982))
                        {
                            fyItem.HJ = b.AttribAs(HwHp17KdMbb9H16exS3.H3gSDMKsHDQ8wrt746O.YOOnZ6LLN90(270570), 0.0);
                        }
                        else if (bl == HwHp17KdMbb9H16exS3.H3gSDMKsHDQ8wrt746O.YOOnZ6LLN90(231688))
                        {
                            fyItem.HJ = b.AttribAs(HwHp17KdMbb9H16exS3.H3gSDMKsHDQ8wrt746O.YOOnZ6LLN90(270596), 0.0);
                        }
                        else if (bl == HwHp17KdMbb9H16exS3.H3gSDMKsHDQ8wrt746O.YOOnZ6LLN90(232018))
                        {
                            fyItem.HJ = b.AttribAs(HwHp17KdMbb9H16exS3.H3gSDMKsHDQ8wrt746O.YOOnZ6LLN90(270624), 0.0);
                        }
                        else if (bl == HwHp17KdMbb9H16exS3.H3gSDMKsHDQ8wrt746O.YOOnZ6LLN90(242010))
                        {
                            fyItem.HJ = b.AttribAs(HwHp17KdMbb9H16exS3.H3gSDMKsHDQ8wrt746O.YOOnZ6LLN90(269534), 0.0);
                        }
                        else if (bl == HwHp17KdMbb9H16exS3.H3gSDMKsHDQ8wrt746O.YOOnZ6LLN90(192962))
                        {
                            fyItem.HJ = b.AttribAs(HwHp17KdMbb9H16exS3.H3gSDMKsHDQ8wrt746O.YOOnZ6LLN90(270506), 0.0);
                        }
                        else if (bl == HwHp17KdMbb9H16exS3.H3gSDMKsHDQ8wrt746O.YOOnZ6LLN90(231702)
                            || bl == HwHp17KdMbb9H16exS3.H3gSDMKsHDQ8wrt746O.YOOnZ6LLN90(231716))
                        {
                            // Two codes share this attribute, so both rows get the same total.
                            fyItem.HJ = b.AttribAs(HwHp17KdMbb9H16exS3.H3gSDMKsHDQ8wrt746O.YOOnZ6LLN90(270644), 0.0);
                        }
                        else if (bl == HwHp17KdMbb9H16exS3.H3gSDMKsHDQ8wrt746O.YOOnZ6LLN90(231992))
                        {
                            fyItem.HJ = b.AttribAs(HwHp17KdMbb9H16exS3.H3gSDMKsHDQ8wrt746O.YOOnZ6LLN90(270668), 0.0);
                        }
                        else if (bl == HwHp17KdMbb9H16exS3.H3gSDMKsHDQ8wrt746O.YOOnZ6LLN90(270692))
                        {
                            fyItem.HJ = b.AttribAs(HwHp17KdMbb9H16exS3.H3gSDMKsHDQ8wrt746O.YOOnZ6LLN90(270710), 0.0);
                        }
                        else if (bl == HwHp17KdMbb9H16exS3.H3gSDMKsHDQ8wrt746O.YOOnZ6LLN90(180558))
                        {
                            fyItem.HJ = b.AttribAs(HwHp17KdMbb9H16exS3.H3gSDMKsHDQ8wrt746O.YOOnZ6LLN90(270730), 0.0);
                        }
                        else if (bl == HwHp17KdMbb9H16exS3.H3gSDMKsHDQ8wrt746O.YOOnZ6LLN90(232646))
                        {
                            fyItem.HJ = b.AttribAs(HwHp17KdMbb9H16exS3.H3gSDMKsHDQ8wrt746O.YOOnZ6LLN90(270758), 0.0);
                        }
                        else if (bl == HwHp17KdMbb9H16exS3.H3gSDMKsHDQ8wrt746O.YOOnZ6LLN90(256936))
                        {
                            fyItem.HJ = b.AttribAs(HwHp17KdMbb9H16exS3.H3gSDMKsHDQ8wrt746O.YOOnZ6LLN90(270776), 0.0);
                        }
                        else if (bl == HwHp17KdMbb9H16exS3.H3gSDMKsHDQ8wrt746O.YOOnZ6LLN90(180580))
                        {
                            // This code takes the item's own unit price instead of a file
                            // attribute. DJ has to be set before AppendZhdjFy runs.
                            fyItem.HJ = xmItem.DJ;
                        }
                    }

                    // Children are walked after the row's own total is set, on every row, whether
                    // or not it has a code.
                    act(fyItem.FyItems);
                }
            };

            // The copy is filled completely before it replaces the item's table, so the item never
            // holds a partly filled table.
            act((FyList)a2.FyItems);
            xmItem.ZhdjFy = a2;
            // The table total is tied to the item's unit price, not to the sum of its fee rows.
            xmItem.ZhdjFy.JE = xmItem.DJ;
        }
        #endregion
    }
}
