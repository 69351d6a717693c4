/*
 * Writes one project into an XML element. It sets the project's scalar values through the Set
 * helpers, then creates fourteen child containers. When a Dwgc is given, it fills those containers
 * from its fee groups, catalogs and catalog items. It then fills two more containers from a
 * material summary helper and makes sure a DPZJFY entry exists. Any failure inside surfaces as one
 * Exception with a fixed message.
 */
namespace RaldaZa.QD2013.QDBusiness.exports
{
    using RaldaZa.Framework.Core;
    using RaldaZa.QD2013.Model;
    using RaldaZa.QD2013.Model.工具类.ClHz;
    using DevExpress.XtraEditors.Internal;
    using System;
    using System.Collections.Generic;
    using System.Runtime.CompilerServices;
    using System.Runtime.Versioning;
    using System.Security;
    using System.Windows.Forms;
    using System.Xml.Linq;

    public partial class 云南导则导出
    {
        /// <summary>
        /// Here a is the target element, b is the optional Dwgc and c is written as ProjectMode.
        /// With b null, only defaults, the empty containers and one placeholder DPZJFY entry are
        /// written.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void WriteProject(XElement a, Dwgc b = null, int c = 0)
        {
            try
            {
                this.SetInt(a, "ProjectVer", 0);
                // ProjectDigest falls back to an empty string when there is no Dwgc.
                this.SetString(a, "ProjectDigest", (string)((b == null) ? "" : this.GetCode(b)));
                this.SetDouble(a, "ImportTax", this.ToDouble(this.ParseNumber("0.003")));
                this.SetInt(a, "PriceType", 0);
                this.SetDouble(a, "ReportVal", (b == null) ? 0d : this.GetReportValue(b));
                this.SetString(a, "ScriptName", "");
                this.SetInt(a, "ProjectMode", c);
                // ProjectSpec goes through a chain: Dwgc info, then the Zylb name, then the Zylb,
                // then DetZylbForDwgc. It is 0 when b is null.
                this.SetInt(a, "ProjectSpec", (b == null) ? 0 : this.DetZylbForDwgc(this.GetZylb((string)this.GetZylbName(this.GetDwgcInfo(b)))));
                // All containers are created first and in a fixed order, so they exist in the
                // output even with no Dwgc. The loops below only append into them by variable.
                XElement element = this.AddElement(a, "ProjectInfo");
                XElement element2 = this.AddElement(a, "Detail");
                XElement element3 = this.AddElement(a, "DetailItems");
                XElement element4 = this.AddElement(a, "FBXMGCZJs");
                XElement element5 = this.AddElement(a, "FBXMGCZJ");
                XElement element6 = this.AddElement(a, "DPZhuangs");
                XElement element7 = this.AddElement(a, "DPZhuang");
                XElement element8 = this.AddElement(a, "DPZGCMXs");
                XElement element9 = this.AddElement(a, "DPZGCMX");
                XElement element10 = this.AddElement(a, "DPZJFYs");
                XElement element11 = this.AddElement(a, "DXMs");
                XElement element12 = this.AddElement(a, "JLDWs");
                XElement element13 = this.AddElement(a, "ZJCodes");
                XElement element14 = this.AddElement(a, "DXXMs");
                if (b != null)
                {
                    // Each FlItem of the Dwgc's Fl table becomes one DetailItem under ProjectInfo.
                    foreach (FlItem item in (GList<FlItem>)GetFlItems(GetFlTable(b)))
                    {
                        XElement element20 = this.AddElement(element, "DetailItem");
                        this.WriteFlItem(element20, item);
                    }
                    // Detail fees go under Detail. The same detail fee list is read again further
                    // down to build the JLDWs entries.
                    foreach (FyItem item2 in (GList<FyItem>)this.GetFyItems(this.GetDetailFees(this.GetFyData(b))))
                    {
                        XElement element21 = this.AddElement(element2, "DetailItem");
                        this.WriteDetailFy(element21, item2);
                    }
                    foreach (Fxgc fxgc in b.Catalogs)
                    {
                        // Catalogs whose code is "2" are left out of both the catalog entries and
                        // the summary entries.
                        if ((string)this.GetCode(fxgc) == "2")
                        {
                            continue;
                        }
                        XElement element23 = this.AddElement(element3, "FBXMGCZJ");
                        this.WriteCatalog(element23, fxgc);
                        XElement element22 = this.AddElement(element5, "FBXMGCZJs");
                        this.WriteCatalogSummary(element22, fxgc);
                    }
                    // GetFyData is called again for each fee group, and each group is written into
                    // its own container by its own writer.
                    foreach (FyItem item3 in (GList<FyItem>)this.GetFyItems(this.GetFbxmFees(this.GetFyData(b))))
                    {
                        XElement element24 = this.AddElement(element4, "FBXMGCZJs");
                        this.WriteFbxmFy(element24, item3);
                    }
                    foreach (FyItem item4 in (GList<FyItem>)this.GetFyItems(this.GetDpzFees(this.GetFyData(b))))
                    {
                        XElement element25 = this.AddElement(element6, "DPZhuangs");
                        this.WriteDpzFy(element25, item4);
                    }
                    foreach (FyItem item5 in (GList<FyItem>)this.GetFyItems(this.GetDpzItemFees(this.GetFyData(b))))
                    {
                        XElement element26 = this.AddElement(element7, "DPZGCMXs");
                        this.WriteDpzItemFy(element26, item5);
                    }
                    foreach (FyItem item6 in (GList<FyItem>)this.GetFyItems(this.GetDpzGcmxFees(this.GetFyData(b))))
                    {
                        XElement element27 = this.AddElement(element8, "DPZJFYs");
                        this.WriteDpzGcmxFy(element27, item6);
                    }
                    foreach (FyItem item7 in (GList<FyItem>)this.GetFyItems(this.GetDpzGcmxItemFees(this.GetFyData(b))))
                    {
                        XElement element28 = this.AddElement(element9, "JLDWs");
                        this.WriteDpzGcmxItemFy(element28, item7);
                    }
                    // This pass has no code "2" check, so item entries are written for the XmItems
                    // of every catalog.
                    foreach (Fxgc fxgc2 in b.Catalogs)
                    {
                        foreach (XmItem item8 in (GList<XmItem>)this.GetXmItems(fxgc2))
                        {
                            XElement element29 = this.AddElement(element10, "ZJCode");
                            this.WriteXmItem(element29, item8);
                        }
                    }
                    foreach (FyItem item9 in (GList<FyItem>)this.GetFyItems(this.GetDxmFees(this.GetFyData(b))))
                    {
                        XElement element30 = this.AddElement(element11, "DXXMs");
                        this.WriteDxmFy(element30, item9);
                    }
                    // On the second pass over detail fees, kind or code "01" gives an LXXMs entry
                    // with flag true. Kind or code "03" gives a DPZJFY entry with flag false. Any
                    // other fee adds nothing here.
                    foreach (FyItem item10 in (GList<FyItem>)this.GetFyItems(this.GetDetailFees(this.GetFyData(b))))
                    {
                        if (this.GetFyKind(item10) == "01" || this.GetFyCode(item10) == "01")
                        {
                            XElement element32 = this.AddElement(element12, "LXXMs");
                            this.分部信息(element32, true, item10);
                        }
                        else if (this.GetFyKind(item10) == "03" || this.GetFyCode(item10) == "03")
                        {
                            XElement element31 = this.AddElement(element12, "DPZJFY");
                            this.分部信息(element31, false, item10);
                        }
                    }
                }
                // The helper is disposed when the block ends. It is filled even when b is null.
                using (ClHzHelper helper = new ClHzHelper())
                {
                    // The summary draws from three sources, Fbfx, Csxm and Lxxm, which are
                    // combined as flags.
                    this.FillClHz(helper, b, ClHzXmLy.Fbfx | ClHzXmLy.Csxm | ClHzXmLy.Lxxm, true, true);
                    foreach (ClHzItem item11 in (List<ClHzItem>)this.GetClHzItems(helper))
                    {
                        // The ZJ code check and the exclusion check are independent, so one
                        // summary item can be written to both containers or to neither.
                        if (this.IsZjCodeItem(item11))
                        {
                            XElement element35 = this.AddElement(element13, "DPZGCMX");
                            this.WriteZjCodeClHz(element35, item11);
                        }
                        if (!this.IsExcludedItem(item11))
                        {
                            XElement element34 = this.AddElement(element14, "DXM");
                            this.WriteDxxmClHz(element34, item11);
                        }
                    }
                }
                // This keeps at least one DPZJFY under JLDWs. When no "03" fee added one, a DPZJFY
                // is written with a null fee.
                if (element12.Element("DPZJFY") == null)
                {
                    XElement element36 = this.AddElement(element12, "DPZJFY");
                    this.分部信息(element36, false, null);
                }
            }
            catch
            {
                // Whatever was thrown inside is replaced by this one exception with a fixed
                // message.
                throw new Exception("导出导则格式工程出错！");
            }
        }

        /// <summary>
        /// Writes one Fl item's entry. Num is one-based, so an item with index 0 gets Num 1.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void WriteFlItem(XElement a, FlItem b)
        {
            this.SetInt(a, "Num", this.GetIndex(b) + 1);
            this.SetString(a, "SortCode", (string)this.GetSortCode(b));
            this.SetString(a, "ScriptName", "");
        }
    }
}
