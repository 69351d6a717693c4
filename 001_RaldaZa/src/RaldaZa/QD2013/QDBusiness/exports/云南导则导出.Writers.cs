/*
 * Turns project items into XElement content for an export, with every element and field name read
 * from StringStore.Table. WriteXmItem scans the item's calculated info for six named values,
 * writes its own fields, and then adds one child element per HLItem, which WriteHlItem fills.
 * WriteFyList walks an FyList recursively. It adds a child per FyItem under the same parent and
 * then descends into that item's children, so nested fee items come out as siblings in depth-first
 * order. WriteFyItem's output depends on FjDzType, while WriteFyItemDetail and WriteClHzItem write
 * flat field sets.
 */
using System.Xml.Linq;
using RaldaZa.QD2013.Model;
using RaldaZa.Framework.Core;
using RaldaZa.QD2013.Model.工具类.ClHz;

namespace RaldaZa.QD2013.QDBusiness.exports
{
    public partial class 云南导则导出
    {
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private void WriteXmItem(XElement a, XmItem b)
        {
            // These six slots start at zero, so an item with no CalcedInfo, or with no info entry
            // matching a slot's name, exports 0 for that slot. If the same name appears twice, the
            // later entry overwrites the earlier one.
            double c = 0d;
            double d = 0d;
            double e = 0d;
            double f = 0d;
            double g = 0d;
            double h = 0d;
            ICalcedInfo calcedInfo = b.CalcedInfo;
            if (calcedInfo != null)
            {
                foreach (IInfoItem item in calcedInfo.GetInfoItems())
                {
                    // Entries with blank names are skipped before normalization, so they can never
                    // match a slot.
                    if (IsBlank(GetInfoName(item)))
                    {
                        continue;
                    }
                    // The normalized name is compared with string ==, which is ordinal and
                    // case-sensitive. The else-if chain lets each entry fill at most one slot.
                    string name = (string)NormalizeText(GetInfoName(item));
                    if (name == StringStore.Table.Get(254242))
                    {
                        c = GetInfoValue(item);
                    }
                    else if (name == StringStore.Table.Get(195548))
                    {
                        d = GetInfoValue(item);
                    }
                    else if (name == StringStore.Table.Get(192982))
                    {
                        e = GetInfoValue(item);
                    }
                    else if (name == StringStore.Table.Get(231688))
                    {
                        f = GetInfoValue(item);
                    }
                    else if (name == StringStore.Table.Get(231702))
                    {
                        g = GetInfoValue(item);
                    }
                    else if (name == StringStore.Table.Get(232018))
                    {
                        h = GetInfoValue(item);
                    }
                }
            }

            WriteInt(a, StringStore.Table.Get(287618), 0);
            WriteString(a, StringStore.Table.Get(165450), (string)GetXmName(b));
            WriteString(a, StringStore.Table.Get(4466), (string)GetXmCode(b));
            WriteString(a, StringStore.Table.Get(268070), (string)GetXmUnit(b));
            WriteDouble(a, StringStore.Table.Get(268096), GetXmQuantity(b));
            // The six collected values are written in a fixed order of keys, which is not the
            // order in which they were matched above.
            WriteDouble(a, StringStore.Table.Get(270506), c);
            WriteDouble(a, StringStore.Table.Get(270542), d);
            WriteDouble(a, StringStore.Table.Get(270570), e);
            WriteDouble(a, StringStore.Table.Get(270596), f);
            WriteDouble(a, StringStore.Table.Get(270644), g);
            WriteDouble(a, StringStore.Table.Get(270624), h);
            WriteDouble(a, StringStore.Table.Get(25780), GetXmRate(b));

            // The remark is built in two steps: the remark value is formatted first, and then a
            // formatted extra part is appended to it.
            string remark = (string)FormatText(StringStore.Table.Get(172876), StringStore.Table.Get(268156), GetXmRemarkValue(b));
            remark = (string)ConcatText(remark, FormatPart(StringStore.Table.Get(287502), GetXmRemarkExtra(b)));
            WriteString(a, StringStore.Table.Get(190268), remark);

            WriteInt(a, StringStore.Table.Get(287642), 0);
            WriteInt(a, StringStore.Table.Get(270268), 0);
            WriteInt(a, StringStore.Table.Get(286484), 0);
            WriteInt(a, StringStore.Table.Get(285462), GetId(b));

            // Each HLItem gets its own new child element under a, so an empty list adds no
            // children.
            foreach (HLItem hlItem in (GList<HLItem>)GetXmHlItems(b))
            {
                XElement child = AddChild(a, StringStore.Table.Get(270358));
                WriteHlItem(child, hlItem);
            }
        }

        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private void WriteClHzItem(XElement a, ClHzItem b)
        {
            // The kind is written through GetHashCode. For an enum kind this is its underlying
            // integer value.
            WriteInt(a, StringStore.Table.Get(270830), GetMaterialKind(b).GetHashCode());
            WriteInt(a, StringStore.Table.Get(270854), GetClHzQuantity(b));
            // Both flags are written negated, so a true flag in the model becomes false in the
            // output.
            WriteBool(a, StringStore.Table.Get(268694), !ClHzFirstFlag(b));
            WriteBool(a, StringStore.Table.Get(268716), !ClHzSecondFlag(b));
        }

        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private void WriteHlItem(XElement a, HLItem b)
        {
            // This uses the same keys as WriteClHzItem, but the quantity is written as a double
            // here and as an int there.
            WriteInt(a, StringStore.Table.Get(270830), GetMaterialKind(b).GetHashCode());
            WriteDouble(a, StringStore.Table.Get(270854), GetHlQuantity(b));
            WriteBool(a, StringStore.Table.Get(268694), !HlFirstFlag(b));
            WriteBool(a, StringStore.Table.Get(268716), !HlSecondFlag(b));
        }

        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private void WriteFyList(XElement a, FyList b)
        {
            // A null list writes nothing, and this check is also what stops the recursion at items
            // that have no children.
            if (b == null)
            {
                return;
            }
            foreach (FyItem item in b)
            {
                XElement child = AddChild(a, StringStore.Table.Get(270394));
                WriteFyItem(child, item);
                // The recursion passes a, not child, so children are added next to their parent
                // instead of inside its element.
                WriteFyList(a, (FyList)GetFyChildren(item));
            }
        }

        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private void WriteFyItem(XElement a, FyItem b)
        {
            WriteString(a, StringStore.Table.Get(4466), (string)GetFyCode(b));
            WriteString(a, StringStore.Table.Get(288064), "");
            WriteString(a, StringStore.Table.Get(165450), (string)GetFyName(b));
            WriteString(a, StringStore.Table.Get(268070), (string)GetFyUnit(b));
            WriteDouble(a, StringStore.Table.Get(268096), GetFyQuantity(b));
            // Under 招标清单 the rate and amount are written as 0 and the flag as false, so priced
            // values are left out. Every other type writes the real values.
            if (GetFjDzType() == FjDzType.招标清单)
            {
                WriteInt(a, StringStore.Table.Get(25780), 0);
                WriteInt(a, StringStore.Table.Get(25886), 0);
                WriteBool(a, StringStore.Table.Get(288076), false);
            }
            else
            {
                WriteDouble(a, StringStore.Table.Get(25780), GetFyRate(b));
                WriteDouble(a, StringStore.Table.Get(25886), GetFyAmount(b));
                // The flag comes from TextCheck on the fee code. The extra name field below is
                // written only when that flag is true.
                bool c = TextCheck(GetFyCode(b), StringStore.Table.Get(276798));
                WriteBool(a, StringStore.Table.Get(288076), c);
                if (c)
                {
                    WriteString(a, StringStore.Table.Get(288106), (string)GetFyName(b));
                }
            }
            WriteInt(a, StringStore.Table.Get(285462), GetId(b));
        }

        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private void WriteFyItemDetail(XElement a, FyItem b)
        {
            WriteInt(a, StringStore.Table.Get(288236), 0);
            // The display name is used when it is not blank; otherwise the plain name is written
            // in its place.
            WriteString(a, StringStore.Table.Get(165450), (string)(IsBlank(GetFyDisplayName(b)) ? GetFyName(b) : GetFyDisplayName(b)));
            WriteString(a, StringStore.Table.Get(4466), (string)GetFyCode(b));
            WriteString(a, StringStore.Table.Get(268070), (string)GetFyUnit(b));
            WriteString(a, StringStore.Table.Get(269112), "");
            // The base value is converted to text before writing, while the ratio and amount that
            // follow stay numeric.
            WriteString(a, StringStore.Table.Get(269132), (string)ToText(GetFyBase(b)));
            WriteDouble(a, StringStore.Table.Get(269152), GetFyRatio(b));
            WriteDouble(a, StringStore.Table.Get(25886), GetFyAmount(b));
            WriteBool(a, StringStore.Table.Get(288266), false);
            WriteString(a, StringStore.Table.Get(190268), (string)GetFyRemark(b));
            // The item's id is written last, the same way WriteXmItem and WriteFyItem end.
            WriteInt(a, StringStore.Table.Get(285462), GetId(b));
        }
    }
}
