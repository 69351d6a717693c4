/*
 * Writes one unit project (Dwgc) into an XML element for the 云南_电子标_2021 export. It sets header
 * attributes first, then appends a fixed sequence of child sections. Most section content comes
 * from the project's fee tables, its list items and a material summary built by ClHzHelper. Each
 * section is passed to a writer method on the same partial class. Child elements appear in the
 * order AddXElementNode is called, so moving a call reorders the output. Instance flags (IsZb,
 * IsWX, IsShangShou, Format and the export setting 展开子目) decide which optional rows are written.
 */
using RaldaZa.QD2013.Model;
using RaldaZa.Framework.Core;
using System.Collections.Generic;
using System.Linq;
using System.Xml.Linq;
using System;
using BLL = RaldaZa.QD2013.BLL;

namespace RaldaZa.QD2013.QDBusiness.exports.云南省
{
    public partial class 云南_电子标_2021
     { 
        /// <summary>
        /// Fills target with the attributes and child sections of the unit project source;
        /// father_index is written as-is into the 编码索引 attribute and defaults to 0.
        /// </summary>
        private void 项目ItemChildrenTo2021(XElement target, Dwgc source = null, int father_index = 0)
        {
            // When either argument is null the method returns without touching target, so the
            // caller gets no attributes and no sections.
            if (target == null) return;
            if (source == null) return;

            // Any exception inside is rethrown as a new Exception whose message is a fixed prefix
            // followed by the inner stack trace.
            try
            {
                this.SetXElementNodeAttrValue(target, 云南_电子标_2021Constant.序号, source != null ? source.Id : 0);
                this.SetXElementNodeAttrValue(target, 云南_电子标_2021Constant.单位工程编码, (source == null ? "" : source.DwgcIndex).ToString());

                // An empty 定值总额 string writes 0. Otherwise the string is parsed, and an unparsable
                // value leaves dz_d at 0 because double.TryParse sets its out value to 0 on
                // failure.
                string dz = this.CalcDwgcCalcedValueString(云南_电子标_2021Constant.定值总额, source);
                if (string.IsNullOrEmpty(dz))
                    this.SetXElementNodeAttrValue(target, 云南_电子标_2021Constant.总金额, 0);
                else
                {
                    double dz_d;
                    double.TryParse(dz, out dz_d);
                    this.SetXElementNodeAttrValue(target, 云南_电子标_2021Constant.总金额, dz_d);
                }

                double fbfxValue = source == null ? 0 : source.CalcedInfo.GetDoubleValue("分包分项费");
                double zdjfValue = source == null ? 0 : source.CalcedInfo.GetDoubleValue("暂定计费");
                // 其中暂估价 is the sum of two calculated values; for example, 分包分项费 1200 plus 暂定计费 300
                // writes 1500.
                this.SetXElementNodeAttrValue(target, 云南_电子标_2021Constant.其中暂估价, fbfxValue + zdjfValue);
                // 税金 is forced to 0 when IsZb is set; otherwise it is the CSRatio result passed
                // through 圆转整.
                this.SetXElementNodeAttrValue(target, 云南_电子标_2021Constant.税金, source == null ? 0 : this.IsZb ? 0 : this.圆转整(BLL.工具类.工具类.CSRatio(source)));

                string wg_1 = source == null ? "" : this.圆转整str(source.Remark);
                this.SetXElementNodeAttrValue(target, 云南_电子标_2021Constant.文稿,wg_1);

                
                this.SetXElementNodeAttrValue(target, 云南_电子标_2021Constant.编码索引, father_index);

                int zylb;
                if (source != null)
                {
                    var zylbName = source.GcInfo.Zylb;
                    var zylbProp = source.GcProps.FirstOrDefault(p => p.Name == "专业");
                    // The 专业 property is optional. When no GcProps entry has that name, null is
                    // passed alongside GcInfo.Zylb to DetZylbForDwgc.
                    zylb = this.DetZylbForDwgc((string)zylbName, zylbProp == null ? null : (string)zylbProp.Value);
                }
                else
                    zylb = 0;
                this.SetXElementNodeAttrValue(target, 云南_电子标_2021Constant.专业类别, zylb);

                #region 基础数据
                var tmp = this.AddXElementNode(target, "基础数据");

                // The 基础数据 section is written without source, so its content does not depend on
                // this unit project.
                this.写入项目基础数据(tmp);
                #endregion

                #region 取费表
                var qfTable = source == null ? null : (FyTable)source.FyTables.QfTable;
                var tmp_qfb = this.AddXElementNode(target, "取费表");

                this.写入取费表(tmp_qfb, qfTable);

                #endregion

                #region 调价系数
                // Adjustment rows are written only when Format contains this text. index numbers
                // the rows in output order. With IsShangShou and eight fee items, the numbering
                // is: fee items 1–2 get 1–2, the three coefficients get 3–5, fee items 3–5 get
                // 6–8, 风险金 gets 9 and the last fee item gets 10.
                if(source != null && this.Format.Contains("气冠以下县城"))
                {
                    var tmp_klys = this.AddXElementNode(target, "调价系数1");

                    int kljs_index = 0; int qt_index = 0; int index = 0;

                    double dj_tr = 0d;
                    // This loop writes only the first two fee items. It breaks once kljs_index
                    // reaches 2, or ends sooner if the table is shorter.
                    foreach (FyItem fyi in qfTable.List())
                    {
                        index++;
                        kljs_index++;
                        var tmp_kljs = this.AddXElementNode(tmp_klys, "Column1");
                        // dj_tr accumulates the values returned by 写入调价系数项 for the fee items
                        // written here and in the later loop, and is later passed to 写入风险金.
                        dj_tr += this.写入调价系数项(tmp_kljs, fyi, index);

                        if (kljs_index > 1)
                            break;
                    }

                    index++;
                    var tmp_kljs_1 = this.AddXElementNode(tmp_klys, "Column1");
                    this.写入工程调价系数1(tmp_kljs_1, source, index);

                    index++;
                    var tmp_kljs_2 = this.AddXElementNode(tmp_klys, "Column1");
                    this.写入工程调价系数2(tmp_kljs_2, source, index);

                    index++;
                    var tmp_kljs_3 = this.AddXElementNode(tmp_klys, "Column1");
                    this.写入工程调价系数3(tmp_kljs_3, source, index);

                    // Items from the third onward are written here. With IsShangShou the loop
                    // stops after the fifth item. With IsWX alone it stops after the sixth. With
                    // neither flag it runs to the end of the table.
                    foreach (FyItem fyi in qfTable.List())
                    {
                        qt_index++;
                        if (qt_index > 2)
                        {
                            index++;
                            var tmp_kljs = this.AddXElementNode(tmp_klys, "Column1");
                            dj_tr += this.写入调价系数项(tmp_kljs, fyi, index);

                            if (IsShangShou && qt_index > 4)
                                break;
                            if (IsWX && qt_index > 5)
                                break;
                        }
                    }

                    if (IsShangShou)
                    {
                        index++;
                        var tmp_kljs_fxj = this.AddXElementNode(tmp_klys, "Column1");
                        this.写入风险金(tmp_kljs_fxj, source, index, dj_tr);
                    }

                    index++;
                    var tmp_kljs_last = this.AddXElementNode(tmp_klys, "Column1");
                    // The table's last fee item is always written again as the closing row, even
                    // if one of the loops above already wrote it.
                    this.写入调价系数项(tmp_kljs_last, qfTable.List().LastOrDefault(), index);
                }
                #endregion

                #region 项目子项费用
                XElement tmp1 = this.AddXElementNode(target, "项目子项费用");
                this.CreateFxgcEntries(tmp1, source.Catalogs);
                #endregion

                #region 工程量清单及计价
                // These section elements are created up front so that they keep this order in the
                // output, even when nothing is written into them later.
                XElement tmp2 = this.AddXElementNode(target, "单价措施");
                XElement tmp3 = this.AddXElementNode(target, "综合单价清单与计价表表");
                XElement tmp4 = this.AddXElementNode(target, "总价措施");
                XElement tmp5 = this.AddXElementNode(target, "其他项目");

                this.写入工程量清单及计价_其他项目(tmp5, (FyTable)source.FyTables.QtxmTable);

                XElement tmp6 = this.AddXElementNode(target, "暂估价材料表");
                this.CreateZgClEntries(tmp6, (ZGClTable)source.ZGClTable);

                XElement tmp7 = this.AddXElementNode(target, "措施费项目明细表");
                this.写入措施费项目明细表(tmp7, (FyTable)source.FyTables.CsfTable);

                XElement tmp8 = this.AddXElementNode(target, "机上人工材料");
                XElement tmp9 = this.AddXElementNode(target, "明细库");
                XElement tmp10 = this.AddXElementNode(target, "工料机");
                XElement tmp11 = this.AddXElementNode(target, "标后造价汇总表");
                XElement tmp12 = this.AddXElementNode(target, "单位工程需人工材料设备调整");
                XElement tmp13 = this.AddXElementNode(target, "调整系数");
                XElement tmp14 = this.AddXElementNode(target, "主要材料价差表");
                XElement tmp15 = this.AddXElementNode(target, "主要材料表");


                if (source != null)
                {
                    // Every list item whose Xh is "2" becomes one Row under 综合单价清单与计价表表. Each one
                    // receives the same full list of items whose Xh is "3".
                    List<XmItem> deList = source.XmList.Where(p => p.Xh == "3").ToList();

                    foreach (var wwg in source.XmList.Where(p => p.Xh == "2").ToList())
                    {
                        var t_qd = this.AddXElementNode(tmp3, "Row");
                        this.CreateXmItemElement(t_qd, wwg, deList);
                    }

                    // In 单价措施, an item with null SubItems becomes a Column2 row. An item with
                    // non-empty SubItems becomes a Column3 group holding its sub items. An item
                    // with an empty SubItems list is written as Column2 unless its trimmed name is
                    // "小计".
                    foreach (FyItem fyi_s in source.FyTables.DjcsTable.List())
                    {
                        if (fyi_s.SubItems == null)
                        {
                            var t_fyi = this.AddXElementNode(tmp2, "Column2");
                            this.写入工程量清单及计价_单价措施(t_fyi, fyi_s);
                            continue;
                        }

                        if (fyi_s.SubItems.Count > 0)
                        {
                            var t_group = this.AddXElementNode(tmp2, "Column3");
                            this.写入单价措施分组(t_group, fyi_s);
                            this.写费用项((FyList)fyi_s.SubItems, t_group);
                        }
                        else
                        {
                            if (fyi_s.Name.Trim() == "小计")
                                continue;

                            var t_fyi = this.AddXElementNode(tmp2, "Column2");
                            this.写入工程量清单及计价_单价措施(t_fyi, fyi_s);
                        }
                    }

                    // The 合计 row is skipped. Each other item becomes a Column4 element, with any
                    // sub items nested inside it as further Column4 elements.
                    foreach (FyItem fyi_z in source.FyTables.ZjcsTable.List())
                    {
                        if (fyi_z.Name.Trim() == "合计")
                            continue;

                        var t_fyi = this.AddXElementNode(tmp4, "Column4");
                        this.写入工程量清单及计价_总价措施(t_fyi, fyi_z);

                        if (fyi_z.SubItems != null)
                        {
                            foreach (FyItem sub in fyi_z.SubItems)
                            {
                                var t_sub = this.AddXElementNode(t_fyi, "Column4");
                                this.写入工程量清单及计价_总价措施(t_sub, sub);
                            }
                        }
                    }

                    // mx_index starts at 1 and rises once per written row. When 展开子目 is on, an
                    // item with non-null Children is replaced by its children. A parent with three
                    // children yields rows 1–3 and no row for itself, and a parent with an empty
                    // Children list yields no row at all.
                    int mx_index = 1;
                    foreach (XmItem xm in source.MxXmList)
                    {
                        if (this.获取导出配置().Setting.展开子目 && xm.Children != null)
                        {
                            foreach (XmItem child in xm.Children)
                            {
                                var t_child = this.AddXElementNode(tmp9, "Column5");
                                this.raIrzApffdo(t_child, child, mx_index);
                                mx_index++;
                            }
                            continue;
                        }

                        var t_mx = this.AddXElementNode(tmp9, "Column5");
                        this.raIrzApffdo(t_mx, xm, mx_index);
                        mx_index++;
                    }

                    foreach (FyItem glj in source.FyTables.GljTable.List())
                    {
                        var t_glj = this.AddXElementNode(tmp10, "Column6");
                        this.写入工料机(t_glj, glj);

                        // A null SubItems means the 工料机 item has no sub items to write.
                        if (glj.SubItems != null)
                        {
                            foreach (FyItem sub in glj.SubItems)
                            {
                                var t_sub = this.AddXElementNode(t_glj, "Column6");
                                this.写入工料机(t_sub, sub);
                            }
                        }
                    }

                    foreach (FyItem jsrg in source.FyTables.JsrgTable.List())
                    {
                        var t_jsrg = this.AddXElementNode(tmp8, "Column7");
                        this.写入机上人工材料(t_jsrg, jsrg);
                    }

                    // Only three fee items feed 标后造价汇总表. 暂列金额 and 暂定计费 go to Column8 with the flag
                    // true, 总承包服务费 goes to Column9 with the flag false, and all others are
                    // ignored.
                    foreach (FyItem hz in qfTable.List())
                    {
                        if (hz.Name == "暂列金额" || hz.Name == "暂定计费")
                        {
                            var t_hz = this.AddXElementNode(tmp11, "Column8");
                            this.WriteFyItem(t_hz, true, hz);
                        }
                        else if (hz.Name == "总承包服务费")
                        {
                            var t_hz = this.AddXElementNode(tmp11, "Column9");
                            this.WriteFyItem(t_hz, false, hz);
                        }
                    }

                    // Exactly one Column10 row is written whenever source is non-null.
                    var t_tz = this.AddXElementNode(tmp12, "Column10");
                    this.写入单位工程需人工材料设备调整(t_tz);

                    // 调整系数 rows are produced only for IsWX projects with a non-empty ZYCL list,
                    // one Column11 per entry.
                    if (source.ZYCL != null && source.ZYCL.Count > 0 && IsWX)
                    {
                        foreach (var zj in source.ZYCL)
                        {
                            var t_s = this.AddXElementNode(tmp13, "Column11");

                            this.zj安装调整系数(t_s, zj, source);
                        }
                    }
                }
                #endregion

                #region 材料汇总
                int clhz_index = 0;
                // The helper is disposed by the using block. It summarises materials from the
                // three sources combined with bitwise OR.
                using (var hzdj = new RaldaZa.QD2013.Model.工具类.ClHz.ClHzHelper())
                {
                    hzdj.DwGcRange(
                        source,
                        RaldaZa.QD2013.Model.工具类.ClHz.ClHzXmLy.Fbfx
                        | RaldaZa.QD2013.Model.工具类.ClHz.ClHzXmLy.Csxm
                        | RaldaZa.QD2013.Model.工具类.ClHz.ClHzXmLy.Lxxm,
                        true,
                        true
                        );

                    // When the summary is empty, a single placeholder Column12 row is written with
                    // index 0 and a null item, so 主要材料价差表 is never empty.
                    if (hzdj.HzItems == null || hzdj.HzItems.Count == 0)
                    {
                        var t_0 = this.AddXElementNode(tmp14, "Column12");

                        this.CreateClHzItemElement(t_0, 0, null);
                    }
                    else
                    {
                        foreach (RaldaZa.QD2013.Model.工具类.ClHz.ClHzItem itemx in hzdj.HzItems)
                        {
                            // Items whose XmId equals "-1" go to 主要材料价差表, numbered from 1. This
                            // check runs before the Hidden and IsZb checks, so hidden items can
                            // still appear here.
                            if (itemx.XmId != null && Equals(itemx.XmId, "-1"))
                            {
                                var t_1 = this.AddXElementNode(tmp14, "Column12");
                                clhz_index++;
                                this.CreateClHzItemElement(t_1, clhz_index, itemx);
                            }

                            // Hidden items, and every item when IsZb is set, are left out of
                            // 主要材料表.
                            if (itemx.Hidden)
                                continue;
                            if (this.IsZb)
                                continue;

                            var t_2 = this.AddXElementNode(tmp15, "Column13");
                            this.写入主要材料表(t_2, itemx);
                        }
                    }
                }

                // This guarantees 标后造价汇总表 contains a Column9 element: when no 总承包服务费 fee item
                // produced one, an empty one is written with a null item.
                if (tmp11.Element("Column9") == null)
                {
                    var t_3 = this.AddXElementNode(tmp11, "Column9");
                    this.WriteFyItem(t_3, false, null);
                }
                #endregion


            }
            catch (Exception e)
            {
                throw new Exception("导出对象:单位工程" + e.StackTrace);
            }
        }
    }
}
