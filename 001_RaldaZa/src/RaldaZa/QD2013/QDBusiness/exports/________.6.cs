/*
 * Writes calculated figures and unit cost summaries into XML elements. Every field name and every
 * source key is looked up by number from StringTable.Default. WriteCalcedInfo fills an item's
 * element from its ICalcedInfo. WriteUnitSummary writes a unit's totals, then adds two child
 * elements and passes them to WriteFeeCatalogs and WriteItemCatalogs. Those two methods each walk
 * the same unit.Catalogs in order. The summary total is the sum of the totals the two children
 * receive.
 */
using System.Runtime.CompilerServices;
using System.Xml.Linq;
using RaldaZa.Framework.Core;
using RaldaZa.QD2013.Model;

namespace RaldaZa.QD2013.QDBusiness.exports
{
    public partial class 重庆指标导则导出
    {
        /// <summary>
        /// Fills element with numeric fields from item.CalcedInfo. Target fields come in adjacent
        /// pairs, and both fields of a pair are read with the same source key; for example, 294200
        /// and 294218 both receive the value read under 235956.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void WriteCalcedInfo(XElement element, XmItem item)
        {
            ICalcedInfo info = item.CalcedInfo;
            // Without calculated info, the listed fields are still written as explicit zeros
            // rather than left out, and the method returns before any GetCalcedValue call.
            if (info == null)
            {
                SetNumber(element, StringTable.Default.Get(294200), 0d);
                SetNumber(element, StringTable.Default.Get(294218), 0d);
                SetNumber(element, StringTable.Default.Get(294236), 0d);
                SetNumber(element, StringTable.Default.Get(294276), 0d);
                SetNumber(element, StringTable.Default.Get(294300), 0d);
                SetNumber(element, StringTable.Default.Get(294318), 0d);
                SetNumber(element, StringTable.Default.Get(294336), 0d);
                SetNumber(element, StringTable.Default.Get(294354), 0d);
                SetNumber(element, StringTable.Default.Get(294372), 0d);
                SetNumber(element, StringTable.Default.Get(294420), 0d);
                SetNumber(element, StringTable.Default.Get(294484), 0d);
                SetNumber(element, StringTable.Default.Get(294502), 0d);
                SetNumber(element, StringTable.Default.Get(294520), 0d);
                SetNumber(element, StringTable.Default.Get(294536), 0d);
                SetNumber(element, StringTable.Default.Get(294552), 0d);
                SetNumber(element, StringTable.Default.Get(294566), 0d);
                SetNumber(element, StringTable.Default.Get(294580), 0d);
                SetNumber(element, StringTable.Default.Get(294592), 0d);
                SetNumber(element, StringTable.Default.Get(294604), 0d);
                SetNumber(element, StringTable.Default.Get(294616), 0d);
                return;
            }
            SetNumber(element, StringTable.Default.Get(294200), GetCalcedValue(info, StringTable.Default.Get(235956)));
            SetNumber(element, StringTable.Default.Get(294218), GetCalcedValue(info, StringTable.Default.Get(235956)));
            SetNumber(element, StringTable.Default.Get(294236), GetCalcedValue(info, StringTable.Default.Get(294260)));
            SetNumber(element, StringTable.Default.Get(294276), GetCalcedValue(info, StringTable.Default.Get(294260)));
            // Key 270528 feeds four target fields: this pair and the pair written under 294448 and
            // 294466 below.
            SetNumber(element, StringTable.Default.Get(294300), GetCalcedValue(info, StringTable.Default.Get(270528)));
            SetNumber(element, StringTable.Default.Get(294318), GetCalcedValue(info, StringTable.Default.Get(270528)));
            SetNumber(element, StringTable.Default.Get(294336), GetCalcedValue(info, StringTable.Default.Get(235968)));
            SetNumber(element, StringTable.Default.Get(294354), GetCalcedValue(info, StringTable.Default.Get(235968)));
            SetNumber(element, StringTable.Default.Get(294372), GetCalcedValue(info, StringTable.Default.Get(294400)));
            SetNumber(element, StringTable.Default.Get(294420), GetCalcedValue(info, StringTable.Default.Get(294400)));
            SetNumber(element, StringTable.Default.Get(294448), GetCalcedValue(info, StringTable.Default.Get(270528)));
            SetNumber(element, StringTable.Default.Get(294466), GetCalcedValue(info, StringTable.Default.Get(270528)));
            SetNumber(element, StringTable.Default.Get(294484), GetCalcedValue(info, StringTable.Default.Get(278506)));
            SetNumber(element, StringTable.Default.Get(294502), GetCalcedValue(info, StringTable.Default.Get(278506)));
            SetNumber(element, StringTable.Default.Get(294520), GetCalcedValue(info, StringTable.Default.Get(238610)));
            SetNumber(element, StringTable.Default.Get(294536), GetCalcedValue(info, StringTable.Default.Get(238610)));
            SetNumber(element, StringTable.Default.Get(294552), GetCalcedValue(info, StringTable.Default.Get(231688)));
            SetNumber(element, StringTable.Default.Get(294566), GetCalcedValue(info, StringTable.Default.Get(231688)));
            SetNumber(element, StringTable.Default.Get(294580), GetCalcedValue(info, StringTable.Default.Get(231702)));
            SetNumber(element, StringTable.Default.Get(294592), GetCalcedValue(info, StringTable.Default.Get(231702)));
            SetNumber(element, StringTable.Default.Get(294604), GetCalcedValue(info, StringTable.Default.Get(231962)));
            SetNumber(element, StringTable.Default.Get(294616), GetCalcedValue(info, StringTable.Default.Get(231962)));
        }

        /// <summary>
        /// Without a unit, only the two totals are written, both as zero, and no fee or item child
        /// elements are added.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void WriteUnitSummary(XElement element, Dwgc unit = null)
        {
            if (unit == null)
            {
                SetNumber(element, StringTable.Default.Get(245986), 0d);
                SetNumber(element, StringTable.Default.Get(293886), 0d);
                return;
            }
            // The total adds the value under 251934 to the value under 251898. The children then
            // receive these two parts separately: with 100 and 20, this total is 120, the fee
            // child gets 20 and the item child gets 100.
            SetNumber(element, StringTable.Default.Get(245986), GetUnitValue(unit, StringTable.Default.Get(251934)) + GetUnitValue(unit, StringTable.Default.Get(251898)));
            SetNumber(element, StringTable.Default.Get(293886), GetUnitValue(unit, StringTable.Default.Get(238610)));
            // Fees are added before items, so in element the fee breakdown precedes the item
            // breakdown.
            XElement feeElement = AddElement(element, StringTable.Default.Get(294692));
            WriteFeeCatalogs(feeElement, unit);
            XElement itemElement = AddElement(element, StringTable.Default.Get(294708));
            WriteItemCatalogs(itemElement, unit);
        }

        /// <summary>
        /// Needs a non-null unit, because it reads unit.Catalogs directly; WriteUnitSummary returns
        /// before calling it when unit is null. It adds one child per catalog, and each catalog
        /// child holds one child per fee item.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void WriteFeeCatalogs(XElement element, Dwgc unit)
        {
            SetNumber(element, StringTable.Default.Get(245986), GetUnitValue(unit, StringTable.Default.Get(251898)));
            foreach (Fxgc catalog in unit.Catalogs)
            {
                XElement catalogElement = AddElement(element, StringTable.Default.Get(295796));
                // This text field is written as an empty string for every catalog rather than
                // omitted.
                SetText(catalogElement, StringTable.Default.Get(237572), "");
                SetText(catalogElement, StringTable.Default.Get(148164), (string)GetCatalogName(catalog));
                SetNumber(catalogElement, StringTable.Default.Get(245986), GetAmount(catalog));
                SetText(catalogElement, StringTable.Default.Get(256082), (string)GetCatalogCode(catalog));
                // Fee items are not taken from the catalog itself. They are reached through its
                // owner's data: catalog to owner, owner to data, data to fee list. The explicit
                // cast throws InvalidCastException if the returned object is of another type.
                GList<FyItem> feeItems = (GList<FyItem>)GetFeeItems(GetCatalogData(GetCatalogOwner(catalog)));
                foreach (FyItem feeItem in feeItems)
                {
                    XElement feeElement = AddElement(catalogElement, StringTable.Default.Get(275986));
                    SetText(feeElement, StringTable.Default.Get(139026), (string)GetFeeCode(feeItem));
                    SetText(feeElement, StringTable.Default.Get(148164), (string)GetFeeName(feeItem));
                    SetText(feeElement, StringTable.Default.Get(276628), (string)GetFeeUnit(feeItem));
                    SetText(feeElement, StringTable.Default.Get(278268), (string)GetFeeBasis(feeItem));
                    SetNumber(feeElement, StringTable.Default.Get(239408), GetFeeRate(feeItem));
                    SetNumber(feeElement, StringTable.Default.Get(245986), GetAmount(feeItem));
                    // This flag is written as false for every fee item, whatever the item holds.
                    SetBool(feeElement, StringTable.Default.Get(294742), false);
                    SetText(feeElement, StringTable.Default.Get(256082), (string)GetFeeRemark(feeItem));
                }
            }
        }

        /// <summary>
        /// Walks the same catalogs as WriteFeeCatalogs, in the same order. Each child carries the
        /// catalog's own value under 238610 and its item list instead of fee items.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void WriteItemCatalogs(XElement element, Dwgc unit)
        {
            // Only the 251934 part of the summary total goes here. The 238610 figure repeats the
            // one WriteUnitSummary wrote for the whole unit.
            SetNumber(element, StringTable.Default.Get(245986), GetUnitValue(unit, StringTable.Default.Get(251934)));
            SetNumber(element, StringTable.Default.Get(293886), GetUnitValue(unit, StringTable.Default.Get(238610)));
            foreach (Fxgc catalog in unit.Catalogs)
            {
                XElement catalogElement = AddElement(element, StringTable.Default.Get(295812));
                SetText(catalogElement, StringTable.Default.Get(248106), "");
                SetText(catalogElement, StringTable.Default.Get(148164), (string)GetCatalogName(catalog));
                SetNumber(catalogElement, StringTable.Default.Get(245986), GetAmount(catalog));
                SetNumber(catalogElement, StringTable.Default.Get(293886), GetUnitValue(catalog, StringTable.Default.Get(238610)));
                // The catalog's item list is cast to XmList and handed to WriteItemList, which
                // writes it inside catalogElement. An object of another type throws
                // InvalidCastException at the cast.
                WriteItemList(catalogElement, (XmList)GetItemList(catalog));
            }
        }
    }
}
