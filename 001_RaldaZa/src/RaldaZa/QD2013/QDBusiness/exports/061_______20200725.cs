/*
 * Builds pieces of an export XML tree: each method takes a parent element and a business item and
 * appends child values through AddNodeText and AddDT. AddHLList walks HLItem lists recursively and
 * fills one "QDui" node per kept item through AddHLItem. AddDwgcXm writes a unit-project header
 * and then one "QDS" node, filled by AddQd, for each XmItem linked to it. AddQdXl also reads the
 * class-level IsZb flag and UseFullQdClx, so its output depends on export-wide settings. Every
 * method rethrows failures as a new Exception whose message is a Chinese label followed by the
 * caught message.
 */
using RaldaZa.QD2013.IBLL;
using RaldaZa.QD2013.Model;
using RaldaZa.QD2013.QDBusiness.gclfs;
using RaldaZa.QD2013.QDLib;
using RaldaZa.QD2013.WcfHelper;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Runtime.CompilerServices;
using System.Xml.Linq;

namespace RaldaZa.QD2013.QDBusiness.exports
{
    public partial class 云南导则导出202007
    {
        /// <summary>
        /// 添加清单子项
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void AddHLList(XElement XmlNode, HLList hlList)
        {
            try
            {
                // A null list writes nothing; this also ends the recursion at items whose HL is
                // null.
                if (hlList == null) { return; }
                foreach (var item in hlList)
                {
                    if (string.IsNullOrWhiteSpace(item.CsGs))
                    {
                        continue;
                    }
                    if (string.IsNullOrWhiteSpace(item.Bh))
                    {
                        continue;
                    }
                    // Items of type "Y" are exported only when they have at least one child; other
                    // types need no children.
                    if (item.QdType == "Y")
                    {
                        if (item.HL == null || !item.HL.Any()) { continue; }
                    }
                    XElement Node = AddNode(XmlNode, "QDui");
                    AddHLItem(Node, item);
                    // The recursion passes XmlNode rather than Node, so children become siblings
                    // placed after their parent. For example, A with child B yields QDui(A) and
                    // then QDui(B) under the same parent, a depth-first flattening.
                    AddHLList(XmlNode, item.HL);
                }
            }
            catch (Exception ex)
            {
                // Only the caught message is carried over, so a failure several levels deep gets
                // this label prefixed once per level.
                throw new Exception("添加清单子项：" + ex.Message);
            }
        }
        
        /// <summary>  
        /// 添加费用条目
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void AddFyItem(XElement Node, FyItem item)
        {
            bool isImport_gz = false;
            try
            {
                AddNodeText(Node, "Code", item.BH);
                AddNodeText(Node, "Name", item.Name);

                //是否全费用计价
                AddNodeText(Node, "IsQfy", "");

                AddNodeText(Node, "IsZb", item.IsZb);
                AddNodeText(Node, "hl1Num", item.Number);
                AddNodeText(Node, "hl1Amount", item.F2_GCLGZMX_Amount);
                AddNodeText(Node, "CalcRule", item.Remark);

                // The flag is true only when Name is exactly "Y". In that case hl1BillCode repeats
                // the BH value.
                isImport_gz = item.Name == "Y";
                AddDT(Node, "IsQdToGz", isImport_gz);

                if (isImport_gz)
                {
                    AddNodeText(Node, "hl1BillCode", item.BH);
                }
                AddDT(Node, "Index", item.IndexInList());
            }
            catch (Exception ex)
            {
                throw new Exception("添加费用条目：" + ex.Message);
            }
        }

        /// <summary>
        /// 添加清单子项
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void AddHLItem(XElement Node, HLItem item)
        {
            try
            {
                AddNodeText(Node, "Code", item.Bh);
                AddNodeText(Node, "Name", item.Name);

                AddNodeText(Node, "IsQfy", item.IsQfy);
                AddNodeText(Node, "IsZb", item.IsZb);
                AddNodeText(Node, "hl1Num", item.Number);
                AddNodeText(Node, "hl1Amount", item.F2_GCLGZMX_Amount);
                AddNodeText(Node, "CalcRule", item.Remark);

                // Unlike AddFyItem, IsQfy and IsQdToGz come straight from the item's own
                // properties.
                AddDT(Node, "IsQdToGz", item.IsQdToGz);
                if (item.IsQdToGz)
                {
                    AddNodeText(Node, "hl1BillCode", item.Bh);
                }
                AddDT(Node, "Index", item.IndexInList());
            }
            catch (Exception ex)
            {
                // The label is the same as in AddFyItem, so the message alone does not tell which
                // of the two methods failed.
                throw new Exception("添加费用条目：" + ex.Message);
            }
        }


        /// <summary>
        /// 添加清单序列
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void AddQdXl(XElement Node, FyItem item)
        {
            string calcRule = null;
            string qdindent = null;
            int hl1ArrayProperty = 0;
            try
            {
                AddNodeText(Node, "calcBase", item.Ident);

                // F2_SubCode wins unless it is null or empty. A whitespace-only subcode is still
                // written.
                AddNodeText(Node, "Code", string.IsNullOrEmpty(item.F2_SubCode) ? item.BH : item.F2_SubCode);

                AddNodeText(Node, "Name", item.Name);
                AddNodeText(Node, "IsZb", item.IsZb);
                //新增费用条目大类
                AddNodeText(Node, "hl1Type", item.F2_QdFyItem_Type);

                //有序号的清单费用项
                if (string.IsNullOrWhiteSpace(item.Remark))
                {
                    qdindent = "";
                }
                else
                {
                    // The serial number is exported only when Remark contains non-whitespace text.
                    // Otherwise the indent stays empty.
                    qdindent = Convert.ToString(item.F2_Original_Serial_Number);
                }
                // When the class-level IsZb flag is set and the item has no serial number, the
                // indent is blanked even if Remark produced one. CalcRule below follows the same
                // rule.
                if (IsZb && !item.HasSerialNumber)
                {
                    qdindent = "";
                }
                AddNodeText(Node, "qdindent", qdindent);

                // A blank ratio defaults to 100. The cast to object lets both branches of the
                // conditional share one type.
                AddNodeText(Node, "hl1SuperiorSeasonalCoefficient", string.IsNullOrWhiteSpace(item.NextQdBili) ? (object)100d : item.NextQdBili);

                calcRule = Convert.ToString(GetCalcRule(item.Remark));
                if (IsZb && !item.HasSerialNumber)
                {
                    calcRule = "";
                }
                AddNodeText(Node, "CalcRule", calcRule);

                // The two name sets differ. "HGSYGZ" is flagged under either setting, "RMS" only
                // when UseFullQdClx is true, and "RFRE-42" only when it is false.
                if (UseFullQdClx())
                {
                    AddDT(Node, "IsQDClx", item.Name != null && (item.Name == "RMS" || item.Name == "HYTZJ" || item.Name == "HGSY" || item.Name == "HGSYGZ" || item.Name == "HGSYGZ2" || item.Name == "RFRE-41"));
                }
                else
                {
                    AddDT(Node, "IsQDClx", item.Name != null && (item.Name == "RFRE-42" || item.Name == "HGSYGZ" || item.Name == "HGSYGZ2"));
                }

                AddNodeText(Node, "Remark", item.Remark2);
                AddDT(Node, "Index", item.IndexInList());

                // If the looked-up value is null or not numeric, TryParse fails and
                // hl1ArrayProperty stays 0. A non-string value makes the cast throw, which the
                // catch then wraps.
                int.TryParse((string)csDzTypeHelper.GetValByNameAndType("类型", item.F2_QdFyItem_Type), out hl1ArrayProperty);
                AddDT(Node, "hl1ArrayProperty", hl1ArrayProperty);
                return;
            }
            catch (Exception ex)
            {
                throw new Exception("添加清单序列：" + ex.Message);
            }
        }

        /// <summary>
        /// 添加清单序列子项
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void AddQdXlZiXm(XElement Node, FyItem item)
        {
            try
            {
                AddNodeText(Node, "hl1AId", item.Ident);

                // This uses the same subcode-over-BH rule as AddQdXl.
                AddNodeText(Node, "Code", string.IsNullOrEmpty(item.F2_SubCode) ? item.BH : item.F2_SubCode);

                AddNodeText(Node, "Name", item.Name);

                AddNodeText(Node, "Remark", item.Remark2);

                AddDT(Node, "Index", item.IndexInList());
            }
            catch (Exception ex)
            {
                throw new Exception("添加清单序列子项：" + ex.Message);
            }
        }

        /// <summary>
        /// 将单位工程区分为分部分项清单、措施项目清单、其他项目清单（暂估价清单）、其他项目清单（计日工清单）、其他项目清单（索赔与现场签证清单）
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void AddDwgcXm(XElement Node, XmItem xmItem, List<XmItem> xmItems)
        {
            try
            {
                //标段工程Index
                AddNodeText(Node, "hl1AId", xmItem.Ident);
                AddNodeText(Node, "Name", xmItem.Name);
                AddNodeText(Node, "Remark", xmItem.Bz);
                AddDT(Node, "Index", xmItem.IndexInList());
                AddNodeText(Node, "Code", xmItem.BH);
                // The whole list is scanned, and children are matched by comparing their CsGs with
                // this item's MC. Each match gets its own QDS node in list order, and no match
                // leaves only the header.
                foreach (XmItem c_xmitem in xmItems)
                {
                    if (c_xmitem.CsGs != xmItem.MC)
                    {
                        continue;
                    }
                    XElement XmlCiNode = AddNode(Node, "QDS");
                    AddQd(XmlCiNode, c_xmitem);
                }
            }
            catch (Exception ex)
            {
                // The label is joined to the inner message without a separator.
                throw new Exception("将单位工程区分为分部分项清单、措施项目清单、其他项目清单（暂估价清单）、其他项目清单（计日工清单）、其他项目清单（索赔与现场签证清单）" + ex.Message);
            }
        }

    }
}
