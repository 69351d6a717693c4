/*
 * Builds part of an XML export: it maps a code string to a category constant, writes
 * document-level summary nodes, and writes one node per catalog along with that catalog's child
 * units. ExportDocInfo gathers catalogs through GetCatalogs and passes each one to AddDxgcInfoNode
 * with a 1-based index, and that method passes each child Dwgc to mXorkgIZI2u. With no catalogs or
 * no children, a single placeholder node is written with null and -1. Fields such as aDsrkWR8cZL,
 * KDnrkHoW4oT and iD5rkQsCPcA are shared across these calls, so each value written is whatever the
 * field holds after the nested export runs.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using RaldaZa.QD2013.Model;
using System.Xml.Linq;
using RaldaZa.QD2013.QDCommon;
namespace RaldaZa.QD2013.QDBusiness
{
    public partial class FjdzExport : BaseTypeExport<FjdzExportOption>
    {
        /// <summary>
        /// Returns the constant for the first two-digit code found anywhere in ration, testing
        /// codes in a fixed order, so the order settles overlaps: "0604" contains "04" before "06"
        /// is tried and gives SNYY, "0706" matches "07" at the first test and gives SGZY, and
        /// "0802" gives JZGC. A null or empty input returns an empty string, and so does a string
        /// matching none of the codes.
        /// </summary>
        public string GetZylb(string ration)
        {
            string zylb = "";
            if (string.IsNullOrEmpty(ration))
                return "";
            if (ration.Contains("07"))
                zylb = ExportString.SGZY;
            else if (ration.Contains("13"))
                zylb = ExportString.SPABG;
            else if (ration.Contains("03"))
                zylb = ExportString.WYAZ;
            else if (ration.Contains("16"))
                zylb = ExportString.DQSB;
            else if (ration.Contains("04"))
                zylb = ExportString.SNYY;
            else if (ration.Contains("01"))
                zylb = ExportString.JTGC;
            else if (ration.Contains("15"))
            {
                zylb = ExportString.ZDYDM;
            }
            else if (ration.Contains("08"))
                zylb = ExportString.JZGC;
            else if (ration.Contains("09"))
                zylb = ExportString.XMXTGC;
            else if (ration.Contains("06"))
                zylb = ExportString.SZGC;
            else if (ration.Contains("02"))
                zylb = ExportString.TXGC;
            else if (ration.Contains("11") || ration.Contains("10"))
                zylb = ExportString.ZSGC;
            else if (ration.Contains("20"))
                zylb = ExportString.GSGC;
            else
                zylb = "";
            return zylb;
        }

        internal void ExportDocInfo(XElement element, Document doc)
        {
            XElement element2;

            try
            {
                // Kept in a field because the 招投标 branch below compares it against "0706" and
                // "0906".
                jyNrk3sjCZo = GetProjectAttr(ExportString.GCDM);
                // These nodes are first written with STYLE0, and the branches after the catalog
                // loop write computed values under the same names.
                AddNodeVa(element, ExportString.ZBJ, ExportString.STYLE0);
                AddNodeVa(element, ExportString.HT, ExportString.STYLE0);
                AddNodeVa(element, ExportString.GCGM, GetProjectValue(ExportString.JUNGUI, 0));
                AddNodeVa(element, ExportString.JSGCF, ExportString.STYLE0);
                AddNodeVa(element, ExportString.BQHJ, ExportString.STYLE0);
                AddNodeVa(element, ExportString.ZNZXZJJ, ExportString.STYLE0);
                AddNodeVa(element, ExportString.HTGCF, ExportString.STYLE0);
                AddNodeVa(element, ExportString.ZTBJG, ExportString.STYLE0);
                AddNodeVa(element, ExportString.GCLB, GetProjectValue(ExportString.XINJIAN, 0));
                AddNodeVa(element, ExportString.RGF, ExportString.STYLE0);
                AddNodeVa(element, ExportString.BZ, "");
                List<Dxgc> dxgcs = new List<Dxgc>();
                GetCatalogs(doc, dxgcs);
                // With no catalogs, one DXGCS node is still written, using a null catalog and -1.
                if (dxgcs.Count == 0)
                {
                    XElement element1 = AddNode(element, ExportString.DXGCS);
                    AddDxgcInfoNode(element1, null, -1);
                }
                else
                {
                    int index = 1;
                    foreach (Dxgc category in dxgcs)
                    {
                        element2 = AddNode(element, ExportString.DXGCS);
                        AddDxgcInfoNode(element2, category, index);
                        index++;
                    }
                }
                // Add2 receives the current aDsrkWR8cZL and a second value: the result of
                // Wscal.CalcWeight with 3 and the rule settings when Option.IsCalcRate is set,
                // otherwise 2. The cast to GcCalcWsRule throws if the setting is of another type,
                // and the catch below turns that into its fixed message.
                aDsrkWR8cZL = Add2(aDsrkWR8cZL, Option.IsCalcRate ? Wscal.CalcWeight(3, Cm.IndexRuleSetting.DBLWgcf, "", ((GcCalcWsRule)Cm.IndexRuleSetting).WsGczj) : 2);
                if (Option.DzWdType == DzWdType.业绩备案导则文件)
                {
                    // The code here comes from GCFL, not from the GCDM value held in jyNrk3sjCZo,
                    // and codes other than the four listed write nothing extra.
                    string ration = GetProjectAttr(ExportString.GCFL);
                    if (ration == "0604" || ration == "0202")
                    {
                        AddNodeVa(element, ExportString.ZBJ, aDsrkWR8cZL);
                        AddNodeVa(element, ExportString.HTGCF, Add2(mdxrkeC7Os7, 0));
                    }
                    else if (ration == "0802")
                    {
                        AddNodeVa(element, ExportString.HT, aDsrkWR8cZL);
                        AddNodeVa(element, ExportString.ZTBJG, Add2(mdxrkeC7Os7, 0));
                    }
                    else if (ration == "0706")
                    {
                        AddNodeVa(element, ExportString.JSGCF, aDsrkWR8cZL);
                        AddNodeVa(element, ExportString.RGF, Add2(mdxrkeC7Os7, 0));
                    }
                    else if (ration == "0906")
                    {
                        AddNodeVa(element, ExportString.BQHJ, aDsrkWR8cZL);
                        AddNodeVa(element, ExportString.RGF, Add2(mdxrkeC7Os7, 0));
                    }
                }
                else if (Option.DzWdType == DzWdType.招投标导则文件)
                {
                    // These two FjDzType values are tested before the GCDM code, so they take
                    // effect even when jyNrk3sjCZo is "0706" or "0906".
                    if (Option.FjDzType == FjDzType.招标控制价)
                    {
                        AddNodeVa(element, ExportString.ZBJ, aDsrkWR8cZL);
                        AddNodeVa(element, ExportString.HTGCF, Add2(mdxrkeC7Os7, 0));
                    }
                    else if (Option.FjDzType == FjDzType.投标报价)
                    {
                        AddNodeVa(element, ExportString.HT, aDsrkWR8cZL);
                        AddNodeVa(element, ExportString.ZTBJG, Add2(mdxrkeC7Os7, 0));
                    }
                    else if (jyNrk3sjCZo == "0706")
                    {
                        AddNodeVa(element, ExportString.JSGCF, aDsrkWR8cZL);
                        AddNodeVa(element, ExportString.RGF, Add2(mdxrkeC7Os7, 0));
                    }
                    else if (jyNrk3sjCZo == "0906")
                    {
                        AddNodeVa(element, ExportString.BQHJ, aDsrkWR8cZL);
                        AddNodeVa(element, ExportString.RGF, Add2(mdxrkeC7Os7, 0));
                    }
                }
                // Written in every case, including when no branch above matched.
                AddNodeVa(element, ExportString.ZNZXZJJ, aDsrkWR8cZL);
            }
            catch (Exception)
            {
                // The original exception is not attached, so callers see only this message.
                throw new Exception("导出分类营改增地市导则发生错误");
            }
        }

        private void GetCatalogs(Document doc, List<Dxgc> dxgcs)
        {
            // A null doc or a null list leaves the list unchanged and is not treated as an error.
            if (doc == null)
                return;
            if (dxgcs == null)
                return;
            // Without DestZyType only the top-level doc.Catalogs are taken; otherwise
            // ForEachCatalogs collects Dwgc items, which must convert to Dxgc to be added.
            if (string.IsNullOrEmpty(Option.DestZyType))
            {
                foreach (Dxgc category in doc.Catalogs)
                {
                    dxgcs.Add(category);
                }
            }
            else
            {
                doc.ForEachCatalogs<Dwgc>(item =>
                {
                    dxgcs.Add(item);
                }, true, true);
            }
        }

        internal void AddDxgcInfoNode(XElement element, Dxgc dxgc, int num)
        {
            XElement element2;

            try
            {
                // Reset on each call, so the JZMJ and JZMJDW values written at the end hold only
                // what the DWGCS loop for this dxgc leaves in these fields.
                KDnrkHoW4oT = 0;
                iD5rkQsCPcA = 0;
                // A null dxgc is the placeholder from ExportDocInfo: it gets an empty sequence
                // number and name instead of num, so -1 is never written.
                if (dxgc == null)
                    AddNodeVa(element, ExportString.DXGCSXH, "");
                else
                    AddNodeVa(element, ExportString.DXGCSXH, num);

                if (dxgc == null)
                    AddNodeVa(element, ExportString.DXGCSMC, "");
                else
                    AddNodeVa(element, ExportString.DXGCSMC, (string)GetCatalogInfo(dxgc));
                if (dxgc == null)
                    AddNodeVa(element, ExportString.JZMJ, ExportString.STYLE0);
                else
                    AddNodeVa(element, ExportString.JZMJ, ExportString.STYLE0);
                if (dxgc == null)
                    AddNodeVa(element, ExportString.JZMJDW, ExportString.STYLE0);
                else
                    AddNodeVa(element, ExportString.JZMJDW, ExportString.STYLE0);
                if (dxgc == null)
                    AddNodeVa(element, ExportString.BZ, "");
                else
                    AddNodeVa(element, ExportString.BZ, "");
                // A missing or childless dxgc still gets one DWGCS node, built from null and -1.
                if (dxgc == null || dxgc.Catalogs.Count == 0)
                {
                    XElement element1 = AddNode(element, ExportString.DWGCS);
                    mXorkgIZI2u(element1, null, -1);
                }
                else
                {
                    int index = 1;
                    foreach (Dwgc category in dxgc.Catalogs)
                    {
                        element2 = AddNode(element, ExportString.DWGCS);
                        mXorkgIZI2u(element2, category, index);
                        index++;
                    }
                }
                // JZMJ and JZMJDW were first written with STYLE0 above, and these writes come
                // after the child loop.
                AddNodeVa(element, ExportString.JZMJ, KDnrkHoW4oT);
                AddNodeVa(element, ExportString.JZMJDW, Add2(iD5rkQsCPcA, 0));
            }
            catch
            {
                // Because this runs inside the try in ExportDocInfo, that method's catch replaces
                // this message with its own.
                throw new Exception("导出大型工程发生错误");
            }
        }
    }
}
