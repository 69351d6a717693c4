/*
 * Builds the program's project model from an XML import file. GetAllResource reads the resource
 * elements into a lookup list first, and AppendXms needs that list for every tree entry it meets.
 * AppendXms walks the item tree recursively through subTree children. Items without topMidelBh get
 * their own tree entries and a copy of the Zhdj fee table of their Fxgc with fylist entries merged
 * in; items with it take their fee values from the attributes of a topElement child. The
 * AppendFyTable overloads fill fee lists; their results depend on Bzlb and, when asked, on the
 * lazily built McHelper. The string-mapping helpers translate category codes, and the GetGcgk
 * methods search the gcinfo section for names and ids.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Xml.Linq;
using RaldaZa.QD2013.QDBusiness;
using RaldaZa.QD2013.Model;
using RaldaZa.Framework.Extension;
using System.Xml.XPath;
using RaldaZa.QD2013.Model.工具类.ClHz;
namespace RaldaZa.QD2013.QDBusiness.文件类型转换
{
    /// <summary>
    /// QGDZ（清单定制版本）导入
    /// </summary>
    public class QgDzTranf
    {
        /// <summary>
        /// 标准类别
        /// </summary>
        public string Bzlb { get; set; }
        /// <summary>
        /// 工程类别配置
        /// </summary>
        public string CxProjectData { get; set; }

        /// <summary>
        /// Backing field for McHelper; it stays null until the first read of McHelper, and
        /// AppendFyTable reads McHelper only when isGetBlAndJss is true.
        /// </summary>
        private QDCommon.McMatchHelper _mcHelper;
        public QDCommon.McMatchHelper McHelper
        {
            get
            {
                // Built on first access and reused by every later access on the same QgDzTranf
                // instance, so the config file is opened at most once per instance.
                if (_mcHelper == null)
                {
                    _mcHelper = new QDCommon.McMatchHelper(QDCommon.QdPath.GetCurProvinceConfigFile("170501.xml"));
                }
                return _mcHelper;
            }
        }


        /// <summary>
        /// 将整数的取费模式转化为取费模式枚举类型
        /// </summary>
        /// <param name="gcPayTaxMode"></param>
        /// <returns></returns>
        public static GcPayTaxMode ConvertIntToPayTaxMode(int gcPayTaxMode)
        {
            // Any value not matched below keeps this yb default, so for example 5 or -1 also
            // yields yb.
            GcPayTaxMode payTaxMode = GcPayTaxMode.yb;
            switch (gcPayTaxMode)
            {
                // Both 0 and 1 map to yb; only 2 produces jy.
                case 0:
                    payTaxMode = GcPayTaxMode.yb;
                    break;
                case 1:
                    payTaxMode = GcPayTaxMode.yb;
                    break;
                case 2:
                    payTaxMode = GcPayTaxMode.jy;
                    break;
                default:
                    break;
            }
            return payTaxMode;
        }

        /// <summary>
        /// Maps ZYLB_DX_nn to DX_LB_nn for nn from 01 to 21 with the same number. The match is
        /// exact and case-sensitive, so ZYLB_DX_22, a lowercase code or null all return an empty
        /// string. The output is the form GetRation expects as input.
        /// </summary>
        public string ResetZylbForDxgc(string zylb)
        {
            switch (zylb)
            {
                case "ZYLB_DX_01":
                    return "DX_LB_01";
                case "ZYLB_DX_02":
                    return "DX_LB_02";
                case "ZYLB_DX_03":
                    return "DX_LB_03";
                case "ZYLB_DX_04":
                    return "DX_LB_04";
                case "ZYLB_DX_05":
                    return "DX_LB_05";
                case "ZYLB_DX_06":
                    return "DX_LB_06";
                case "ZYLB_DX_07":
                    return "DX_LB_07";
                case "ZYLB_DX_08":
                    return "DX_LB_08";
                case "ZYLB_DX_09":
                    return "DX_LB_09";
                case "ZYLB_DX_10":
                    return "DX_LB_10";
                case "ZYLB_DX_11":
                    return "DX_LB_11";
                case "ZYLB_DX_12":
                    return "DX_LB_12";
                case "ZYLB_DX_13":
                    return "DX_LB_13";
                case "ZYLB_DX_14":
                    return "DX_LB_14";
                case "ZYLB_DX_15":
                    return "DX_LB_15";
                case "ZYLB_DX_16":
                    return "DX_LB_16";
                case "ZYLB_DX_17":
                    return "DX_LB_17";
                case "ZYLB_DX_18":
                    return "DX_LB_18";
                case "ZYLB_DX_19":
                    return "DX_LB_19";
                case "ZYLB_DX_20":
                    return "DX_LB_20";
                case "ZYLB_DX_21":
                    return "DX_LB_21";
                default:
                    return "";
            }
        }


        /// <summary>
        /// Maps a DX_LB or LB_EXT category code to a RATION code, returning an empty string for any
        /// other value. Example: ResetZylbForDxgc("ZYLB_DX_02") gives "DX_LB_02", and passing that
        /// here gives "RATION_06".
        /// </summary>
        public string GetRation(string zylb)
        {
            switch (zylb)
            {
                case "DX_LB_01":
                    return "RATION_01";
                case "LB_EXT_01":
                    return "RATION_02";
                case "DX_LB_04":
                    return "RATION_03";
                case "DX_LB_05":
                    return "RATION_04";
                case "DX_LB_08":
                    return "RATION_05";
                case "DX_LB_10":
                // DX_LB_10 and DX_LB_02 both yield RATION_06, so a RATION code cannot be mapped
                // back to a single category.
                case "DX_LB_02":
                    return "RATION_06";
                case "LB_EXT_02":
                    return "RATION_07";
                case "DX_LB_16":
                    return "RATION_08";
                case "DX_LB_14":
                    return "RATION_09";
                default:
                    return "";
            }

        }


        /// <summary>
        /// Maps ZYLB_DW_nn codes to category codes, but the numbers do not stay aligned. For
        /// example, ZYLB_DW_03 gives DW_LB_02, some inputs give lettered codes such as DW_LB_B, and
        /// two inputs give DX_LB codes. Unknown input returns an empty string.
        /// </summary>
        public string ResetZylbForDwgc(string zylb)
        {
            switch (zylb)
            {
                case "ZYLB_DW_01":
                    return "DW_LB_01";
                // ZYLB_DW_39 also returns DW_LB_A, so this mapping is many-to-one and cannot be
                // inverted.
                case "ZYLB_DW_02":
                    return "DW_LB_A";
                case "ZYLB_DW_03":
                    return "DW_LB_02";
                case "ZYLB_DW_04":
                    return "DW_LB_03";
                case "ZYLB_DW_05":
                    return "DW_LB_04";
                case "ZYLB_DW_06":
                    return "DW_LB_05";
                case "ZYLB_DW_07":
                    // Returns a DX_LB code, which GetRation maps to RATION_06 just as it does for
                    // the DX side.
                    return "DX_LB_02";
                case "ZYLB_DW_08":
                    return "DW_LB_06";
                case "ZYLB_DW_09":
                    return "DW_LB_B";
                case "ZYLB_DW_10":
                    return "DW_LB_07";
                case "ZYLB_DW_11":
                    return "DW_LB_08";
                case "ZYLB_DW_12":
                    return "DW_LB_C";
                case "ZYLB_DW_13":
                    return "DW_LB_D";
                case "ZYLB_DW_14":
                    return "DW_LB_09";
                case "ZYLB_DW_15":
                    return "DW_LB_10";
                case "ZYLB_DW_16":
                    return "DW_LB_E";
                case "ZYLB_DW_17":
                    return "DW_LB_11";
                case "ZYLB_DW_18":
                    return "DW_LB_12";
                case "ZYLB_DW_19":
                    return "DW_LB_13";
                case "ZYLB_DW_20":
                    return "DW_LB_14";
                case "ZYLB_DW_21":
                    return "DW_LB_15";
                case "ZYLB_DW_22":
                    return "DW_LB_16";
                case "ZYLB_DW_23":
                    return "DW_LB_17";
                case "ZYLB_DW_24":
                    return "DW_LB_18";
                case "ZYLB_DW_25":
                    return "DW_LB_19";
                case "ZYLB_DW_26":
                    return "DW_LB_20";
                case "ZYLB_DW_27":
                    return "DW_LB_21";
                case "ZYLB_DW_28":
                    return "DW_LB_22";
                case "ZYLB_DW_29":
                    return "DW_LB_23";
                case "ZYLB_DW_30":
                    return "DW_LB_24";
                case "ZYLB_DW_31":
                    return "DW_LB_25";
                case "ZYLB_DW_32":
                    return "DW_LB_F";
                case "ZYLB_DW_33":
                    return "DW_LB_26";
                case "ZYLB_DW_34":
                    return "DW_LB_27";
                case "ZYLB_DW_35":
                    return "DW_LB_28";
                case "ZYLB_DW_36":
                    return "DW_LB_29";
                case "ZYLB_DW_37":
                    return "DW_LB_30";
                case "ZYLB_DW_38":
                    return "DW_LB_31";
                case "ZYLB_DW_39":
                    return "DW_LB_A";
                case "ZYLB_DW_40":
                    return "DW_LB_32";
                case "ZYLB_DW_41":
                    return "DW_LB_33";
                case "ZYLB_DW_42":
                    return "DW_LB_34";
                case "ZYLB_DW_43":
                    return "DW_LB_35";
                case "ZYLB_DW_44":
                    return "DW_LB_36";
                case "ZYLB_DW_45":
                    return "DW_LB_37";
                case "ZYLB_DW_46":
                    return "DW_LB_38";
                case "ZYLB_DW_47":
                    return "DW_LB_39";
                case "ZYLB_DW_48":
                    return "DW_LB_40";
                case "ZYLB_DW_49":
                    return "DW_LB_41";
                case "ZYLB_DW_50":
                    return "DW_LB_42";
                case "ZYLB_DW_51":
                    return "DW_LB_43";
                case "ZYLB_DW_52":
                    return "DW_LB_44";
                case "ZYLB_DW_53":
                    return "DW_LB_45";
                case "ZYLB_DW_54":
                    return "DW_LB_46";
                case "ZYLB_DW_55":
                    return "DW_LB_47";
                case "ZYLB_DW_56":
                    return "DW_LB_48";
                case "ZYLB_DW_57":
                    // ZYLB_DW_57 likewise lands on a DX_LB code, DX_LB_20.
                    return "DX_LB_20";

                default:
                    return "";
            }
        }

        /// <summary>
        /// 将可能存在的属性信息附加到相应XmItem上去
        /// 可能模拟子节点的形式进行附加（归属于XmItem之下）
        /// </summary>
        /// <param name="elements">节点信息</param>
        /// <param name="xmList">要附加的项目下</param>
        /// <param name="fxgc">分项工程</param>
        /// <param name="allResource">资源表</param>
        public void AppendXms(IEnumerable<XElement> elements, XmList xmList, Fxgc fxgc, List<ClHzItem> allResource)
        {
            // Each element becomes a new XmItem in xmList. Its subTree children are then appended
            // recursively into that item's XmItems, so the XML nesting depth becomes the depth of
            // the item tree.
            foreach (XElement element in elements)
            {
                string curMc = element.AttribAsString("mc");
                String curBh = element.AttribAsString("bh");
                String curDw = element.AttribAsString("dw");

                XmItem newXm = xmList.NewItem();
                newXm.MC = curMc;
                newXm.BH = curBh;
                newXm.DW = curDw;
                // The numeric fields get 0.0 and isopen gets false as the default values passed to
                // AttribAs.
                newXm.DJ = element.AttribAs("dj", 0.0);
                newXm.HJ = element.AttribAs("hj", 0.0);

                newXm.SL = element.AttribAs("sl", 0.0);
                newXm.Rate = element.AttribAs("fl", 0.0);

                newXm.Zyxm = element.AttribAs("isopen", false);
                newXm.GZNR = element.AttribAsString("gznr");

                //此处为topMidelBh解析提供方便
                AppendXmAttribute(newXm, element);

                //添加其他属性信息
                string[] ids = element.AttribAsString("id").Split(new char[] { ';' });
                // The id attribute is a ';'-separated list. For example, "xishu=1.2;zjfs=2;abc"
                // sets RgSfXs to 1.2, parses ZJFS from "2" and sets Bz to "abc". An empty id
                // string splits into one empty segment, which lands in the last branch and sets Bz
                // to empty.
                foreach (var id in ids)
                {
                    // LastIndexOf returns -1 when a segment has no '=', so the whole segment
                    // becomes the value.
                    string idValue = id.Substring(id.LastIndexOf('=') + 1);
                    // The checks look at the whole segment text and run in this order, so a
                    // segment containing both words is treated as xishu.
                    if (id.Contains("xishu"))
                    {
                        newXm.RgSfXs = Convert.ToDouble(idValue);
                    }
                    else if (id.Contains("zjfs"))
                    {
                        // The value goes to XmZjfsUitls.ParseString, with HjFs passed as the
                        // fallback.
                        newXm.ZJFS = XmZjfsUitls.ParseString(idValue, XmZjfs.HjFs);
                    }
                    else
                    {
                        // Each segment that is neither xishu nor zjfs overwrites Bz, so the last
                        // such segment wins.
                        newXm.Bz = idValue;
                    }
                }

                AppendXmAttribute(newXm, element);
                //递归处理子项目
                AppendXms(element.Elements("subTree"), newXm.XmItems, fxgc, allResource);

                //处理定额级数据
                if (element.Attribute("topMidelBh") == null)
                {
                    //附加定额子目
                    Appendhls(element.Elements("tree"), newXm.HLItems, allResource);

                    //加载规范费用信息
                    Fxgc curFxgc = newXm.ReversalParent<Fxgc>(false);
                    // If ReversalParent finds no Fxgc, ZhdjFy keeps its previous value. If that
                    // value is null, the fylist merge below is skipped.
                    if (curFxgc != null)
                    {
                        // The as-cast yields null when Copy returns something that is not an
                        // FyTable, and that also skips the fylist merge.
                        newXm.ZhdjFy = curFxgc.FyTables.Zhdj().Copy() as FyTable;
                    }

                    //加载建设方计取费用信息
                    if (newXm.ZhdjFy != null)
                    {
                        // Merges the item's fylist children into the table's items, matched by
                        // their bl attribute, with McHelper lookups switched off.
                        AppendFyTable(element.Elements("fylist"), newXm.ZhdjFy.FyItems, FyTableType.FyZhdj, false);
                    }
                }
                else
                {
                    // Items that carry topMidelBh get no tree entries of their own; their fee
                    // table is filled from the topElement child's attributes instead.
                    XElement topElement = element.Element("topElement");
                    // topElement may be absent; AppendTopElementFy then gets an empty element, so
                    // every attribute reads as its default and no fylist entry is applied.
                    AppendTopElementFy(newXm, topElement ?? new XElement("topElement"));
                }
            }
        }

        /// <summary>
        /// 附加项目扩展字段
        /// </summary>
        /// <param name="xm"></param>
        /// <param name="element"></param>
        private void AppendXmAttribute(XmItem xm, XElement element)
        {
            // Parses topMidelBh into the item's XmTz. A plain string with no ';' or ':' is stored
            // whole in XmTz.Text. Otherwise, for example, "a:1;b:2;c" gives keyed entries a=1 and
            // b=2 plus an unnamed entry with value "c".
            string qdExt = element.AttribAsString("topMidelBh");
            if (qdExt.Contains(';') || qdExt.Contains(':'))
            {
                // A trailing ';' produces an empty segment, which goes to the no-colon branch and
                // adds an entry with an empty value.
                string[] infos = qdExt.Split(new char[] { ';' });
                foreach (var info in infos)
                {
                    if (info.Contains(':'))
                    {
                        // Keyed entries go through FindOrCreate on the key, so a repeated key
                        // updates one entry rather than adding another.
                        string[] rowKeys = info.Split(new char[] { ':' });
                        string itemKey = rowKeys[0];
                        XmTzItem tzItem = xm.XmTz.XmTzItems.FindOrCreate(itemKey, false, true);
                        tzItem.MC = itemKey;
                        // Only the text between the first and second ':' is kept; for "k:1:2" the
                        // value is "1".
                        tzItem.Value = rowKeys[1];
                    }
                    else
                    {
                        xm.XmTz.XmTzItems.NewItem().Value = info;
                    }
                }
            }
            else
            {
                xm.XmTz.Text = qdExt;
            }
        }

        /// <summary>
        /// 获取所有工料机 数据
        /// </summary>
        /// <param name="element"></param>
        /// <returns></returns>
        public List<ClHzItem> GetAllResource(XElement element)
        {
            // Builds the flat resource table that Appendhls searches by BH. Duplicate bh values
            // are all added, but List.Find in Appendhls returns only the first of them.
            List<ClHzItem> allResource = new List<ClHzItem>();
            foreach (XElement curElement in element.Elements("resource"))
            {
                ClHzItem newItem = new ClHzItem();
                newItem.BH = curElement.AttribAsString("bh");
                newItem.MC = curElement.AttribAsString("mc");
                newItem.GG = curElement.AttribAsString("gg");
                newItem.DW = curElement.AttribAsString("dw");
                newItem.DJ = curElement.AttribAs("dj", 0.0); ;
                newItem.SL = curElement.AttribAs("sl", 0.0);

                newItem.HJ = curElement.AttribAs("hj", 0.0);
                newItem.JJ = curElement.AttribAs("jj", 0.0);
                newItem.IsZycl = curElement.AttribAs("iscc", false);
                newItem.Sddd = curElement.AttribAsString("sddd");
                newItem.Zldj = curElement.AttribAsString("zldj");
                // A missing GLODflag gives 0, which ConvertQdLb turns into an empty category.
                newItem.LB = ConvertQdLb(curElement.AttribAs("GLODflag", 0));
                int curType =  curElement.AttribAs("mtype",0);
                // mtype 3, 2 and 1 select the three supply-mode texts; 0, a missing value or any
                // other number gives an empty string.
                newItem.Gyfs = curType == 3 ? "单逻辑项，自运" : curType == 2 ? "单逻辑项，混运" : curType == 1 ? "返料单项，自运" :"";
                //扩展
                newItem.BZ = curElement.AttribAsString("id");
                allResource.Add(newItem);
            }
            return allResource;
        }

        /// <summary>
        /// 清单的资源类别转换为传统的资源类别
        /// </summary>
        /// <param name="qdLbValue">
        /// 2:材料
        /// 3:机械
        /// 4:辅助材料
        /// 6:设备
        /// </param>
        /// <returns></returns>
        private string ConvertQdLb(int qdLbValue)
        {
            // Maps only the four listed codes; every other value, including 0 and 1, returns an
            // empty string.
            switch (qdLbValue)
            {
                case 2:
                    return "材料";
                case 3:
                    return "机械";
                case 4:
                    return "辅助材料";
                case 6:
                    return "设备";
                default:
                    return "";
            }
        }

        /// <summary>
        /// 将定额子目信息附加到指定分项和子项目下
        /// </summary>
        /// <param name="elements"></param>
        /// <param name="hlList"></param>
        /// <param name="allResource"></param>
        public void Appendhls(IEnumerable<XElement> elements, HLList hlList, List<ClHzItem> allResource)
        {
            // A null sequence adds nothing; an empty sequence also falls through the loop without
            // changes.
            if (elements == null) return;
            foreach (XElement element in elements)
            {
                string curBh = element.AttribAsString("bh");
                // List.Find returns null when no resource has this bh, and the next member access
                // then throws. Every tree bh must therefore appear in allResource.
                ClHzItem zyResult = allResource.Find(p => p.BH == curBh);

                HLItem newTree = hlList.NewItem(); 
                newTree.BH = curBh;
                // Fields are first copied from the matched resource; SL and Zycl are then replaced
                // below by the tree element's own values.
                newTree.MC = zyResult.MC;
                newTree.GG = zyResult.GG;
                newTree.DW = zyResult.DW;
                newTree.DJ = zyResult.DJ;
                newTree.SL = zyResult.SL; 
                newTree.HJ = zyResult.HJ;
                newTree.BZ = zyResult.BZ;
                newTree.Zycl = zyResult.IsZycl;
                newTree.JJ = zyResult.JJ ;
                newTree.Gyfs = zyResult.Gyfs; 
                // The tree element's sl wins over the resource quantity, and a missing sl gives
                // 0.0.
                newTree.SL = element.AttribAs("sl", 0.0);
                newTree.Zycl = element.AttribAs<bool>("iscc", false);
                newTree.IsJj = element.AttribAs<bool>("hzcl", false);
                
                // Machine resources are split by the new entry's IsJjCl flag: true keeps 机械 and
                // false gives 机上人工. All other categories copy the resource LB unchanged.
                if(zyResult.LB == "机械"){
                    newTree.LB = newTree.IsJjCl ? "机械":"机上人工";
                }
                else{
                     newTree.LB =  zyResult.LB;
                }
            }
        }


        /// <summary>
        /// 加载费用表信息
        /// </summary>
        /// <param name="elements"></param>
        /// <param name="xmList"></param>
        public void AppendLxItems(IEnumerable<XElement> elements, XmList xmList)
        {
            // Recursively copies lx elements into an item tree. Only children named lx are
            // followed, so other child elements are ignored even when HasElements is true.
            foreach (XElement element in elements)
            {
                XmItem newXm = xmList.NewItem();
                newXm.MC = element.AttribAsString("mc");
                newXm.BH = element.AttribAsString("bh");
                newXm.DW = element.AttribAsString("dw");
                newXm.DJ = element.AttribAs("dj", 0.0);
                newXm.HJ = element.AttribAs("hj", 0.0);
                newXm.SL = element.AttribAs("sl", 0.0);
                newXm.Bz = element.AttribAsString("id");
                if (element.HasElements)
                {
                    AppendLxItems(element.Elements("lx"), newXm.XmItems);
                }
            }
        }

        /// <summary>
        /// 添加费用明细表
        /// </summary>
        /// <param name="element"></param>
        /// <param name="fyTable"></param>
        /// <param name="isGetBlAndJss">是否获取基数和计数规则（需要从OrCache中获取）</param>
        public void AppendFyTable(XElement element, FyTable fyTable, bool isGetBlAndJss = false)
        {
            FyTableType fyTableType = new FyTableType();

            // A null element leaves fyTable untouched. Otherwise the table name and JE come from
            // mc and hj, and every direct child is passed to the list overload, which keeps only
            // fylist-named ones.
            if (element != null)
            {
                fyTable.Name = element.AttribAsString("mc");
                fyTable.JE = element.AttribAs("hj", 0.0);
                // The table's own FyType replaces the fresh FyTableType value and is passed down
                // through every recursion level.
                fyTableType = fyTable.FyType;
                AppendFyTable(element.Elements(), fyTable.FyItems, fyTableType, isGetBlAndJss);
            }

        }

        /// <summary>
        /// 添加费用明细表
        /// </summary>
        /// <param name="elements"></param>
        /// <param name="fyTable"></param>
        /// <param name="fyType"></param>
        /// <param name="isGetBlAndJss">是否获取基数和计数规则（需要从OrCache中获取）</param>
        public void AppendFyTable(IEnumerable<XElement> elements, FyList fyTable, FyTableType fyType, bool isGetBlAndJss = false)
        {
            // Walks a possibly nested fee XML and writes into fyTable. An existing item with the
            // same bl is updated in place; otherwise a new item is added. A null sequence does
            // nothing.
            if (elements != null)
            {
                foreach (XElement element in elements)
                {
                    // The name test is a substring match, so any element whose name contains
                    // "fylist" is processed.
                    if (element.Name.ToString().Contains("fylist"))
                    {
                        string curBh = element.AttribAsString("bh");
                        string curMc = element.AttribAsString("mc");
                        string curBL = element.AttribAsString("bl");
                        // Matching by bl lets the import overwrite items already present in a
                        // copied template table, and only unmatched entries grow the list.
                        FyItem newItem = fyTable.FindFyItem(curBL) ?? fyTable.Add();
                        // Name and code are overwritten only when the XML supplies them, so
                        // template names survive. The numeric fields are always overwritten, with
                        // 0.0 when the attribute is absent.
                        if (!string.IsNullOrEmpty(curMc))
                        {
                            newItem.MC = curMc;
                        }
                        if (!string.IsNullOrEmpty(curBh))
                        {
                            newItem.BH = curBh;
                        }

                        //费用表字段名
                        newItem.JS = element.AttribAs("js", 0.0);
                        newItem.FL = element.AttribAs("fl", 0.0);
                        newItem.Bz = element.AttribAsString("bz");
                        newItem.LX = element.AttribAsString("lx");
                        newItem.DW = element.AttribAsString("dw");
                        newItem.SL = element.AttribAs("sl", 0.0);
                        newItem.HJ = element.AttribAs("hj", 0.0);
                        newItem.DJ = element.AttribAs("dj", 0.0);
                        newItem.BL = curBL;

                        // When Bzlb is "dw", the total is mirrored into KZJ.HJ; any other Bzlb
                        // value, including null, leaves KZJ alone.
                        if (Bzlb == "dw")
                        {
                            newItem.KZJ.HJ = newItem.HJ;
                        }

                        // When enabled, BL is replaced by the McHelper lookup on the name,
                        // overriding the bl just assigned from the XML.
                        if (isGetBlAndJss)
                        {
                            newItem.JSS = McHelper.GetJssByMc(curMc, "");
                            newItem.BL = McHelper.GetBlByMc(curMc, "");
                        }

                        // Nested fee entries go into the child list of this item, using the same
                        // matching and defaulting rules.
                        if (element.HasElements)
                        {
                            AppendFyTable(element.Elements(), newItem.FyItems, fyType, isGetBlAndJss);
                        }
                    }
                }
            }
        }

        /// <summary>
        /// 加载对应费用明细表
        /// </summary>
        private void AppendTopElementFy(XmItem xm, XElement xe)
        {
            // Without an Fxgc or a copyable Zhdj table the method returns early and xm.ZhdjFy is
            // left as it was.
            Fxgc curFxgc = xm.ReversalParent<Fxgc>(false);
            if (curFxgc == null)
            {
                return;
            }

            FyTable fyCopy = curFxgc.FyTables.Zhdj().Copy() as FyTable;
            if (fyCopy == null)
            {
                return;
            }

            // act is declared as null before it is assigned so the lambda can call itself for
            // nested FyItems, covering items at every depth.
            Action<FyList> act = null;
            act = fyList =>
            {
                if (fyList != null)
                {
                    foreach (var item in fyList)
                    {
                        // Items with an empty BL are not assigned, but their children are still
                        // visited below.
                        if (!string.IsNullOrEmpty(item.BL))
                        {
                            // BL is compared upper-cased, so "fybl_03" also matches and takes
                            // fyattr_03. A missing attribute, for example on the empty topElement,
                            // gives 0.0.
                            string curBl = item.BL.ToUpper();

                            switch (curBl)
                            {
                                case "FYBL_01":
                                    item.HJ = xe.AttribAs("fyattr_01", 0.0);
                                    break;
                                case "FYBL_02":
                                    item.HJ = xe.AttribAs("fyattr_02", 0.0);
                                    break;
                                case "FYBL_03":
                                    item.HJ = xe.AttribAs("fyattr_03", 0.0);
                                    break;
                                case "FYBL_04":
                                    item.HJ = xe.AttribAs("fyattr_04", 0.0);
                                    break;
                                case "FYBL_05":
                                    item.HJ = xe.AttribAs("fyattr_05", 0.0);
                                    break;
                                case "FYBL_06":
                                    item.HJ = xe.AttribAs("fyattr_06", 0.0);
                                    break;
                                case "FYBL_07":
                                // FYBL_07 and FYBL_08 both read fyattr_07. From here on, the
                                // attribute number is one lower than the BL number, so FYBL_09
                                // reads fyattr_08.
                                case "FYBL_08":
                                    item.HJ = xe.AttribAs("fyattr_07", 0.0);
                                    break;
                                case "FYBL_09":
                                    item.HJ = xe.AttribAs("fyattr_08", 0.0);
                                    break;
                                case "FYBL_10":
                                    item.HJ = xe.AttribAs("fyattr_09", 0.0);
                                    break;
                                case "FYBL_11":
                                    // FYBL_11 takes the item's unit price rather than an
                                    // attribute, and any BL outside FYBL_01 to FYBL_11 keeps the
                                    // value it had in the copy.
                                    item.HJ = xm.DJ;
                                    break;
                            }
                        }

                        act(item.FyItems);
                    }
                }
            };

            // The attribute pass runs first, then the table is attached and JE is set to xm.DJ.
            // The fylist pass below runs last, so for a shared bl a fylist hj replaces the
            // attribute value.
            act(fyCopy.FyItems);
            xm.ZhdjFy = fyCopy;
            xm.ZhdjFy.JE = xm.DJ;

            foreach (XElement curTree in xe.Elements("fylist"))
            {
                // The bl attribute is the lookup key; when FindZjxByBl finds no entry, that fylist
                // element is ignored.
                string curBh = curTree.AttribAsString("bl");
                var fyZjx = xm.ZhdjFy.FindZjxByBl(curBh);
                if (fyZjx != null)
                {
                    fyZjx.HJ = curTree.AttribAs("hj", 0.0);
                }
            }
        }

        /// <summary>
        /// 获取各类工程特征项目类型
        /// </summary>
        /// <param name="rootXElement"></param>
        /// <returns></returns>
        public IEnumerable<XElement> GetGcgkZyItems(XElement rootXElement)
        {
            // A null root throws at once instead of returning an empty sequence.
            if (rootXElement == null)
            {
                throw new Exception("定额导入文件不存在，不能获取工程信息中的工程特征项目！");
            }
            // The path is relative to rootXElement, so the element passed in must be the parent of
            // gcinfo, not gcinfo itself.
            string formatXpath = string.Format(@"./gcinfo/zyitem/zy");
            return rootXElement.XPathSelectElements(formatXpath);
        }

        /// <summary>
        /// 根据工程信息文件的xml格式  获取名称
        /// </summary>
        /// <param name="mc">名称关键字</param>
        /// <param name="zyItems">工程特征项目</param>
        /// <param name="findedName"></param>
        /// <returns></returns>
        public string GetGcgkNameByMc(string mc, IEnumerable<XElement> zyItems, string findedName = null)
        {
            // Returns null for a null or empty mc. Otherwise it searches up to three zy groups,
            // picked by their type attribute in a fixed order, for a parameter whose xmcp equals
            // mc exactly, and reads that parameter's mc.
            if (string.IsNullOrEmpty(mc))
            {
                return null;
            }
            // name is shared by every search and is never reset between groups, so a name found in
            // an earlier group is still returned when later groups find nothing.
            string name = null;
            //递归函数  
            Func<IEnumerable<XElement>, bool> act = null;
            // Returns true only when the matching parameter is a direct child of the elements
            // passed in. A match under an item sets name and stops that loop with break, but that
            // level still returns false.
            act = (IEnumerable<XElement> elements) =>
            {
                if (elements == null)
                {
                    return false;
                }
                foreach (var element in elements)
                {
                    //这是一个参数
                    if (element.Name == "parameter")
                    {
                        if (element.AttribAsString("xmcp") == mc)
                        {
                            name = element.AttribAsString("mc");
                            return true;
                        }
                    }
                    //这是一个项目
                    else if (element.Name == "item")
                    {
                        if (act(element.Elements()))
                        {
                            // After a nested match, break ends the scan of this level, so later
                            // siblings are not searched.
                            break;
                        }
                    }
                }
                return false;
            };
            //获取option节点
            var firstGet = zyItems.FirstOrDefault(p => p.AttribAsString("type") == "3b73f83b-76b2-4e7b-86da-2bbc50c6b273");
            // The first group's result is returned only for a direct match whose name differs from
            // findedName; otherwise the search moves on to the next group.
            if (firstGet != null && act(firstGet.Elements()) && name != findedName)
            {
                //找到了就返回
                return name;
            }
            // The second group follows the same rules. A match here overwrites any name left over
            // from the first group.
            var firstGet1 = zyItems.FirstOrDefault(p => p.AttribAsString("type") == "ab7104c2-7cf7-43c2-ba22-1bef7db14cdd");
            if (firstGet1 != null && act(firstGet1.Elements()) && name != findedName)
            {
                //找到了就返回
                return name;
            }
            var firstGet2 = zyItems.FirstOrDefault(p => p.AttribAsString("type") == "128a6e9a-ea43-4764-82ed-69f9703bc92f");
            // The third group's search result is not checked against findedName, so this group's
            // name is returned even when it equals findedName.
            if (firstGet2 != null)
            {
                act(firstGet2.Elements());
            }
            return name;
        }

        /// <summary>
        /// 根据工程信息获取当前特征类型
        /// </summary>
        /// <param name="rootXElement">gcinfo节点</param>
        /// <param name="ration">当前使用的定额号</param>
        /// <param name="xmlb">当前工程的规费类别</param>
        /// <returns></returns>
        public string GetGcgkFilterId(XElement rootXElement, string ration, string xmlb, string caption = "工程特征")
        {
            // Returns the id of the first zy element under gcinfo/zyitem whose caption equals
            // caption, whose ration attribute is a substring of ration, and whose validrange
            // equals xmlb. It returns an empty string when nothing matches.
            if (rootXElement == null)
            {
                throw new Exception("定额导入文件不存在，不能获取工程信息中的工程特征项目！");
            }
            string formatXpath = string.Format(@"./gcinfo/zyitem/zy[@caption='{0}']", caption);
            var gcItems = rootXElement.XPathSelectElements(formatXpath);
            XElement findedDg = null;
            if (gcItems.Any())
            {
                // Matching is by substring: a zy with ration="RATION_0" would also match a ration
                // argument of "RATION_06". A null ration throws here as soon as any zy element is
                // tested.
                findedDg = gcItems.FirstOrDefault(p => ration.Contains(p.AttribAsString("ration"))
                    && p.AttribAsString("validrange") == xmlb);
            }
            if (findedDg != null)
            {
                return findedDg.AttribAsString("id");
            }
            return "";
        }

        /// <summary>
        /// 根据工程信息文件的xml格式  获取名称
        /// </summary>
        /// <param name="mc">名称关键字</param>
        /// <param name="zyItems">工程特征项目</param>
        /// <param name="groupId"></param>
        /// <returns></returns>
        public string GetGcgkNameByMcForDwgc(string mc, IEnumerable<XElement> zyItems, string groupId)
        {
            // Like GetGcgkNameByMc but searches a single zy group chosen by group_id and matches
            // when xmcp contains mc. It returns an empty string rather than null when nothing is
            // found.
            string name = "";
            //递归函数  
            Func<IEnumerable<XElement>, bool> act = null;
            act = (IEnumerable<XElement> elements) =>
            {
                if (elements == null)
                {
                    return false;
                }
                foreach (var element in elements)
                {
                    //这是一个参数
                    if (element.Name == "parameter")
                    {
                        // string.Contains throws on a null mc once a parameter is reached; an
                        // empty mc matches the first parameter visited.
                        if (element.AttribAsString("xmcp").Contains(mc))
                        {
                            name = element.AttribAsString("mc");
                            return true;
                        }
                    }
                    //这是一个项目
                    else if (element.Name == "item")
                    {
                        if (act(element.Elements()))
                        {
                            break;
                        }
                    }
                }
                return false;
            };
            //获取option节点
            var firstGet = zyItems.FirstOrDefault(p => p.AttribAsString("group_id") == groupId);
            // Without a group whose group_id equals groupId, no search runs and the result is an
            // empty string. The same break-and-false rule as GetGcgkNameByMc applies to nested
            // matches, but here name is returned in every case.
            if (firstGet != null)
            {
                act(firstGet.Elements());
            }
            return name;
        }
    }
}
