/*
 * Writes one project and its cost items into an XML element for the split report export, covering
 * fixed fields, nested cost sections and a price summary. mXorkgIZI2u handles each project: it
 * writes the project's own fields, calls Rc0rk0WJJuK for the CSGC section, which drives the
 * recursive ExportFyItem, and hands other sections to sibling methods of the partial class. A null
 * project is accepted throughout and gets placeholder values ("" or "---") instead of data. DW, SL
 * and HJ values are added to instance fields, so those totals build up across successive calls.
 */
using RaldaZa.Framework;
using RaldaZa.QD2013.Model;
using RaldaZa.QD2013.QDCommon;
using RaldaZa.QD2013.QDCommon.Excel;
using DevExpress.XtraRichEdit.Export.Rtf;
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Xml.Linq;
using RaldaZa.Framework.Components.XML;
using RaldaZa.Framework.Core;
using RaldaZa.QD2013.QDCommon.La;

namespace RaldaZa.QD2013.QDBusiness
{
    public partial class FjdzExport : BaseTypeExport<FjdzExportOption>
    {
        /// <summary>
        /// Writes one project into element. BM comes from index rather than from the project. A
        /// failure in any step, including the sibling export methods, is replaced by a new
        /// exception with a fixed message.
        /// </summary>
        internal void mXorkgIZI2u(XElement element, Dwgc dwgc, int index)
        {
            try
            {
                arf collector = new arf();

                if (dwgc == null)
                    Gp5rBeXNEtf(element, "BM", "");
                else
                    yo9rB9aYbI0(element, "BM", index);

                if (dwgc == null)
                    Gp5rBeXNEtf(element, "MC", "");
                else
                    Gp5rBeXNEtf(element, "MC", (string)ycWOPfcbR5PanEI6jfTc(dwgc));

                if (dwgc == null)
                    Gp5rBeXNEtf(element, "DW", "---");
                else
                {
                    double dwValue = hdryC5cbDXUEwRNVDQPA(dwgc);

                    // The same DW value is added to two running totals, so both grow equally:
                    // projects with 3.5 and 2 add 5.5 to each.
                    KDnrkHoW4oT += dwValue;
                    aDsrkWR8cZL += dwValue;

                    jderBQ81Y1I(element, "DW", dwValue);
                }


                if (dwgc == null)
                    Gp5rBeXNEtf(element, "SL", "---");
                else
                {
                    // SL is the project's XSJG value rounded to 0 decimals, so 12.4 is written and
                    // added to the SL total as 12.
                    double slValue = Xm9rBRkNRKs(zt9j2NcqwbrADQk4YoJ4(dwgc, "XSJG"), 0);
                    iD5rkQsCPcA += slValue;
                    jderBQ81Y1I(element, "SL", slValue);
                }


                if (dwgc == null)
                    Gp5rBeXNEtf(element, "DWXXLB", "");
                else
                    Gp5rBeXNEtf(element, "DWXXLB", GetZylb((string)X8ibJ7cqju8JpksrLqd1(aF1FljcqrmoQ7JyKtRcA(dwgc))));

                if (dwgc == null)
                    Gp5rBeXNEtf(element, "DWXX", "---");
                else
                    axmrBVwgcsi(element, "DWXX", qDhLaCcqVLdobId5mww6(aF1FljcqrmoQ7JyKtRcA(dwgc)));

                // CJZT is written empty in both branches.
                if (dwgc == null)
                    Gp5rBeXNEtf(element, "CJZT", "");
                else
                    Gp5rBeXNEtf(element, "CJZT", "");


                XElement csgcElement = LGGrBj4Gwcm(element, "CSGC");
                Rc0rk0WJJuK(csgcElement, dwgc);

                XElement fxgcElement = LGGrBj4Gwcm(element, "FXGC");

                // With no project or an empty catalog list, one DWFXJH element is still written,
                // filled from null, so FXGC always has at least one entry.
                if (dwgc == null || yS7DSAcqRNvO3Ou3e59U(dwgc.Catalogs) == 0)
                {
                    XElement catalogElement = LGGrBj4Gwcm(fxgcElement, "DWFXJH");
                    S9arkdLIfnA(catalogElement, null);
                }
                else
                    foreach (Fxgc fxgc in dwgc.Catalogs)
                    {
                        // Catalogs whose value, read by the same accessor that supplies MC, passes
                        // the check against "补充" get no DWFXJH element.
                        if (YpCh4Vcq7Nmy1jn453mB(ycWOPfcbR5PanEI6jfTc(fxgc), "补充"))
                            continue;

                        XElement catalogElement = LGGrBj4Gwcm(fxgcElement, "DWFXJH");

                        S9arkdLIfnA(catalogElement, fxgc);
                    }

                XElement fbfxElement = LGGrBj4Gwcm(element, "FBFX");
                DoExport_CSXM(fbfxElement, dwgc);

                XElement qtfyElement = LGGrBj4Gwcm(element, "QTFY");
                DoExport_QTXM(qtfyElement, dwgc);

                // The dictionary is set before the traversal. With a null project the count stays
                // 0 and no GKJHZ element is created.
                collector.gjxmItems = new Dictionary<string, XmItem>();

                if (dwgc != null)
                    dwgc.ForEachCatalogs<Fxgc>(collector.ixh, true, true);

                if (collector.gjxmItems.Count > 0)
                {
                    XElement gkjhzElement = LGGrBj4Gwcm(element, "GKJHZ");
                    foreach (KeyValuePair<string, XmItem> kv in collector.gjxmItems)
                    {
                        XElement infoElement = LGGrBj4Gwcm(gkjhzElement, "INFO");
                        YCrrkPOl1WX(infoElement, kv.Value);
                    }
                }


                //价格汇总
                XElement jghzElement = LGGrBj4Gwcm(element, "JGHZ");
                // HJ gets empty RGF, CLF and JSCSF children before WriteFbinfoFjf runs. The DW
                // element created here is separate from the DW value written earlier.
                XElement hjElement = LGGrBj4Gwcm(element, "HJ");
                LGGrBj4Gwcm(hjElement, "RGF");
                LGGrBj4Gwcm(hjElement, "CLF");
                LGGrBj4Gwcm(hjElement, "JSCSF");
                XElement dwElement = LGGrBj4Gwcm(element, "DW");

                WriteFbinfoFjf(dwElement, dwgc, hjElement, jghzElement);

                double total = 0;

                // WriteFbData adds to total by reference. For a null project that sum is what gets
                // written as HJ.
                WriteFbData(dwgc, jghzElement, ref total);

                // Unless the project is null, the total built up by the price summary is replaced
                // by the project's GCF value, rounded to two decimals, so that stored figure is
                // what goes into HJ and the cross-project running total.
                if (dwgc != null)
                    total = Xm9rBRkNRKs(zt9j2NcqwbrADQk4YoJ4(dwgc, "GCF"), 2);
                // mdxrkeC7Os7 builds up the HJ values across calls.
                mdxrkeC7Os7 += total;
                jderBQ81Y1I(jghzElement, "HJ", total);
            }
            catch
            {
                throw new Exception("分单报表导出失败");
            }



        }

        /// <summary>
        /// Writes one cost item and then its descendants. A null item gets placeholders only and no
        /// children. SL is always "---" here, whether or not the item is null.
        /// </summary>
        private void ExportFyItem(XElement element, FyItem fyItem)
        {
            if (fyItem != null)
                Gp5rBeXNEtf(element, "BM", (string)UbBQk6cqPdoTY8GBv2S2(fyItem));
            else
                Gp5rBeXNEtf(element, "BM", "");

            if (fyItem != null)
                Gp5rBeXNEtf(element, "MC", (string)tGoFoPcq3HCNth5l0wGI(fyItem));
            else
                Gp5rBeXNEtf(element, "MC", "");

            if (fyItem != null)
                jderBQ81Y1I(element, "GCLJXS", Bc9vIJcqlHtQZW2eQMwN(fyItem));
            else
                Gp5rBeXNEtf(element, "GCLJXS", "---");

            if (fyItem != null)
                jderBQ81Y1I(element, "DW", P9WJancqFJW1HZKgFL6n(fyItem));
            else
                Gp5rBeXNEtf(element, "DW", "---");

            if (fyItem != null)
                Gp5rBeXNEtf(element, "INFO", (string)XCRwAGcq1pNKFQjLb8bN(McHelper, mhVPHDcq8khNhu5DOJDs(fyItem)));
            else
                Gp5rBeXNEtf(element, "INFO", "");

            Gp5rBeXNEtf(element, "SL", "---");

            if (fyItem == null)
                return;

            foreach (FyItem child in (GList<FyItem>)yFcWFucqH0uTtTDZMq0i(fyItem))
            {
                XElement childElement;

                // A child that has children of its own goes under QTFY, and a leaf goes under
                // GJHZZJ. The recursion repeats this at each level: for A→B→C, B goes under QTFY
                // and C under GJHZZJ.
                if (Bj9E7HcqYoMVmKUXbvNj(yFcWFucqH0uTtTDZMq0i(child)) != 0)
                    childElement = LGGrBj4Gwcm(element, "QTFY");
                else
                    childElement = LGGrBj4Gwcm(element, "GJHZZJ");

                ExportFyItem(childElement, child);
            }
        }


        /// <summary>
        /// Fills the CSGC section. A null project yields one placeholder QTFY. Otherwise only items
        /// whose MC value passes the check against one of three fixed names are written, each under
        /// its own QTFY, so the section can end up with no entries.
        /// </summary>
        internal void Rc0rk0WJJuK(XElement element, Dwgc dwgc)
        {
            try
            {
                if (dwgc == null)
                {
                    XElement qtfyElement = LGGrBj4Gwcm(element, "QTFY");
                    ExportFyItem(qtfyElement, null);
                }
                else
                    foreach (FyItem item in (GList<FyItem>)GmxoX9cqzjEKigh7m2a7(CPLTgEcqN8BjCgSCLLwp(tfGTFhcqm6mIrbaw5mme(dwgc))))
                    {
                        if (!YpCh4Vcq7Nmy1jn453mB(tGoFoPcq3HCNth5l0wGI(item), "基坑排桩")
                            && !YpCh4Vcq7Nmy1jn453mB(tGoFoPcq3HCNth5l0wGI(item), "ITEM_NAME_2")
                            && !YpCh4Vcq7Nmy1jn453mB(tGoFoPcq3HCNth5l0wGI(item), "ITEM_NAME_3"))
                            continue;

                        XElement qtfyElement = LGGrBj4Gwcm(element, "QTFY");
                        ExportFyItem(qtfyElement, item);
                    }
            }
            catch
            {
                throw new Exception("子项分单报表导出失败");
            }
        }
    }
}
