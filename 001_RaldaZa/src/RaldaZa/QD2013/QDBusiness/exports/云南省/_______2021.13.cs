/*
 * Writes fee items and material-summary rows as attributes on XML elements for an export.
 * WriteFyItem fills a node from a FyItem and, when asked to include children, recurses by adding
 * one child element per sub-item. WriteEmptyFyItem writes a fixed placeholder row, and
 * WriteClHzItem and WriteClHzDetail write two different attribute sets for the same ClHzItem.
 * Values are read through the class's Get... helpers and written through its Set...Attribute
 * helpers. Each method catches any failure and rethrows a new Exception whose message is a fixed
 * table string followed by the inner message, so the original exception type and stack are not
 * kept.
 */
using System;
using System.Linq;
using System.Runtime.CompilerServices;
using System.Xml.Linq;
using RaldaZa.Framework.Core;
using RaldaZa.QD2013.Model;
using RaldaZa.QD2013.Model.工具类.ClHz;
using StringProtection;
namespace RaldaZa.QD2013.QDBusiness.exports.云南省
{
    public partial class 云南_电子标_2021
    {
        /// <summary>
        /// Maps a fee item's category to 1, 2 or 3 by comparing it with three table strings. A
        /// null, empty or unmatched category gives 0.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private int GetFyItemKind(FyItem item)
        {
            if (string.IsNullOrEmpty((string)GetFyCategory(item)))
                return 0;
            var category = (string)GetFyCategory(item);
            if (category == StringTable.Get(269410))
                return 1;
            if (category == StringTable.Get(269424))
                return 2;
            if (category == StringTable.Get(269440))
                return 3;
            return 0;
        }

        /// <summary>
        /// A null fyitem writes only id 0, an empty code and name, and serial 0. The detail
        /// attributes and the child elements are written only for a real item.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void WriteFyItem(XElement node, bool withChildren, FyItem fyitem = null)
        {
            try
            {
                // The id goes under one of two attribute names, chosen by withChildren.
                if (withChildren)
                    SetDoubleAttribute(node, StringTable.Get(289674), fyitem != null ? GetFyId(fyitem) : 0L);
                else
                    SetDoubleAttribute(node, StringTable.Get(289706), fyitem != null ? GetFyId(fyitem) : 0L);
                SetStringAttribute(node, StringTable.Get(165450), fyitem == null ? "" : (string)GetFyCode(fyitem));
                SetStringAttribute(node, StringTable.Get(4466), fyitem == null ? "" : (string)GetFyName(fyitem));
                if (fyitem != null)
                {
                    SetStringAttribute(node, StringTable.Get(269172), (string)GetFyCalcBase(fyitem));
                    // The base value is written as 0 whenever the amount is zero, even if the base
                    // itself is nonzero.
                    SetDoubleAttribute(node, StringTable.Get(269132), IsZero(GetFyAmount(fyitem)) ? 0d : GetFyBaseValue(fyitem));
                    // The rate becomes 100 when it is zero and the name matches one of three table
                    // strings. For example, rate 0 gives 100 for a matching name, while rate 5
                    // stays 5.
                    double lv = IsZero(GetFyRate(fyitem)) ? 0d : GetFyRate(fyitem);
                    var name = (string)GetFyName(fyitem);
                    if (name == StringTable.Get(232600) || name == StringTable.Get(231948))
                        lv = IsZero(lv) ? 100d : GetFyRate(fyitem);
                    if (name == StringTable.Get(273528))
                        lv = IsZero(lv) ? 100d : GetFyRate(fyitem);
                    SetDoubleAttribute(node, StringTable.Get(269152), lv);
                    // When IsZb is set the amount is written as 0; otherwise it is passed through
                    // ConvertAmount first.
                    SetDoubleAttribute(node, StringTable.Get(25886), IsZb ? 0d : ConvertAmount(GetFyAmount(fyitem)));
                    SetStringAttribute(node, StringTable.Get(190268), (string)GetFyRemark(fyitem));
                }

                SetIntAttribute(node, StringTable.Get(285462), fyitem == null ? 0 : GetSerialNo(fyitem));
                if (fyitem != null & withChildren)
                {
                    // Each child is written with the same withChildren flag, so the whole subtree
                    // is exported. An exception deep in the tree is wrapped once per level, so its
                    // message collects one prefix for each level it passes through.
                    foreach (FyItem child in (GList<FyItem>)GetFyChildren(fyitem))
                    {
                        XElement tnode = AddChildElement(node, StringTable.Get(286138));
                        WriteFyItem(tnode, withChildren, child);
                    }
                }
            }
            catch (Exception ex)
            {
                throw new Exception(StringTable.Get(289728) + ex.Message);
            }
        }

        /// <summary>
        /// Writes a constant placeholder row with a fixed name, a zero amount and serial 1.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void WriteEmptyFyItem(XElement node)
        {
            try
            {
                SetIntAttribute(node, StringTable.Get(138742), 1);
                SetStringAttribute(node, StringTable.Get(165450), "");
                SetStringAttribute(node, StringTable.Get(4466), StringTable.Get(289798));
                SetIntAttribute(node, StringTable.Get(25886), 0);
                SetIntAttribute(node, StringTable.Get(285462), 1);
                SetIntAttribute(node, StringTable.Get(190268), 0);
            }
            catch (Exception ex)
            {
                throw new Exception(StringTable.Get(289818) + ex.Message);
            }
        }

        /// <summary>
        /// Writes one summary row for a material item, including its type code, supply-mode text
        /// and owning unit-project name.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void WriteClHzItem(XElement node, ClHzItem clHzItem)
        {
            try
            {
                SetIntAttribute(node, StringTable.Get(270830), GetClSerial(clHzItem));
                SetStringAttribute(node, StringTable.Get(165450), (string)GetClCode(clHzItem));
                SetStringAttribute(node, StringTable.Get(4466), (string)GetClName(clHzItem));
                SetStringAttribute(node, StringTable.Get(269508), (string)GetClSpec(clHzItem));
                SetStringAttribute(node, StringTable.Get(268070), (string)GetClUnit(clHzItem));
                SetDoubleAttribute(node, StringTable.Get(25780), GetClQuantity(clHzItem));
                SetDoubleAttribute(node, StringTable.Get(268096), GetClPrice(clHzItem));
                SetDoubleAttribute(node, StringTable.Get(25886), GetClAmount(clHzItem));
                // The type code comes from one of two mappings of the type name, chosen by
                // IsBidMaterialMode.
                SetIntAttribute(node, StringTable.Get(268796), IsBidMaterialMode() ? GetBidMaterialType((string)GetClTypeName(clHzItem)) : GetMaterialType((string)GetClTypeName(clHzItem)));
                SetStringAttribute(node, StringTable.Get(289900), "");
                SetStringAttribute(node, StringTable.Get(289930), "");

                // The supply mode maps to one of two table strings. The attribute is written only
                // when the mode is non-empty, so a non-empty mode that matches neither string
                // writes an empty value.
                var ss = "";
                var supplyMode = (string)GetClSupplyMode(clHzItem);
                if (supplyMode == StringTable.Get(180640))
                    ss = StringTable.Get(31918);
                else if (supplyMode == StringTable.Get(238498))
                    ss = StringTable.Get(31912);
                if (!string.IsNullOrEmpty((string)GetClSupplyMode(clHzItem)))
                    SetStringAttribute(node, StringTable.Get(268654), ss);
                SetStringAttribute(node, StringTable.Get(190268), "");
                SetStringAttribute(node, StringTable.Get(287642), (string)GetClCode(clHzItem));

                // The name is taken from the Dwgc ancestor of the first HLRec's item. It stays
                // null when there is no record, no item or no such ancestor, and it is passed
                // through CleanText either way.
                string dwgcName = null;
                HLRec rec = clHzItem.HLRecList.FirstOrDefault();
                if (rec != null && rec.HlItem != null)
                {
                    Dwgc dwgc = rec.HlItem.ReversalParent<Dwgc>(true);
                    if (dwgc != null)
                        dwgcName = (string)GetDwgcName(dwgc);
                }
                SetStringAttribute(node, StringTable.Get(270268), CleanText(dwgcName));
            }
            catch (Exception ex)
            {
                throw new Exception(StringTable.Get(289818) + ex.Message);
            }
        }

        /// <summary>
        /// Writes the detail variant of a material row. Here the type is fixed at 2, and the total
        /// quantity and the plain quantity go under separate attributes.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void WriteClHzDetail(XElement node, ClHzItem clHzItem)
        {
            try
            {
                SetDoubleAttribute(node, StringTable.Get(286372), GetClRowId(clHzItem));
                SetStringAttribute(node, StringTable.Get(165450), (string)GetClCode(clHzItem));
                SetStringAttribute(node, StringTable.Get(4466), (string)GetClName(clHzItem));
                SetStringAttribute(node, StringTable.Get(269508), (string)GetClSpec(clHzItem));
                SetStringAttribute(node, StringTable.Get(268070), (string)GetClUnit(clHzItem));
                SetDoubleAttribute(node, StringTable.Get(25780), GetClTotalQuantity(clHzItem));
                SetDoubleAttribute(node, StringTable.Get(269520), GetClQuantity(clHzItem));
                SetIntAttribute(node, StringTable.Get(268796), 2);
                SetStringAttribute(node, StringTable.Get(190268), (string)GetClRemark(clHzItem));
                SetStringAttribute(node, StringTable.Get(269480), (string)GetClBrand(clHzItem));
                SetStringAttribute(node, StringTable.Get(269494), (string)GetClOrigin(clHzItem));
                SetDoubleAttribute(node, StringTable.Get(268054), GetClPrice(clHzItem));
                SetIntAttribute(node, StringTable.Get(285462), GetSerialNo(clHzItem));
                SetAttribute(node, StringTable.Get(270208), GetClFlag(clHzItem));
                // The base price and an extra zero attribute are written only when JjGfDate equals
                // 2013.
                if (JjGfDate == 2013)
                {
                    SetDoubleAttribute(node, StringTable.Get(269468), GetClBasePrice(clHzItem));
                    SetIntAttribute(node, StringTable.Get(289950), 0);
                }
                // An extra empty attribute is added only when Format contains a particular table
                // string.
                if (Format.Contains(StringTable.Get(304764)))
                    SetStringAttribute(node, StringTable.Get(289962), "");
                SetStringAttribute(node, StringTable.Get(289988), (string)GetClCode(clHzItem));
            }
            catch (Exception ex)
            {
                throw new Exception(StringTable.Get(290006) + ex.Message);
            }
        }
    }
}
