/*
 * Builds the XML composition section of an export: each item in the list becomes a
 * unit-composition element holding its code, name, unit, amounts, calculation text, work-content
 * entries, optional work-hour rows and template hints. The per-item content, work-hour and
 * conversion-process writers are called from that loop, and each writes beneath the element it is
 * given. When the list produces nothing, a single placeholder element is written instead and the
 * shared serial counter is advanced.
 */
using RaldaZa.QD2013.Model;
using RaldaZa.QD2013.Model.项目;
using System;
using System.Xml.Linq;

namespace RaldaZa.QD2013.QDBusiness.exports
{
    public partial class 重庆导则导出_新点修改版
    {
        private void 生成构成表(XElement parent, XmList ss, GcCatalog gcTree)
        {
            foreach (var items in ss)
            {
                var charid = items.Code;
                // Each item in the list appends its own unit-composition element to the parent, so
                // the children appear in list order.
                var sheet = AddElement(parent, "单位构成");
                SetString(sheet, "定额编号", charid, 20);
                SetString(sheet, "定额名称", items.Name, 500);
                SetString(sheet, "单位", items.Unit, 20);
                SetNumber(sheet, "数量", items.Quantity);
                // This condition is true only when Kind is 市政 or 房建; those kinds get zero quantity
                // and zero unit price, and every other kind takes both from the item.
                if (Kind == "市政" && Kind != "园林" || Kind == "房建")
                {
                    SetNumber(sheet, "工程量", 0d);
                    SetRound(sheet, "综合单价", 0d, 2);
                    if (Kind == "市政")
                        SetRound(sheet, "户安全文明施工费", 0d, 2);
                    else
                        SetRound(sheet, "户安全文明施工费", ToDouble(items.GetFyValue("")), 2);
                }
                else
                {
                    SetNumber(sheet, "工程量", items.GCsl);
                    SetRound(sheet, "综合单价", ToDouble(items.GetZHDJStr()), 2);

                    if (Kind == "市政")
                        SetRound(sheet, "户安全文明施工费", 0d, 2);
                    else
                        SetRound(sheet, "户安全文明施工费", ToDouble(items.GetFyValue("")), 2);
                }
                SetBool(sheet, "调整人工费", items.IsAdjustRgf);
                SetBool(sheet, "调整材料费", false);
                // For 房建 the secondary-handling rate is fixed at zero; other kinds take it from
                // the item's 脚手架搭拆费 value.
                if (Kind == "房建")
                {
                    SetRound(sheet, "材料二次搬运调整率", 0d, 2);
                }
                else
                {
                    SetRound(sheet, "材料二次搬运调整率", ToDouble(items.脚手架搭拆费), 2);
                }

                var calcText = string.Format("", items.XmTz.UseText);
                // The item's fee type becomes a label; any other type gives an empty label.
                var jsfStr = items.FeeType switch
                {
                    XmZjfs.DjFs => "定额计费",
                    XmZjfs.HjFs => "合计计费",
                    XmZjfs.YjFs => "预计费",
                    _ => ""
                };
                calcText = string.Format("", calcText, jsfStr);
                SetText(sheet, "计算方式", calcText + items.JsfsDesc);
                var sheetXm = AddElement(sheet, "工程内容");
                EditXmnr(sheetXm, items.XmTz);
                var gcnrItems = items.GzNr.GzNrItems;
                if (gcnrItems.Count > 0)
                {
                    var sheetGcnr = AddElement(sheet, "工程内容表");
                    foreach (var gcnrItem in gcnrItems)
                    {
                        var sheetGcnrItem = AddElement(sheetGcnr, "工程内容项");
                        SetText(sheetGcnrItem, "工程内容项", gcnrItem.Name);
                    }
                }

                // Work-hour rows are exported only for the 公路 kind, and only when the item has
                // work-hour entries.
                if (Kind == "公路" && items.XMGs.Count > 0)
                {
                    var sheetGsGs = AddElement(sheet, "工时");
                    Edit_工时(sheetGsGs, items.XMGs, gcTree);
                }

                var sheetTs = AddElement(sheet, "提示信息");
                ExportXmTompalte(sheetTs, items);
            }

            // No unit-composition child exists at this point only if the list yielded no items, so
            // a zero-filled placeholder is written to keep the section from being empty.
            if (parent.Element("单位构成") == null)
            {
                var sheet = AddElement(parent, "单位构成");
                SetString(sheet, "定额编号", GetSerialNo().ToString(), 255);
                SetString(sheet, "定额名称", "", 255);
                SetString(sheet, "单位", "", 255);
                SetNumber(sheet, "数量", 0d);
                SetNumber(sheet, "工程量", 0d);
                SetNumber(sheet, "综合单价", 0d);
                SetNumber(sheet, "户安全文明施工费", 0d);
                SetBool(sheet, "调整人工费", false);
                SetBool(sheet, "调整材料费", false);
                SetNumber(sheet, "材料二次搬运调整率", 0d);
                SetText(sheet, "计算方式", "");
                // The placeholder takes the current serial number as its code, and the counter is
                // then advanced by one, so the next caller of GetSerialNo gets a fresh value.
                var serialNo = GetSerialNo();
                SetSerialNo(serialNo + 1);
            }
        }

        private void EditXmnr(XElement xm, XmTz tz)
        {
            Action<XElement, string, string> write = WriteTzItem;
            // Free-text features are written as one node and the method returns, so any structured
            // feature items are skipped.
            if (tz.UseText)
            {
                var textNode = AddElement(xm, "");
                write(textNode, "", tz.Text);
                return;
            }
            foreach (var tzItem in tz.XmTzItems)
            {
                var itemNode = AddElement(xm, "");
                write(itemNode, tzItem.Name, tzItem.Value);
            }
            // When there are no structured items, one node with empty name and value is added in
            // their place.
            if (!xm.HasElements)
            {
                var emptyNode = AddElement(xm, "");
                write(emptyNode, "", "");
            }
        }

        private void Edit_工时(XElement parent, XmList gsList, GcCatalog gcTree)
        {
            // A null list writes nothing under the parent.
            if (gsList == null)
                return;
            foreach (var item in gsList)
            {
                var node = AddElement(parent, "");
                SetString(node, "", item.Code, 80);
                SetString(node, "定额名称", item.Name, 255);
                SetString(node, "单位", item.Unit, 20);
                // The spec text is the template name of the nearest enclosing catalog; it stays
                // empty when no catalog or template is found.
                var catalog = item.ReversalParent<GcCatalog>(true);
                var spec = "";
                if (catalog != null)
                {
                    var templete = catalog.Templete;
                    if (templete != null)
                        spec = templete.Name;
                }
                SetString(node, "", FormatSpec(spec), 80);
                SetText(node, "", item.Content);
                SetNumber(node, "", GetGsQuantity(item));
                SetNumber(node, "数量", item.Quantity);
                SetText(node, "", item.Remark);
                SetNumber(node, "", item.GCsl);
                SetRound(node, "", ToDouble(item.GetZHDJStr()), 2);
                // Quantity and unit price are written a second time under the element names shared
                // with the unit-composition rows.
                SetNumber(node, "工程量", item.GCsl);
                SetRound(node, "综合单价", ToDouble(item.GetZHDJStr()), 2);
                SetNumber(node, "", CalcWorkHours(item, gcTree));
                SetBool(node, "", item.IsMain);
                var calcText = string.Format("", item.Formula);
                SetText(node, "计算方式", calcText + item.JsfsDesc);
                var hlNode = AddElement(node, "");
                Edit_换算过程(hlNode, item);
                var tipNode = AddElement(node, "提示信息");
                ExportXmTompalte(tipNode, item);
            }
        }

        /// <summary>
        /// 导出标准换算过程
        /// </summary>
        private void Edit_换算过程(XElement parent, XmItem item)
        {
            var k = 0d;
            foreach (var hl in item.GcHLProcess)
            {
                var node = AddElement(parent, "换算过程");
                SetString(node, "换算过程", hl.Name, 20);
                SetNumber(node, "标准换算值", hl.Value);
                // k is the quantity of the item that owns this conversion entry, and the written
                // conversion value is the standard value scaled by it, e.g. standard value 1.5
                // with owner quantity 4 gives 6.
                k = hl.ReversalParent<XmItem>(false).Quantity;
                SetNumber(node, "换算值", hl.Value * k);
                // The flag is 1 only when the entry has more than one sub-process; a null, empty
                // or single-entry list gives 2.
                SetNumber(node, "是否为标准换算过程", hl.HLProcess != null && hl.HLProcess.Count > 1 ? 1 : 2);
            }
        }
    }
}
