/*
 * Builds the child items of a Dxgc from a sequence of unit XML elements, copying each one's code,
 * name, amount, ration and format settings, then its sub-items and fee tables. Which code runs
 * depends on doc.GcInfo.JSLX: with "02", measure item lists, fee tables and Zhdj data go onto the
 * unit itself; with "03", they go onto its sub-items, or onto one synthetic "分部分项" sub-item when
 * the unit has no ZFxgc children. Sub-items whose gljd holds "__" are grouped under shared parent
 * items. The ref counter fxgcCount makes sure InitFirstFxgc runs only on the first sub-item
 * created for each unit.
 */
namespace RaldaZa.QD2013.QDBusiness.文件类型转换
{
    using RaldaZa.Framework.Common;
    using RaldaZa.Framework.Enums;
    using RaldaZa.Framework.Extension;
    using RaldaZa.Framework.W3CDoc;
    using RaldaZa.QD2013.Business;
    using RaldaZa.QD2013.Common;
    using RaldaZa.QD2013.Model;
    using RaldaZa.ZhKf.Model;
    using DevExpress.Utils;
    using DevExpress.XtraRichEdit;
    using System;
    using System.Collections.Generic;
    using System.IO.Compression;
    using System.Linq;
    using System.Text.RegularExpressions;
    using System.Xml.Linq;
    using System.Xml.XPath;
    
    
    public partial class 导入重庆导则 : QgDzTranf, IFjDzTranf
    {
        
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private void ImportDwgcList(Dxgc dxgc, System.Collections.Generic.IEnumerable<XElement> dwgcElements, ref int fxgcCount)
        {
            foreach (XElement dwgcElement in dwgcElements)
            {
                var dwgc = dxgc.NewItem();
                
                dwgc.Bm=dwgcElement.AttribAsString(@"Bm");
                
                dwgc.Name=dwgcElement.AttribAsString(@"GCMC");
                
                dwgc.JE=dwgcElement.AttribAs(@"JE", 0D);
                // A unit becomes non-calculating only when its parent is; an unset parent flag
                // leaves the unit's own default in place.
                if ((dxgc.DisableCalc == true))
                {
                    dwgc.DisableCalc = true;
                }
                dwgc.Info.Ration=this.ParseRation(dwgcElement.AttribAsString(@"Ration"));
                this.ImportFmtSet(dwgcElement.Element("RgFmtSet"), dwgc);
                this.ImportFmtSet(dwgcElement.Element("JxFmtSet"), dwgc);
                XElement zfxgcList = dwgcElement.Element("ZFxgcList");
                // The Zqfzb and ZMP data lists are imported from the unit element without being
                // tied to the new unit.
                this.ImportZqfzbList(dwgcElement.XPathSelectElements("ZqfzbList//Zqdwsj"));
                System.Collections.Generic.IEnumerable<XElement> csZmpElements = dwgcElement.XPathSelectElements("CSZmpDlist//*[@Zmph]/Zmphdata");
                System.Collections.Generic.IEnumerable<XElement> fbfxZmpElements = dwgcElement.XPathSelectElements("FbfxZmpDlist//*[@Zmph]/Zmphdata");
                XElement fbfxCsFytable = dwgcElement.XPathSelectElement("FbfxCsFytable/FytableData");
                this.ImportZmpDataList(dwgcElement.XPathSelectElements("ZMPDatalist//Zmphdata"));
                XElement csZhdjData = dwgcElement.XPathSelectElement("CSZhdjDatalist/Zhdjdata");
                XElement csFytableData = dwgcElement.XPathSelectElement("CSFytableData/FytableData");
                XElement fbfxZhdjFytable = dwgcElement.XPathSelectElement("FbfxZhdjFytable/FytableData");
                XElement zhdjFytableData = dwgcElement.XPathSelectElement("UnreadableXPath");
                // Recomputed and overwritten for every unit, so after the loop it holds the value
                // for the last unit.
                MI6rHw3wk6S = this.CalcFbfxZhdjRate(fbfxZhdjFytable);
                System.Collections.Generic.List<int> usedZhdjIds=new System.Collections.Generic.List<int>();
                // With JSLX "02", measure items and fee tables belong to the unit as a whole, and
                // the unit is finished here, before its sub-items are read.
                if ((doc.GcInfo.JSLX == "02"))
                {
                    foreach (XElement csZmp in csZmpElements)
                    {
                        this.ImportXmList(csZmp.Elements("Zmpdw"), dwgc, XmListType.Cs);
                    }
                    XElement csFytable;
                    // When there are no FbfxZmpDlist entries but FbfxCsFytable has content, that
                    // table is used directly instead of a search by Szc.
                    if ((fbfxZmpElements.Count() == 0 && fbfxCsFytable.HasElements))
                    {
                        csFytable = fbfxCsFytable;

                    }
                    else
                    {
                        // Matches when Szc equals the unit code, or when the code ends with a
                        // non-empty Szc other than "000". For example, Szc "01" matches Bm "0301".
                        csFytable = fbfxZmpElements.FirstOrDefault(fytable => fytable.AttribAsString("Szc") == dwgc.Bm || (dwgc.Bm.EndsWith(fytable.AttribAsString("Szc")) && fytable.AttribAsString("Szc") !="" && fytable.AttribAsString("Szc") !="000"));
                    }
                    if ((csFytable != null))
                    {
                        this.AppendFyTable(dwgc, csFytable.Elements("FytableMxItem"), dwgc.FyTables.FyCs().FyItems, false, false);
                    }
                    // The Zhdj fee table is chosen by exact equality between Szc and the unit
                    // code; if nothing matches, nothing is appended.
                    XElement dwgcZhdj = this.GetZhdjFytables().FirstOrDefault(zhdj => zhdj.AttribAsString("Szc") == dwgc.Bm);
                    if ((dwgcZhdj != null))
                    {
                        this.AppendFyTable(dwgc, dwgcZhdj.Elements("FytableMxItem"), dwgc.FyTables.Zhdj().FyItems, false, false);
                    }
                    this.ImportCsZhdj(csZhdjData, dwgc);
                    this.ImportCsZhdjFees(csZhdjData, dwgc);
                    this.ImportCsFytable(csFytableData, dwgc, zhdjFytableData);
                    this.FinishGc(dwgc);
                }
                fxgcCount = 1;
                // When ZFxgc children exist, the synthetic "分部分项" path at the end of the loop is
                // skipped by the continue below.
                if (zfxgcList.Elements("ZFxgc").Any())
                {
                    int fxgcIndex = 1;
                    Fxgc newFx = null;
                    // newFx and lastGroupKey carry the current group across iterations, so
                    // consecutive sub-items with the same group share one parent item.
                    string lastGroupKey = "";
                    foreach (XElement zfxgcElement in zfxgcList.Elements("ZFxgc"))
                    {
                        Fxgc fxgc = null;
                        string gljd = zfxgcElement.AttribAsString("gljd");
                        // A gljd holding "__" names a group. The regex takes the shortest run from
                        // the first underscore to the next one. For "__土方" the key is "__" and the
                        // group name is what follows it; for "abc__土方" the text is split on the
                        // key into "abc" and "土方", and "abc" passes through RemoveLastChar to
                        // become the remark.
                        if ((string.IsNullOrEmpty(gljd) == false && gljd.Contains("__")))
                        {
                            string groupName = "";
                            string groupKey = System.Text.RegularExpressions.Regex.Match(gljd, "_.*?_").Value;
                            if ((gljd.StartsWith(groupKey) == true))
                            {
                                groupName = gljd.RemoveFirstStr(groupKey);
                                gljd = "";
                            }
                            else
                            {
                                string[] strArray = System.Text.RegularExpressions.Regex.Split(gljd, System.Text.RegularExpressions.Regex.Escape(groupKey));
                                groupName = strArray[1];
                                gljd = strArray[0].RemoveLastChar();
                            }
                            // A new group item is started when there is none yet, when the name
                            // changes, or when the same name arrives under a different key.
                            if ((((newFx == null) || (newFx.Name != groupName)) 
                                        || ((newFx.Name == groupName) 
                                        && (groupKey != lastGroupKey))))
                            {
                                newFx = dwgc.NewItem();
                                newFx.Name = groupName;
                                lastGroupKey = groupKey;
                                // The predicate accepts every table, so each new group gets the
                                // first Zhdj table, and that table's WJBH is recorded.
                                XElement groupZhdj = this.GetZhdjFytables().FirstOrDefault(zhdj => true);
                                if ((groupZhdj != null))
                                {
                                    usedZhdjIds.Add(groupZhdj.AttribAs<int>(@"WJBH", 0));
                                    this.AppendFyTable(newFx, groupZhdj.Elements("FytableMxItem"), newFx.FyTables.Zhdj().FyItems, false, false);

                                }
                            }
                            fxgc = newFx.NewItem<ZFxgc>();
                        }
                        else
                        {
                            fxgc = dwgc.NewItem();
                        }
                        fxgc.Bm=zfxgcElement.AttribAsString("Bm");
                        fxgc.Name=zfxgcElement.AttribAsString("GCMC");
                        // The sub-item amount is read only when Kind is "01"; otherwise JE keeps
                        // its default.
                        if ((Kind == "01"))
                        {
                            fxgc.JE=zfxgcElement.AttribAs("JE", 0D);
                        }
                        fxgc.Bz=gljd;
                        // Only the first sub-item of the current unit reaches InitFirstFxgc,
                        // because fxgcCount was reset to 1 for this unit.
                        if ((fxgcCount == 1))
                        {
                            this.InitFirstFxgc(fxgc);
                        }
                        fxgcCount = (fxgcCount + 1);
                        this.ImportXmList(zfxgcElement.Elements("Zmpdw"), fxgc, XmListType.Fbfx);
                        // With JSLX "03", measure items belong to each sub-item rather than to the
                        // unit.
                        if ((doc.GcInfo.JSLX == "03"))
                        {
                            // A measure list whose Szc equals this sub-item's code is imported and
                            // then removed from the XML, so no later sub-item or search can pick
                            // it up again.
                            XElement fxgcCsZmp = csZmpElements.FirstOrDefault(zmp => zmp.AttribAsString("Szc") == fxgc.Bm);
                            if ((fxgcCsZmp != null))
                            {
                                this.ImportXmList(fxgcCsZmp.Elements("Zmpdw"), fxgc, XmListType.Cs);
                                fxgcCsZmp.Remove();
                            }
                            else
                                if ((fxgcIndex == 1))
                            {
                                IEnumerable<XElement> csZhdjZmpElements;
                                if (csZmpElements.Any())
                                {
                                    foreach (XElement csZmp in csZmpElements)
                                    {
                                        this.ImportXmList(csZmp.Elements("Zmpdw"), fxgc, XmListType.Cs);
                                    }
                                    csZmpElements.Remove();
                                }
                                csZhdjZmpElements = dwgcElement.XPathSelectElements("CSZhdjDatalist//Zmphdata");
                                if (csZhdjZmpElements.Any())
                                {
                                    this.ImportXmList(csZhdjZmpElements, fxgc, XmListType.Cs);
                                }
                            }
                            // A fee table matched by code is used once and then removed; without a
                            // match, the shared FbfxCsFytable table is appended to this sub-item.
                            XElement fxgcCsFytable = fbfxZmpElements.FirstOrDefault(fytable => fytable.AttribAsString("Szc") == fxgc.Bm);
                            if ((fxgcCsFytable != null))
                            {
                                this.AppendFyTable(fxgc, fxgcCsFytable.Elements("FytableMxItem"), fxgc.FyTables.FyCs().FyItems, false, false);
                                fxgcCsFytable.Remove();
                            }
                            else
                            {
                                this.AppendFyTable(fxgc, fbfxCsFytable.Elements("FytableMxItem"), fxgc.FyTables.FyCs().FyItems, false, false);
                            }
                            this.ImportCsZhdj(csZhdjData, fxgc);
                            // Zhdj fees are imported only for the first sub-item, so they are
                            // added once per unit, while ImportCsZhdj runs for every sub-item.
                            if ((fxgcIndex == 1))
                            {
                                this.ImportCsZhdjFees(csZhdjData, fxgc);
                            }
                            this.ImportCsFytable(csFytableData, fxgc, null);
                            fxgcIndex = (fxgcIndex + 1);
                            this.FinishGc(fxgc);
                        }

                        // The Zhdj table is matched by DWFXBH against the sub-item's Bm. Without a
                        // match, the first Zhdj table is appended instead, and its WJBH is not
                        // recorded in usedZhdjIds.
                        XElement fxgcZhdj = this.GetZhdjFytables().FirstOrDefault(zhdj => zhdj.AttribAsString("DWFXBH") == zfxgcElement.AttribAsString("Bm"));
                        if ((fxgcZhdj != null))
                        {
                            usedZhdjIds.Add(fxgcZhdj.AttribAs<int>(@"WJBH", 0));
                            this.AppendFyTable(fxgc, fxgcZhdj.Elements("FytableMxItem"), fxgc.FyTables.Zhdj().FyItems, false, false);
                        }
                        else
                        {
                            if (this.GetZhdjFytables().Any())
                            {
                                XElement firstZhdj = this.GetZhdjFytables().ToArray()[0];
                                this.AppendFyTable(fxgc, firstZhdj.Elements("FytableMxItem"), fxgc.FyTables.Zhdj().FyItems, false, false);

                            }
                        }
                    }
                    continue;
                }
                // Reached only when the unit has no ZFxgc children. With JSLX "03", a single
                // "分部分项" sub-item is built to hold the Zmpdw elements found directly under
                // ZFxgcList, together with the unit's measure lists and fee tables.
                if ((doc.GcInfo.JSLX == "03"))
                {
                    Fxgc fbfx = dwgc.NewItem();
                    fbfx.Name="分部分项";
                    if ((fxgcCount == 1))
                    {
                        this.InitFirstFxgc(fbfx);
                    }
                    fxgcCount = (fxgcCount + 1);
                    this.ImportXmList(zfxgcList.Elements("Zmpdw"), fbfx, XmListType.Fbfx);
                    this.AppendFyTable(fbfx, fbfxCsFytable.Elements("FytableMxItem"), fbfx.FyTables.FyCs().FyItems, false, false);
                    this.ImportXmList(csZmpElements.Elements("Zmpdw"), fbfx, XmListType.Cs);
                    this.ImportCsZhdj(csZhdjData, fbfx);
                    this.ImportCsZhdjFees(csZhdjData, fbfx);
                    this.ImportCsFytable(csFytableData, fbfx, null);
                    this.FinishGc(fbfx);
                }
            }
        }
    }
}
