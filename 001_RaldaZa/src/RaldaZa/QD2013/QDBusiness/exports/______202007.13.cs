/*
 * Writes FyItem and ClHzItem data as attributes on LINQ to XML elements through the shared
 * SetStringAttribute, SetNumberAttribute, SetIntAttribute and SetFlagAttribute helpers.
 * AddFyItemProperty2020YNGGCounty221 fills one element per FyItem and, when dfs is set, adds one
 * child element per child item and recurses into it. AddHlItemProperty and AddQzItemProperty each
 * fill one element from a ClHzItem, and AddCsItemProperty writes a fixed set of values. The
 * writers catch any exception and throw a new Exception whose message is a fixed prefix plus the
 * caught message.
 */
using RaldaZa.QD2013.Model;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Xml.Linq;
using RaldaZa.QD2013.Model.工具类.ClHz;
using System.Runtime.CompilerServices;

namespace RaldaZa.QD2013.QDBusiness.exports
{
    public partial class 云南导则导出202007 
    {
        /// <summary>
        /// Maps the fee name to a small code by comparing it with three fixed strings, giving 1, 2
        /// or 3 for the first match and 0 otherwise. GetLbFlag compares against the same three
        /// strings, so both methods return the same code for the same text.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private int GetFyCb(FyItem m)
		{
            // A null or empty name returns 0 before any comparison is made.
            if (string.IsNullOrEmpty(GetFyName(m)))
            {
                return 0;
            }
            if (GetFyName(m) == StringDecoder.Decode(269410))
            {
                return 1;
            }
            if (GetFyName(m) == StringDecoder.Decode(269424))
            {
                return 2;
            }
            if (GetFyName(m) == StringDecoder.Decode(269440))
            {
                return 3;
            }
            return 0;
        }

        /// <summary>
        /// Same mapping as GetFyCb, but applied to GetFyLb(m) instead of the name. The text is read
        /// once into source, so the three comparisons see the same value.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private int GetLbFlag(FyItem m)
		{
            string source = null;
            int result;
            if (string.IsNullOrEmpty(GetFyLb(m)))
            {
                return 0;
            }
            source = GetFyLb(m);
            if (source == StringDecoder.Decode(269410))
            {
                result = 1;
            }
            else if (source == StringDecoder.Decode(269424))
            {
                result = 2;
            }
            else if (source == StringDecoder.Decode(269440))
            {
                result = 3;
            }
            else
            {
                result = 0;
            }
            return result;
        }

        /// <summary>
        /// Fills xe from fyItem; with a null fyItem it writes only the id, code, name and order
        /// number, as 0 or empty. When dfs is true the call is depth-first, and every child element
        /// carries the same id attribute key as its parent.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void AddFyItemProperty2020YNGGCounty221(XElement xe, bool dfs, FyItem fyItem = null)
        {
            XElement fyits = null;
            try
            {
                // dfs selects which attribute key holds the id; the value written is the same in
                // both cases.
                if (dfs)
                {
                    SetNumberAttribute(xe, StringDecoder.Decode(289674), (fyItem == null) ? 0L : GetFyId(fyItem));
                }
                else
                {
                    SetNumberAttribute(xe, StringDecoder.Decode(289706), (fyItem == null) ? 0L : GetFyId(fyItem));
                }
                SetStringAttribute(xe, StringDecoder.Decode(165450), (fyItem == null) ? "" : GetFyCode(fyItem));
                SetStringAttribute(xe, StringDecoder.Decode(4466), (fyItem == null) ? "" : GetFyName(fyItem));
                if (fyItem != null)
                {
                    SetStringAttribute(xe, StringDecoder.Decode(269172), GetFyExpression(fyItem));
                    // When the fee amount is zero, the formula value is written as 0 rather than
                    // as the computed formula result.
                    SetNumberAttribute(xe, StringDecoder.Decode(269132), IsZero(GetFyAmount(fyItem)) ? 0.0 : GetFyFormulaValue(fyItem));
                    double value = IsZero(GetFyRate(fyItem)) ? 0.0 : GetFyRate(fyItem);
                    // For the three names tested here, a zero rate is replaced by 100. For
                    // example, rate 0 gives 100, while rate 5 stays 5.
                    if (GetFyName(fyItem) == StringDecoder.Decode(232600) || GetFyName(fyItem) == StringDecoder.Decode(231948))
                    {
                        value = (IsZero(value) ? 100.0 : GetFyRate(fyItem));
                    }
                    if (GetFyName(fyItem) == StringDecoder.Decode(273528))
                    {
                        value = (IsZero(value) ? 100.0 : GetFyRate(fyItem));
                    }
                    SetNumberAttribute(xe, StringDecoder.Decode(269152), value);
                    // When IsZb is set, the value attribute is forced to 0 whatever the amount is.
                    SetNumberAttribute(xe, StringDecoder.Decode(25886), IsZb ? 0.0 : GetFeeValue(GetFyAmount(fyItem)));
                    SetStringAttribute(xe, StringDecoder.Decode(190268), GetFyFormula(fyItem));
                }
                SetIntAttribute(xe, StringDecoder.Decode(285462), (fyItem == null) ? 0 : GetOrderNo(fyItem));
                // Recursion runs only for a real item in dfs mode. Each child gets its own new
                // element under xe, so the element tree mirrors GetFyChildren.
                if (fyItem != null && dfs)
                {
                    IEnumerator<FyItem> enumerator = GetFyChildren(fyItem).GetEnumerator();
                    try
                    {
                        while (enumerator.MoveNext())
                        {
                            FyItem current = enumerator.Current;
                            fyits = AddChildElement(xe, StringDecoder.Decode(286138));
                            AddFyItemProperty2020YNGGCounty221(fyits, dfs, current);
                        }
                    }
                    finally
                    {
                        // The enumerator is disposed even when a child's recursive call throws.
                        if (enumerator != null)
                        {
                            enumerator.Dispose();
                        }
                    }
                }
            }
            catch (Exception e)
            {
                // A failure in a nested child is caught again at each level above it, so the
                // prefix is repeated once per level of depth.
                throw new Exception(StringDecoder.Decode(289728) + e.Message);
            }
        }

        /// <summary>
        /// 增加各种元素属性
        /// </summary>
        /// <param name="XElement"></param>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void AddCsItemProperty(XElement XElement)
        {
            // Writes constant values, with no item as input. It uses the code, name, value and
            // order keys of the fee writer, with id 1, an empty code, a fixed name, value 0 and
            // order 1.
            try
            {
                SetIntAttribute(XElement, StringDecoder.Decode(138742), 1);
                SetStringAttribute(XElement, StringDecoder.Decode(165450), "");
                SetStringAttribute(XElement, StringDecoder.Decode(4466), StringDecoder.Decode(289798));
                SetIntAttribute(XElement, StringDecoder.Decode(25886), 0);
                SetIntAttribute(XElement, StringDecoder.Decode(285462), 1);
                SetIntAttribute(XElement, StringDecoder.Decode(190268), 0);
            }
            catch(Exception e1)
            {
                throw new Exception(StringDecoder.Decode(289818) + e1.Message);
            }
        }

        /// <summary>
        /// Fills one element from a ClHzItem. The item id is written as text under several keys,
        /// and its GetHashCode is written as the integer id.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void AddHlItemProperty(XElement XElement, ClHzItem clhzItem)
        {
            string text = "";
            try
            {
                SetIntAttribute(XElement, StringDecoder.Decode(270830), GetItemId(clhzItem).GetHashCode());
                SetStringAttribute(XElement, StringDecoder.Decode(165450), GetItemId(clhzItem));
                SetStringAttribute(XElement, StringDecoder.Decode(4466), GetItemName(clhzItem));
                SetStringAttribute(XElement, StringDecoder.Decode(269508), GetItemUnit(clhzItem));
                SetStringAttribute(XElement, StringDecoder.Decode(268070), GetItemQuantityText(clhzItem));
                SetNumberAttribute(XElement, StringDecoder.Decode(25780), GetItemCoefficient(clhzItem));
                SetNumberAttribute(XElement, StringDecoder.Decode(268096), GetItemCount(clhzItem));
                SetNumberAttribute(XElement, StringDecoder.Decode(25886), GetItemQuantity(clhzItem));
                // The unit-price category is resolved with GetDjlb2013 when IsJjGf2013() is true,
                // and with GetDjlb otherwise.
                SetIntAttribute(XElement, StringDecoder.Decode(268796), IsJjGf2013() ? GetDjlb2013(GetDjlbName(clhzItem)) : GetDjlb(GetDjlbName(clhzItem)));
                SetStringAttribute(XElement, StringDecoder.Decode(289900), "");
                SetStringAttribute(XElement, StringDecoder.Decode(289930), "");
                text = "";
                // Only the two listed item types produce a type attribute. For any other type the
                // attribute is left out entirely rather than written empty.
                if (GetItemType(clhzItem) == StringDecoder.Decode(180640))
                {
                    text = StringDecoder.Decode(31918);
                }
                else if (GetItemType(clhzItem) == StringDecoder.Decode(238498))
                {
                    text = StringDecoder.Decode(31912);
                }
                if (!string.IsNullOrEmpty(text))
                {
                    SetStringAttribute(XElement, StringDecoder.Decode(268654), text);
                }
                SetStringAttribute(XElement, StringDecoder.Decode(190268), "");
                SetStringAttribute(XElement, StringDecoder.Decode(287642), GetItemId(clhzItem));
                // Only the first HLRec is examined. FirstOrDefault throws if HLRecList is null,
                // which surfaces through the catch below.
                HLRec hlRec = clhzItem.HLRecList.FirstOrDefault<HLRec>();
                string dwgcCode = null;
                if (hlRec != null && hlRec.HlItem != null)
                {
                    Dwgc dwgc = hlRec.HlItem.ReversalParent<Dwgc>(true);
                    if (dwgc != null)
                    {
                        dwgcCode = GetDwgcCode(dwgc);
                    }
                }
                // When no record, HlItem or Dwgc is found, dwgcCode stays null and is passed to
                // NormalizeCode as null.
                SetStringAttribute(XElement, StringDecoder.Decode(270268), NormalizeCode(dwgcCode));
            }
            catch (Exception e2)
            {
                throw new Exception(StringDecoder.Decode(289818) + e2.Message);
            }
        }

        /// <summary>
        /// Fills one element from a ClHzItem for this second kind of item. Several keys are shared
        /// with AddHlItemProperty, but here 25780 holds GetItemAmount instead of the coefficient.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void AddQzItemProperty(XElement xe, ClHzItem cLHzItem)
        {
            try
            {
                SetNumberAttribute(xe, StringDecoder.Decode(286372), GetItemPrice(cLHzItem));
                SetStringAttribute(xe, StringDecoder.Decode(165450), GetItemId(cLHzItem));
                SetStringAttribute(xe, StringDecoder.Decode(4466), GetItemName(cLHzItem));
                SetStringAttribute(xe, StringDecoder.Decode(269508), GetItemUnit(cLHzItem));
                SetStringAttribute(xe, StringDecoder.Decode(268070), GetItemQuantityText(cLHzItem));
                SetNumberAttribute(xe, StringDecoder.Decode(25780), GetItemAmount(cLHzItem));
                SetNumberAttribute(xe, StringDecoder.Decode(269520), GetItemCoefficient(cLHzItem));
                // The category name is mapped inline, giving 1, 2 or 3 for the three fixed names
                // and 0 for anything else, instead of going through GetDjlb.
                SetIntAttribute(xe, StringDecoder.Decode(268796),
                    (GetDjlbName(cLHzItem) == StringDecoder.Decode(180502)) ? 1
                    : (GetDjlbName(cLHzItem) == StringDecoder.Decode(180434)) ? 2
                    : (GetDjlbName(cLHzItem) == StringDecoder.Decode(180510)) ? 3 : 0);
                SetStringAttribute(xe, StringDecoder.Decode(190268), GetItemZgFlag(cLHzItem));
                SetStringAttribute(xe, StringDecoder.Decode(269480), GetItemRemark(cLHzItem));
                SetStringAttribute(xe, StringDecoder.Decode(269494), GetItemSpec(cLHzItem));
                SetNumberAttribute(xe, StringDecoder.Decode(268054), GetItemCount(cLHzItem));
                SetIntAttribute(xe, StringDecoder.Decode(285462), GetOrderNo(cLHzItem));
                SetFlagAttribute(xe, StringDecoder.Decode(270208), GetItemFlag(cLHzItem));
                // The two extra attributes are written only when JjGfDate is exactly 2013;
                // otherwise they are absent from the element.
                if (JjGfDate == 2013)
                {
                    SetNumberAttribute(xe, StringDecoder.Decode(269468), GetItemQzValue(cLHzItem));
                    SetIntAttribute(xe, StringDecoder.Decode(289950), 0);
                }
                SetStringAttribute(xe, StringDecoder.Decode(289962), "");
                SetStringAttribute(xe, StringDecoder.Decode(289988), GetItemId(cLHzItem));
            }
            catch (Exception e)
            {
                throw new Exception(StringDecoder.Decode(290006) + e.Message);
            }
        }

    }
}
