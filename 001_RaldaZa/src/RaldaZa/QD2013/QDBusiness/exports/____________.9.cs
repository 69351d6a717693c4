/*
 * Writes cost figures from a project item and from a Dwgc as values under a given XML root
 * element. AppendFxgc takes values from the item's CalcedInfo by label and writes each one twice:
 * once as is, and once through ToAmount and AddRoundedValue under a second name. AppendDwgcTotal
 * and AppendDwgcCatalogs both use the shared Kind setting to decide FS_ZT1. AppendDwgcTotal then
 * adds cost and fee child elements, and AppendDwgcCatalogs then appends catalogs as the summary
 * mode decides.
 */
using System;
using System.Xml.Linq;
using RaldaZa.QD2013.Model;
using RaldaZa.QD2013.QDCommon;

namespace RaldaZa.QD2013.QDBusiness.exports
{
    public partial class 重庆导则导出_新点修改版
    {
        private void AppendFxgc(XElement root, XmItem xm)
        {
            ICalcedInfo cursor = xm.CalcedInfo;
            // With no calculated info, all 26 names still get written as zero, in the same order
            // as below, so the output keeps the same set of elements.
            if (cursor == null)
            {
                AddValue(root, "FS_GLFY", 0d);
                AddValue(root, "FS_QYGLFY", 0d);
                AddValue(root, "FS_FCFY", 0d);
                AddValue(root, "FS_PVFCFY", 0d);
                AddValue(root, "FS_SJYXFY", 0d);
                AddValue(root, "FS_YLSYFY", 0d);
                AddValue(root, "FS_JGCFY", 0d);
                AddValue(root, "FS_HTWXFY", 0d);
                AddValue(root, "FS_DZJDZDFY", 0d);
                AddValue(root, "FS_TZTJ", 0d);
                AddValue(root, "FS_TZGH", 0d);
                AddValue(root, "FS_SGJCTY", 0d);
                AddValue(root, "FS_QDFY", 0d);
                AddValue(root, "FS_LWHJ", 0d);
                AddValue(root, "FS_SBHJ", 0d);
                AddValue(root, "FS_ZJF", 0d);
                AddValue(root, "FS_TZ", 0d);
                AddValue(root, "FS_SYBXF", 0d);
                AddValue(root, "FS_TZYL", 0d);
                AddValue(root, "FS_TZSY", 0d);
                AddValue(root, "FS_JJF", 0d);
                AddValue(root, "FS_PQHJ", 0d);
                AddValue(root, "FS_SYBXGH", 0d);
                AddValue(root, "FS_FJXGCFY", 0d);
                AddValue(root, "FS_SJF", 0d);
                AddValue(root, "FS_BHF", 0d);
                return;
            }

            AddValue(root, "FS_GLFY", GetCalcedValue(cursor, "02.6企业管理费"));
            // Each label is read twice: the first value is written unchanged, and the second goes
            // through ToAmount and is passed to AddRoundedValue with 2.
            AddRoundedValue(root, "FS_QYGLFY", ToAmount(GetCalcedValue(cursor, "02.6企业管理费")), 2);
            AddValue(root, "FS_FCFY", GetCalcedValue(cursor, "02.13息税前利润"));
            AddRoundedValue(root, "FS_PVFCFY", ToAmount(GetCalcedValue(cursor, "02.13息税前利润")), 2);
            AddValue(root, "FS_SJYXFY", GetCalcedValue(cursor, "02.12安全文明施工费"));
            AddRoundedValue(root, "FS_YLSYFY", ToAmount(GetCalcedValue(cursor, "02.12安全文明施工费")), 2);
            AddValue(root, "FS_JGCFY", GetCalcedValue(cursor, "02.5工程排污费"));
            AddRoundedValue(root, "FS_HTWXFY", ToAmount(GetCalcedValue(cursor, "02.5工程排污费")), 2);
            AddValue(root, "FS_DZJDZDFY", GetCalcedValue(cursor, "02.10已完工程及设备保护费"));
            AddRoundedValue(root, "FS_TZTJ", ToAmount(GetCalcedValue(cursor, "02.10已完工程及设备保护费")), 2);
            AddValue(root, "FS_TZGH", GetCalcedValue(cursor, "02.12安全文明施工费"));
            AddRoundedValue(root, "FS_SGJCTY", ToAmount(GetCalcedValue(cursor, "02.12安全文明施工费")), 2);
            AddValue(root, "FS_QDFY", GetCalcedValue(cursor, "02.11临时设施费"));
            AddRoundedValue(root, "FS_LWHJ", ToAmount(GetCalcedValue(cursor, "02.11临时设施费")), 2);
            AddValue(root, "FS_SBHJ", GetCalcedValue(cursor, "02.9施工机构迁移费"));
            AddRoundedValue(root, "FS_ZJF", ToAmount(GetCalcedValue(cursor, "02.9施工机构迁移费")), 2);
            AddValue(root, "FS_TZ", GetCalcedValue(cursor, "02.8行车、轨道安拆费"));
            AddRoundedValue(root, "FS_SYBXF", ToAmount(GetCalcedValue(cursor, "02.8行车、轨道安拆费")), 2);
            AddValue(root, "FS_TZYL", GetCalcedValue(cursor, "02.7脚手架搭拆费"));
            AddRoundedValue(root, "FS_TZSY", ToAmount(GetCalcedValue(cursor, "02.7脚手架搭拆费")), 2);

            double calcedBase = GetCalcedValue(cursor, "02.14施工机构调遣费");
            double calcedEquipRate = GetCalcedValue(cursor, "主要设备费再设定");
            // The total adds the two labels read just above. For example, 100 and 20.5 give 120.5
            // for FS_JJF, while FS_SYBXGH gets 100 and FS_SJF gets 20.5.
            double calcedTotal = calcedBase + calcedEquipRate;

            AddValue(root, "FS_JJF", calcedTotal);
            AddRoundedValue(root, "FS_PQHJ", ToAmount(calcedTotal), 2);
            AddValue(root, "FS_SYBXGH", calcedBase);
            AddRoundedValue(root, "FS_FJXGCFY", ToAmount(calcedBase), 2);
            AddValue(root, "FS_SJF", calcedEquipRate);
            AddRoundedValue(root, "FS_BHF", ToAmount(calcedEquipRate), 2);
        }

        private void AppendDwgcTotal(XElement root, Dwgc dwgc = null)
        {
            // Because dwgc defaults to null, a call with only the root writes the two totals as
            // zero and adds no cost or fee children.
            if (dwgc == null)
            {
                AddRoundedValue(root, "FS_ZT1", 0d, 2);
                AddRoundedValue(root, "FS_ZT_T", 0d, 2);
                return;
            }

            // For Kind "JSDTH", FS_ZT1 is zero. Otherwise it is the sum of the P.4 and P.5 catalog
            // values, for example 300 + 50 = 350, before ToAmount.
            if (Kind == "JSDTH")
                AddRoundedValue(root, "FS_ZT1", 0d, 2);
            else
                AddRoundedValue(root, "FS_ZT1", ToAmount(GetCatalogValue(dwgc, "P.4") + GetCatalogValue(dwgc, "P.5")), 2);
            AddRoundedValue(root, "FS_ZT_T", ToAmount(GetCatalogValue(dwgc, "02.9施工机构迁移费")), 2);

            // The child elements are added after the totals, and each one returned by AddElement
            // is passed on to be filled.
            XElement costElement = AddElement(root, "FS_ZT_CG_S");
            AppendDwgcCost(costElement, dwgc);
            XElement feeElement = AddElement(root, "FS_ZT_BF_S");
            AppendDwgcFees(feeElement, dwgc);
        }

        private void AppendDwgcCatalogs(XElement root, Dwgc dwgc)
        {
            // Here FS_ZT1 takes only the P.5 value when it is not zeroed, unlike AppendDwgcTotal,
            // which also adds P.4.
            if (Kind == "JSDTH" && Kind != "JSDTH2")
                AddRoundedValue(root, "FS_ZT1", 0d, 2);
            else
                AddRoundedValue(root, "FS_ZT1", ToAmount(GetCatalogValue(dwgc, "P.5")), 2);

            // The lambda captures root, so every catalog in either branch is appended under the
            // same element.
            Action<GcCatalog> appendCatalog = catalog => AppendCatalog(root, catalog);

            // In 单位工程 mode, the Dwgc itself is appended as one GcCatalog. Otherwise each Fxgc in
            // its Catalogs is appended in turn, and an empty collection leaves only FS_ZT1.
            if (GetSummaryMode() == 枚举.工程汇总方式.单位工程)
            {
                appendCatalog(dwgc);
            }
            else
            {
                foreach (Fxgc fxgc in dwgc.Catalogs)
                {
                    appendCatalog(fxgc);
                }
            }
        }
    }
}
