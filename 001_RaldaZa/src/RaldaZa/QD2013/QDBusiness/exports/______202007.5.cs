/*
 * Writes one unit project into an XML export tree under FyRoot. It first sets attributes on the
 * root: the project's id and name, a parsed fee value, summed amounts, the row index and a
 * category code. It then creates eighteen section elements in a fixed order and fills them from
 * the project's fee tables, catalog tree, item lists and material summary. When dwgc is null the
 * attributes get zero or empty defaults, the sections stay empty, and the method returns inside
 * the ClHzHelper block. Instance state steers the output: IsZb, JjGfDate,
 * HeadRowTags/HeadRowIndexes and the STATIC_YDTools switches.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Xml.Linq;
using RaldaZa.QD2013.Model;
using RaldaZa.QD2013.Model.工具类.ClHz;

namespace RaldaZa.QD2013.QDBusiness.exports
{
    public partial class 云南导则导出202007
    {
        /// <summary>
        /// Both parameters are optional: a null dwgc yields an empty skeleton, and rowindex is
        /// written unchanged into the 61B attribute, so the caller controls this project's position
        /// number.
        /// </summary>
        private void 导出算滇(XElement FyRoot, Dwgc dwgc = null, int rowindex = 0)
        {
            try
            {
                // A null project writes id 0L and an empty name, so these attributes are present
                // in every output.
                SetAttributeValue(FyRoot, STATIC_YDTools.RowToTag("63C$20"), (dwgc != null ? dwgc.Id : 0L));
                SetAttributeValue(FyRoot, STATIC_YDTools.RowToTag("63B$20"), (dwgc==null?"":dwgc.Name));
                string Jelx = GetFyValues(STATIC_YDTools.RowToTag("60G$20"), dwgc);
                // An empty or null value is written as integer 0; otherwise the text is parsed as
                // a double.
                if (string.IsNullOrEmpty(Jelx)) {
                    SetAttributeIntValue(FyRoot, STATIC_YDTools.RowToTag("60H$20"), 0);
                }
                else  {
                    double Zkll=0;
                    // TryParse leaves Zkll at 0 when the text is not a number, so "abc" is written
                    // as 0 rather than raising an error.
                    double.TryParse(Jelx, out Zkll);
                    SetAttributeValue(FyRoot, STATIC_YDTools.RowToTag("60H$20"), Zkll);
                }

                // Each term is guarded separately, so a null project sums to 0. The values of the
                // eleven named codes are added together, and 安装工日 is added on the next lines.
                // Example: 工人 = 10, 木工 = 5, all others 0 and 安装工日 = 2 gives 17 in the 613
                // attribute.
                double Srcl = (dwgc != null ? dwgc.CalcedInfo.GetFyValue("工人") : 0) + (dwgc != null ? dwgc.CalcedInfo.GetFyValue("砖工") : 0) +
                    (dwgc != null ? dwgc.CalcedInfo.GetFyValue("石工") : 0) + (dwgc != null ? dwgc.CalcedInfo.GetFyValue("木工") : 0) +
                    (dwgc != null ? dwgc.CalcedInfo.GetFyValue("小灰工") : 0) + (dwgc != null ? dwgc.CalcedInfo.GetFyValue("勾缝工") : 0) +
                    (dwgc != null ? dwgc.CalcedInfo.GetFyValue("瓦工") : 0) + (dwgc != null ? dwgc.CalcedInfo.GetFyValue("镶贴工") : 0) +
                    (dwgc != null ? dwgc.CalcedInfo.GetFyValue("油漆工") : 0) + (dwgc != null ? dwgc.CalcedInfo.GetFyValue("维护工") : 0) +
                    (dwgc != null ? dwgc.CalcedInfo.GetFyValue("其他工") : 0);
                double wprgf = (dwgc != null ? dwgc.CalcedInfo.GetFyValue("安装工日") : 0);

                SetAttributeValue(FyRoot, STATIC_YDTools.RowToTag("613$20"), Srcl + wprgf);

                // The quantity is written as 0 both for a null project and when IsZb is set; only
                // in the other case is GetXmGCL evaluated.
                SetAttributeValue(FyRoot, STATIC_YDTools.RowToTag("611$20"), (dwgc == null ? 0 : (IsZb ? 0 : GetXmGCL(dwgc.GclInfo))));
                string zyz = dwgc == null ? "" : GetRengongZiyuanType((string)dwgc.GetZyzType());

                SetAttributeValue(FyRoot, STATIC_YDTools.RowToTag("72V$20"), zyz);

                SetAttributeIntValue(FyRoot, STATIC_YDTools.RowToTag("61B$20"), rowindex);

                // The category code is derived in one of two ways. When JjGfDate is not 2020,
                // SJZylb is first mapped through GetZylb and no property value is passed. For
                // 2020, the raw SJZylb is passed together with the value of the first GcProp
                // matching IsZylbProp, or null if none matches.
                int zylb;
                if (dwgc != null)
                {
                    if (JjGfDate != 2020)
                    {
                        zylb = DetZylbForDwgc(GetZylb((string)dwgc.GcInfo.SJZylb), null);
                    }
                    else
                    {
                        string sjzylb = (string)dwgc.GcInfo.SJZylb;
                        GcProp zyProp = dwgc.GcProps.FirstOrDefault(IsZylbProp);
                        zylb = DetZylbForDwgc(sjzylb, zyProp == null ? null : (string)zyProp.Value);
                    }
                }
                else
                {
                    zylb = 0;
                }
                SetAttributeIntValue(FyRoot, STATIC_YDTools.RowToTag("611$21"), zylb);

                // All section rows are created unconditionally and before any content, so their
                // order in the output is fixed even for a null project or empty tables.
                XElement GcxxRow = AddRow(FyRoot, "GCXX");
                XElement FyhzRow = AddRow(FyRoot, "FYHZ");
                XElement ZbysRow = AddRow(FyRoot, "ZBYS");
                XElement FbfxRow = AddRow(FyRoot, "FBFX");
                XElement CsxmRow = AddRow(FyRoot, "CSXM");
                XElement XmxxRow = AddRow(FyRoot, "XMXX");
                XElement QtxmRow = AddRow(FyRoot, "QTXM");
                XElement GfsjRow = AddRow(FyRoot, "GFSJ");
                XElement JxclRow = AddRow(FyRoot, "JXCL");
                XElement ZljeRow = AddRow(FyRoot, "ZLJE");
                XElement ZcbfwfRow = AddRow(FyRoot, "ZCBFWF");
                XElement RgysbRow = AddRow(FyRoot, "RGYSB");
                XElement JrgRow = AddRow(FyRoot, "JRG");
                XElement FyxmRow = AddRow(FyRoot, "FYXM");
                XElement HzxxRow = AddRow(FyRoot, "HZXX");
                XElement ZyclRow = AddRow(FyRoot, "ZYCL");
                XElement ClhzRow = AddRow(FyRoot, "CLHZ");
                XElement ClmxRow = AddRow(FyRoot, "CLMX");

                if (dwgc != null) {
                    //根据工程计算文件内容填充报价文件
                    //1、写工程信息
                    HeadRowIndexes.Clear();
                    int rindex = 1;
                    foreach (var name in HeadRowTags)
                    {
                        XElement DomElement = AddRow(GcxxRow, "GCXX_R");
                        int index = rindex;
                        this.SetRValue(DomElement, name, index);
                        HeadRowIndexes.Add(name.Key, index);
                        rindex++;
                    }
                    //2、写总价信息

                    int startindex = 1;
                    foreach (var fxgc in dwgc.FyTables.Fyhz.Items)
                    {
                        var CurRow = AddRow(FyhzRow, "FYHZ_R");
                        RdToFyhzRow(CurRow, fxgc, startindex);
                        startindex += 1;

                        if (fxgc.CalcedCodes != null)
                        {
                            foreach (var xmfy in fxgc.CalcedCodes)
                            {
                                var CurRow1 = AddRow(CurRow, "FYHZ_R");
                                RdToFyhzRow(CurRow1, xmfy, startindex);
                                startindex += 1;

                                if (xmfy.CalcedCodes != null)
                                {
                                    foreach (var child in xmfy.CalcedCodes)
                                    {
                                        var CurRow2 = AddRow(CurRow1, "FYHZ_R");
                                        RdToFyhzRow(CurRow2, child, startindex);
                                        startindex += 1;

                                        if (child.CalcedCodes != null)
                                        {
                                            foreach (var subchild in child.CalcedCodes)
                                            {//三级也要写
                                                var CurRow3 = AddRow(CurRow2, "FYHZ_R");
                                                RdToFyhzRow(CurRow3, subchild, startindex);
                                                startindex += 1;

                                            }
                                        }

                                    }
                                }
                            }
                        }

                    }

                    // The ZBYS rows are built in a set order. First come the first two Fyhz items:
                    // de reaches 2 and breaks after the second. Next come three fixed summary
                    // rows, then items from the third onward, then an optional subtotal, then the
                    // last Fyhz item again. dj numbers every row consecutively.
                    if (IsZb)
                    {
                        int de= 0;
                        int di = 0;
                        int dj = 0;
                        double dz = 0;
                        foreach (var dx in dwgc.FyTables.Fyhz.Items)
                        {
                            dj++;
                            de++;
                            XElement dta = AddRow(ZbysRow, "ZBYS_R");
                            dz += DetLCInfoBlock2Dat(dta, dx, dj);
                            if (de > 1)
                            {
                                break;
                            }
                        }

                        // After the opening loop dj is 2 when there were at least two items, so
                        // the three fixed rows get 3, 4 and 5.
                        dj++;
                        XElement dtb = AddRow(ZbysRow, "ZBYS_R");
                        DetLCXZRow2Dat(dtb, dwgc, dj);
                        dj++;

                        XElement dtc = AddRow(ZbysRow, "ZBYS_R");
                        DetYDYHRowXZRow2Dat(dtc, dwgc, dj);
                        dj++;
                        XElement dtd = AddRow(ZbysRow, "ZBYS_R");
                        DetXZYDYHBXRow2Dat(dtd, dwgc, dj);

                        // di counts every item, so the first two are skipped here because they
                        // were already written. With ExistSDList the loop stops after the fifth
                        // item (di > 4); otherwise, with IsExportClhz, it stops after the sixth.
                        // Example with eight items and ExistSDList: items 3 to 5 become rows 6 to
                        // 8, the subtotal row 9 and the last item row 10.
                        foreach (var f in dwgc.FyTables.Fyhz.Items)
                        {
                            di++;
                            if (di <= 2)
                            {
                                continue;
                            }
                            dj++;
                            XElement ddr = AddRow(ZbysRow, "ZBYS_R");
                            dz += DetLCInfoBlock2Dat(ddr, f, dj);
                            if (STATIC_YDTools.ExistSDList() && di > 4)
                            {
                                break;
                            }
                            if (STATIC_YDTools.IsExportClhz() && di > 5)
                            {
                                break;
                            }
                        }

                        // dz holds the sum of the values returned for the looped items only; the
                        // final last-item row below is not added to it.
                        if (STATIC_YDTools.ExistSDList())
                        {
                            dj++;
                            XElement det = AddRow(ZbysRow, "ZBYS_R");
                            ExportSubtotal(det, dwgc, dj, dz);

                        }
                        dj++;
                        XElement df = AddRow(ZbysRow, "ZBYS_R");
                        DetLCInfoBlock2Dat(df, dwgc.FyTables.Fyhz.Items.LastOrDefault(), dj);
                    }

                    // The full list of IsXmListItem entries is passed with every row, so each XMXX
                    // row is written with access to the complete list.
                    List<XmItem> xmList = dwgc.XmItems.Where(IsXmListItem).ToList();
                    foreach (XmItem xm in dwgc.XmItems.Where(IsXmRowItem).ToList())
                    {
                        XElement XmElement = AddRow(XmxxRow, "XMXX_R");
                        AddDwgcXm(XmElement, xm, xmList);
                    }

                    // Every top-level catalog except the one named 措施项目 is written, nesting child
                    // elements under their parent to mirror up to four catalog levels.
                    foreach (Fxgc xcgc in dwgc.Catalogs)
                    {
                        if (xcgc.Name != "措施项目")
                        {
                            XElement CatalogElement = AddRow(FbfxRow, "FBFX_R");
                            ExportFxgc(CatalogElement, xcgc);
                            foreach (ZFxgc zcfxgc in xcgc.Catalogs)
                            {
                                XElement cCatalogElement = AddRow(CatalogElement, "FBFX_R");
                                ExportFxgc(cCatalogElement, zcfxgc);
                                foreach (ZFxgc xzfxgc in zcfxgc.Catalogs)
                                {
                                    XElement cCatalogElement1 = AddRow(cCatalogElement, "FBFX_R");
                                    ExportFxgc(cCatalogElement1, xzfxgc);
                                    foreach (ZFxgc lzfxgc in xzfxgc.Catalogs)
                                    {
                                        XElement cCatalogElement2 = AddRow(cCatalogElement1, "FBFX_R");
                                        ExportFxgc(cCatalogElement2, lzfxgc);
                                    }

                                }
                            }
                        }
                    }

                    // An item with a non-empty child list becomes a CSXM_G group whose children
                    // are inserted below it. Otherwise it becomes a single CSXM_R row, unless its
                    // child list is non-null and its trimmed code is "CS"; such an item is
                    // skipped.
                    foreach (FyItem csxm in dwgc.FyTables.Csxm.Items)
                    {
                        if (csxm.CalcedCodes != null && csxm.CalcedCodes.Count > 0)
                        {
                            XElement CsGroupRow = AddRow(CsxmRow, "CSXM_G");
                            ZwtdDxfyGroup(CsGroupRow, csxm);
                            InsertFyOrDwgc((FyList)csxm.CalcedCodes, CsGroupRow);
                        }
                        else if (csxm.CalcedCodes == null || csxm.Code.Trim() != "CS")
                        {
                            XElement DomXML_XM1 = AddRow(CsxmRow, "CSXM_R");
                            ZwtdDxfyXm(DomXML_XM1, csxm);
                        }
                    }

                    // Items whose trimmed code is "QT" are skipped together with their children.
                    // Other items get one nested level of child rows.
                    foreach (FyItem qtxm in dwgc.FyTables.Qtxm.Items)
                    {
                        if (qtxm.Code.Trim() != "QT")
                        {
                            XElement apQt = AddRow(QtxmRow, "QTXM_R");
                            QsZwtdQtfy(apQt, qtxm);
                            if (qtxm.CalcedCodes != null)
                            {
                                foreach (FyItem qtchild in qtxm.CalcedCodes)
                                {
                                    XElement apQtChild = AddRow(apQt, "QTXM_R");
                                    QsZwtdQtfy(apQtChild, qtchild);
                                }
                            }
                        }
                    }

                    ZbInitFyTable(GfsjRow, (FyTable)dwgc.FyTables.Gfsj);

                    foreach (ZGCL gcl in dwgc.JiXieCls)
                    {
                        XElement JxclDomNe = AddRow(JxclRow, "JXCL_R");
                        ZwtdJxcl(JxclDomNe, gcl);
                    }

                    foreach (FyItem zlje in dwgc.FyTables.Zlje.Items)
                    {
                        XElement ZljeDomNe = AddRow(ZljeRow, "ZLJE_R");
                        ZwtdZlje(ZljeDomNe, zlje);
                    }

                    // QD numbers RGYSB rows consecutively. When the bid type enables expansion and
                    // an item has children, only the children are written, in place of the parent,
                    // and they continue the same numbering.
                    int QD = 1;
                    foreach (XmItem jsk in dwgc.RgysbItems)
                    {
                        if (STATIC_YDTools.IsExpandRgysb(GetCpDefineInfo().BidType) && jsk.Children != null)
                        {
                            foreach (XmItem jskChild in jsk.Children)
                            {
                                var RgDomNe = AddRow(RgysbRow, "RGYSB_R");
                                ZbGcInfo(RgDomNe, jskChild, QD);
                                QD += 1;
                            }
                            continue;
                        }
                        XElement DomNe10 = AddRow(RgysbRow, "RGYSB_R");
                        ZbGcInfo(DomNe10, jsk, QD);
                        QD += 1;
                    }

                    foreach (FyItem jrg in dwgc.FyTables.Jrg.Items)
                    {
                        XElement JrgDomNe = AddRow(JrgRow, "JRG_R");
                        ZwtdJrg(JrgDomNe, jrg);
                        if (jrg.CalcedCodes != null)
                        {
                            foreach (FyItem jrgChild in jrg.CalcedCodes)
                            {
                                XElement JrgChildDomNe = AddRow(JrgDomNe, "JRG_R");
                                ZwtdJrg(JrgChildDomNe, jrgChild);
                            }
                        }
                    }

                    foreach (FyItem zcbfwf in dwgc.FyTables.Zcbfwf().Items)
                    {
                        XElement ZcbfwfDomNe = AddRow(ZcbfwfRow, "ZCBFWF_R");
                        ZwtdZcbfwf(ZcbfwfDomNe, zcbfwf);
                    }

                    // Only Fyhz items named or coded ZJ or 安装工日 produce FYXM_ZB rows, written with
                    // flag true. ZCCL produces a row under the 72N tag with flag false. All other
                    // items are skipped.
                    foreach (FyItem fyxm in dwgc.FyTables.Fyhz.Items)
                    {
                        if (fyxm.Code == "ZJ" || fyxm.Name == "ZJ" || fyxm.Code == "安装工日" || fyxm.Name == "安装工日")
                        {
                            XElement ZbFyRow = AddRow(FyxmRow, "FYXM_ZB");
                            AddFyItemProperty2020YNGGCounty221(ZbFyRow, true, fyxm);
                        }
                        else if (fyxm.Code == "ZCCL" || fyxm.Name == "ZCCL")
                        {
                            XElement ZcclFyRow = AddRow(FyxmRow, STATIC_YDTools.RowToTag("72N$20"));
                            AddFyItemProperty2020YNGGCounty221(ZcclFyRow, false, fyxm);
                        }
                    }

                    // A single HZXX row is written, whatever the contents of the project.
                    var DomRootZWFYDX = AddRow(HzxxRow, "HZXX_R");
                    AssertPurifyShow(DomRootZWFYDX);

                    // ZYCL rows are written only when the list is non-empty and the
                    // material-summary export switch is on. Each row receives the whole project as
                    // context.
                    if (dwgc.ZyclItems != null && dwgc.ZyclItems.Count > 0 && STATIC_YDTools.IsExportClhz())
                    {
                        foreach (ZYCL zycl in dwgc.ZyclItems)
                        {
                            XElement ZyclDomNe = AddRow(ZyclRow, "ZYCL_R");
                            InsertZydmghCosts(ZyclDomNe, zycl, dwgc);
                        }
                    }
                }

                // rowkn starts at 0 and is incremented before each CLHZ row is written, so real
                // rows are numbered from 1 and 0 marks a placeholder row.
                int rowkn = 0;
                using (ClHzHelper xzcx = new ClHzHelper())
                {
                    // Returning here still disposes the helper, but it also skips the FYXM
                    // fallback at the end. A null project therefore gets no 72N row.
                    if (dwgc == null) return;
                    // The material summary is collected from three item sources, combined as
                    // flags.
                    xzcx.GetClhzText(dwgc, ClHzXmLy.Fbfx | ClHzXmLy.Csxm | ClHzXmLy.Lxxm, true, true);
                    // With the export switch on and no materials at all, one placeholder CLHZ row
                    // with index 0 and no item is written instead of the detail rows.
                    if (STATIC_YDTools.IsExportClhz() && (xzcx.Materials == null || xzcx.Materials.Count == 0))
                    {
                        XElement XzRowNe = AddRow(ClhzRow, "CLHZ_R");
                        AddAttribute(XzRowNe, 0, null);
                    }
                    else
                    {
                        bool IsFindItem = false;
                        foreach (ClHzItem xzitemcx in (List<ClHzItem>)xzcx.Materials)
                        {
                            // Only materials whose remark contains 暂估 get a numbered CLHZ row. The
                            // same material can also get a CLMX detail row below.
                            if (xzitemcx.Remark != null && xzitemcx.Remark.Contains("暂估"))
                            {
                                XElement XzRow = AddRow(ClhzRow, "CLHZ_R");
                                rowkn++;
                                AddAttribute(XzRow, rowkn, xzitemcx);
                                IsFindItem = true;
                            }
                            // With ExistSDList, CLMX detail rows skip IsZg materials and are
                            // suppressed entirely under IsZb. Without it, the export switch alone
                            // enables them, again suppressed under IsZb.
                            if (STATIC_YDTools.ExistSDList())
                            {
                                if (xzitemcx.IsZg)
                                    continue;
                                if (IsZb)
                                    continue;
                                XElement BlockXZRow = AddRow(ClmxRow, "CLMX_R");
                                XZWTDZ(BlockXZRow, xzitemcx);
                            }
                            else if (STATIC_YDTools.IsExportClhz())
                            {
                                if (IsZb)
                                    continue;
                                XElement BlockXZRow = AddRow(ClmxRow, "CLMX_R");
                                XZWTDZ(BlockXZRow, xzitemcx);
                            }
                        }
                        // When no remark matched, a placeholder CLHZ row with index 0 keeps the
                        // section from being empty.
                        if (!IsFindItem)//未找到项目
                        {
                            XElement XzRowNe = AddRow(ClhzRow, "CLHZ_R");
                            AddAttribute(XzRowNe, 0, null);
                            IsFindItem = true;
                        }
                    }
                }
                // This guarantees a 72N row under FYXM when the Fyhz loop found no ZCCL item,
                // writing it from a null item with flag false.
                if (FyxmRow.Element(STATIC_YDTools.RowToTag("72N$20")) == null)
                {
                    XElement RowNe = AddRow(FyxmRow, STATIC_YDTools.RowToTag("72N$20"));
                    AddFyItemProperty2020YNGGCounty221(RowNe, false, null);
                }
            }
            catch (Exception ex)
            {
                // Any failure is rethrown as a plain Exception carrying only the inner message
                // behind a fixed prefix. The inner exception object is not attached.
                throw new Exception("导出单位工程数据出错：" + ex.Message);
            }
        }
    }
}
