/*
 * Builds a new Document by walking an imported XML project tree. The root's attributes fill
 * project-level settings; each xdxinfo element becomes a Dxgc and each nested dwinfo becomes a
 * Dwgc. Each Dwgc is filled with fee tables, sub-section items, measure items and material tables.
 * The method relies on the lists, managers and flags inherited from YnDzTranf. Those are reset or
 * set before the tree walk and read by the Append helpers during it. Whole-document passes (Cx
 * data, Gcgk, resources, optional Zb processing, calculation) run only after every unit has been
 * built.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using RaldaZa.QD2013.Model;
using System.ComponentModel;
using System.Xml.Linq;
using System.Windows.Forms;
using System.Collections;
using RaldaZa.QD2013.DataProcess;
using RaldaZa.Framework.Common;
using RaldaZa.Framework.Extension;
using RaldaZa.QD2013.DataProcess.JmzxRuler;
using RaldaZa.QD2013.DataProcess.Jliang;
using System.Web;

namespace RaldaZa.QD2013.QDBusiness.文件类型转换
{
    public partial class 导入云南导则20200729 : YnDzTranf, IFjDzTranf
    {
        /// <summary>
        /// Nothing is returned until the final Calculate and ProcessDocuemntFinish have run. The
        /// Append helpers it calls write into the collections it resets first, so it depends on
        /// that reset on every call.
        /// </summary>
        public Document GenerateDocument(XElement element)
        {
            string xh;
            // These shared lists are recreated so that entries from an earlier import are not
            // carried into this document.
            BkjzList = new List<BkjzInfo>();
            BkjzListForXmBm = new List<BkjzInfo>();
            FyItemInfoList = new List<FyItemInfo>();
            QtfInfoList = new List<FyItemInfo>();
            InitImport();
            IsImportYnDz = element.Attrib("工程根节点").IsEqFirst("云南定额");
            Document document = new Document();
            document.GcProperty.CreateTime = DateTime.Now;
            document.QdProperty.Code = "str272622";
            document.Name = element.Attrib("工程名称");
            JjGfDate = element.AttribAs<int>("str272638", 0);
            // IsZb is true when the attribute is 0 or absent, because the default passed in is 0.
            // That flag later decides whether ProcessZbDocument runs.
            IsZb = element.AttribAs<int>("str272656", 0) == 0;
            bool isNewFile = element.AttribAs<bool>("str272002", false);
            document.QdProperty.Standard = "str229946";
            document.Remark = element.Attrib("str272676");
            document.Modified = false;
            SetDateByAddInfo(document, element.Element("str272026"));
            Qy = LoadQy(element.Attrib("str272706"), CxProjectData);
            string version = SoftVersion.Current.ToString();

            // The Gcgk entry is created with its display and group names only when missing,
            // otherwise just its value is overwritten. Either way it receives the DeRgf that the
            // document holds at this point. The per-project amounts are added to DeRgf in the loop
            // further down.
            if (document.Gcms.Gcgk.Find(c => c.JyEquals("str233126")) == null)
            {
                document.Gcms.Gcgk.SetValueAs<double>("str233126", document.DeRgf);
                document.Gcms.Gcgk.Find(c => c.JyEquals("str233126")).DisplayName = "str272736";
                document.Gcms.Gcgk.Find(c => c.JyEquals("str233126")).GroupName = "str234728";
            }
            else
            {
                document.Gcms.Gcgk.Find(c => c.JyEquals("str233126")).Value = document.DeRgf.ToString();
            }

            // The second Gcgk entry is only maintained when IsZbKzj is set, using the same
            // create-or-update pattern.
            if (IsZbKzj)
            {
                if (document.Gcms.Gcgk.Find(c => c.JyEquals("str256192")) == null)
                {
                    document.Gcms.Gcgk.SetValueAs<double>("str256192", document.DeRgf);
                    document.Gcms.Gcgk.Find(c => c.JyEquals("str256192")).DisplayName = "str131610";
                    document.Gcms.Gcgk.Find(c => c.JyEquals("str256192")).GroupName = "str166642";
                }
                else
                {
                    document.Gcms.Gcgk.Find(c => c.JyEquals("str256192")).Value = document.DeRgf.ToString();
                }
            }

            document.UpdateGcgk();
            document.InitProperties();
            // This call passes the root element itself; the earlier call passed its named child
            // element.
            SetDateByAddInfo(document, element);
            // The listing manager is built after InitProperties, so it reads the ListingName that
            // is current after that call.
            ListingManager = new ListingNavigationManager(document.QdProperty.ListingName);

            // xh is a position key that grows at each level by a separator and the running index.
            // It is passed by ref to AppendFxgcItem and used as a key by ApplyCxData.
            xh = "str31918";
            int dxIndex = 1;
            foreach (XElement xdx in element.Elements("xdxinfo"))
            {
                xh = xh + "str108" + dxIndex;
                dxIndex++;
                Dxgc dxgc = document.NewItem();
                dxgc.Name = xdx.Attrib("工程名称");
                dxgc.DeRgf = xdx.AttribAs<double>("定额人工费总计", 0d);
                // Document DeRgf is the running sum of each single project's 定额人工费总计, defaulting
                // to 0 when the attribute is absent.
                document.DeRgf = document.DeRgf + dxgc.DeRgf;

                int dwIndex = 1;
                foreach (XElement dwx in xdx.Elements("dwinfo"))
                {
                    xh = xh + "str108" + dwIndex;
                    dwIndex++;
                    Dwgc dwgc = dxgc.NewItem();
                    dwgc.Name = dwx.Attrib("工程名称");
                    dwgc.DeRgf = dwx.AttribAs<double>("定额人工费总计", 0d);
                    // The ration is resolved from the unit's attribute before the ration
                    // navigation manager is created, because that manager is built from the
                    // resulting RationName.
                    dwgc.GcProperty.Ration = GetRation(dwx.AttribAs<int>("str272114", 0));
                    RationManager = new RationNavigationManager(dwgc.GcProperty.RationName);
                    var allResource = GetAllResource(dwx.Element("str272138"));

                    XElement zjhzEle = dwx.Element("str272158");
                    // Without this element the unit keeps only its name, DeRgf and ration. None of
                    // its tables or items are imported.
                    if (zjhzEle != null)
                    {
                        AppendFyTable(zjhzEle.Elements(), (FyList)dwgc.FyTables.FyZjhz.Items, FyTableType.FyZjhz, true, null);
                        AppendExtInfo(dwgc, dwx);

                        XElement fxEle = dwx.Element("str272176");
                        IEnumerable<XElement> fbList = fxEle.Elements("str272194");
                        IEnumerable<XElement> xmList = fxEle.Elements("str272212");
                        int fbIndex = 1;
                        // With section elements present, each one becomes an Fxgc. Otherwise a
                        // single Fxgc named after the unit receives every item directly.
                        if (fbList.Any())
                        {
                            foreach (XElement fb in fbList)
                            {
                                xh = xh + "str108" + fbIndex;
                                fbIndex++;
                                Fxgc fxgc = dwgc.NewItem();
                                fxgc.Name = fb.Attrib("工程名称");
                                // Sections with nested sections, or any section when IsCx is
                                // false, go through AppendFxgcItem. Only leaf sections in Cx mode
                                // take the branch that applies Cx data, appends items and
                                // calculates here.
                                if (fb.Elements("str272194").Any())
                                {
                                    AppendFxgcItem(fb, fxgc, ref xh, allResource);
                                }
                                else if (!IsCx)
                                {
                                    AppendFxgcItem(fb, fxgc, ref xh, allResource);
                                }
                                else
                                {
                                    if (CxProjectData.HasData)
                                    {
                                        fxgc.ApplyCxData(CxProjectData, xh);
                                    }
                                    AppendXms(fxgc, fb.Elements("str272212"), (XmList)fxgc.Xms, allResource, null);
                                    fxgc.Calculate();
                                }
                            }
                        }
                        else
                        {
                            Fxgc fxgc = dwgc.NewItem();
                            fxgc.Name = dwgc.Name;
                            AppendXms(fxgc, xmList, (XmList)fxgc.Xms, allResource, null);
                        }

                        XElement csEle = dwx.Element("str272228");
                        AppendFyTable(csEle.Elements(), (FyList)dwgc.FyTables.FyCs().Items, FyTableType.FyCs, true, dwgc);

                        XElement csxmEle = dwx.Element("str272258");
                        // Measure children are matched by element name. A group element adds its
                        // subtotal row and then its child items tagged with the group's 工程名称. A
                        // single item is wrapped in a one-element list. Children with any other
                        // name are skipped.
                        foreach (XElement cs in csxmEle.Elements())
                        {
                            if (cs.Name == "str272288")
                            {
                                AppendXmGsxj(cs, (XmList)dwgc.CsXms);
                                AppendXms(dwgc, cs.Elements("str272318"), (XmList)dwgc.CsXms, allResource, cs.Attrib("工程名称"));
                                // The unit is recalculated after each measure child rather than
                                // once after the loop.
                                dwgc.Calculate();
                            }
                            else if (cs.Name == "str272318")
                            {
                                List<XElement> csList = new List<XElement>();
                                csList.Add(cs);
                                AppendXms(dwgc, csList, (XmList)dwgc.CsXms, allResource, null);
                                dwgc.Calculate();
                            }
                        }

                        XElement qtEle = dwx.Element("str272346");
                        if (qtEle != null)
                        {
                            AppendFyTable(qtEle.Elements("str269362"), (FyList)dwgc.FyTables.FyQt.Items, FyTableType.FyQt, true, null);
                        }
                        XElement zljEle = dwx.Element("str272370");
                        if (zljEle != null)
                        {
                            AppendFyTable(zljEle.Elements("str272746"), (FyList)dwgc.FyTables.FyZlj.Items, FyTableType.FyZlj, true, null);
                        }
                        XElement clEle = dwx.Element("str272416");
                        if (clEle != null)
                        {
                            AppendFyTable(clEle.Elements("str272790"), (FyList)dwgc.FyTables.FyClGcSbZgj.Items, FyTableType.FyClGcSbZgj, true, null);
                            // The material fee rows come from the matching child elements, while
                            // the material table itself receives every child of the same element.
                            AppendZgMaterialTable(dwgc, clEle.Elements());
                        }
                        XElement zyEle = dwx.Element("str272478");
                        if (zyEle != null)
                        {
                            AppendFyTable(zyEle.Elements(), (FyList)dwgc.FyTables.FyZyzgj.Items, FyTableType.FyZyzgj, true, null);
                        }
                        XElement jrgEle = dwx.Element("str272532");
                        AppendJrg(jrgEle.Elements("str272850"), (XmList)dwgc.JrgXms, allResource);
                        XElement zcbEle = dwx.Element("str272560");
                        // The ?. operator passes null to AppendFyTable when the element is
                        // missing. This differs from the checked blocks above, which skip the call
                        // entirely.
                        AppendFyTable(zcbEle?.Elements(), (FyList)dwgc.FyTables.FyZcbfwf.Items, FyTableType.FyZcbfwf, true, null);
                        XElement zxjsEle = dwx.Element("str272876");
                        AppendFyTable(zxjsEle?.Elements(), (FyList)dwgc.FyTables.ZxjsCsZgj.Items, FyTableType.ZXJSCSZGJ, true, null);
                        XElement hzEle = dwx.Element("str272944");
                        // These rows go into the same FyZjhz list filled at the start of the unit,
                        // this time passing the unit itself.
                        AppendFyTable(hzEle?.Elements(), (FyList)dwgc.FyTables.FyZjhz.Items, FyTableType.FyZjhz, true, dwgc);
                        XElement minEle = dwx.Element("str272980");
                        AppendMinMaterialTable(dwgc, minEle?.Elements());
                        // Fee tables are refreshed only after all tables and items of the unit are
                        // appended, and before the report templates are set.
                        dwgc.UpdateFyTables();
                        设置报表模板(dwgc, document, version, isNewFile);
                    }
                }
            }

            // The finishing passes work on the complete tree. Cx data is applied document-wide
            // before resources are refreshed, and the full Calculate comes after the optional Zb
            // processing.
            document.ApplyCxData(CxProjectData);
            SpFyDy(document);
            ProcessGcgk(document);
            document.RefreshResources();
            if (IsZb)
            {
                ProcessZbDocument(document);
            }
            document.Calculate();
            ProcessDocuemntFinish(document);
            return document;
        }
    }
}
