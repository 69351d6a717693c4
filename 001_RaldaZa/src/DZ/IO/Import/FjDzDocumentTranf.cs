/*
 * Builds a project Document from an exchange-file XElement. Project-level attributes and overview
 * values are read first, then each nested section element becomes a Dxgc holding Dwgc units, and
 * each unit's catalogs are filled from its child elements. The public AttributeValue field is
 * assigned partway through GenerateDocument and read by IsSpecialBzlb, so only checks made after
 * that assignment reflect the current file. When IsSpecialBzlb is true, KZJ.HJ values are copied
 * from HJ or JE at several steps, both inline and inside AppendMainCatalogTables. Appendhls
 * recurses to import nested material items.
 */
using RaldaZa.Framework.Common;
using RaldaZa.Framework.Extension;
using RaldaZa.QD2013.Model;
using RaldaZa.QD2013.QDCommon;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Xml.Linq;

namespace DZ.IO.Import
{
    /// <summary>
    ///     电子标书数据交换文件的导入，由交换文件生成工程文档。
    /// </summary>
    internal class FjDzDocumentTranf : RaldaZa.QD2013.Model.FileType.FjDzTranf, IFjDzTranf
    {
        /// <summary>
        /// Holds the raw category attribute of the file being imported, stored at the middle of
        /// GenerateDocument; it persists on the instance between imports and is cast back to string
        /// by IsSpecialBzlb.
        /// </summary>
        public object AttributeValue;

        /// <summary>
        ///     导入文件的标准类别是否为需要处理控制价的类别
        /// </summary>
        private bool IsSpecialBzlb()
        {
            // An absent or empty value gives false; otherwise this is an exact, case-sensitive
            // equality test against one table string, unlike the substring test used for the store
            // info at the end of GenerateDocument.
            if (!string.IsNullOrEmpty((string)AttributeValue) && (string)AttributeValue == ResourceStrings.StringTable.lCt3WjtfUFd(174182))
            {
                return true;
            }
            return false;
        }

        /// <summary>
        ///     费用表中缺少该费用项时增加一条
        /// </summary>
        private void EnsureFyItem(FyTable a)
        {
            // Matches only on MC, so calling this twice on the same table adds at most one item.
            if (a.FyItems.FirstOrDefault(p => p.MC == ResourceStrings.StringTable.lCt3WjtfUFd(272736)) == null)
            {
                // The new item gets its name, code and calculation base from fixed table strings;
                // no amount is set here.
                var zsm = a.FyItems.Add();
                zsm.MC = ResourceStrings.StringTable.lCt3WjtfUFd(272736);
                zsm.BH = ResourceStrings.StringTable.lCt3WjtfUFd(68576);
                zsm.JSS = ResourceStrings.StringTable.lCt3WjtfUFd(275058);
            }
        }

        /// <summary>
        ///     生成项目文档
        /// </summary>
        public Document GenerateDocument(XElement a)
        {
            Document r;
            // 辅助变量
            XElement gcxx, measures;

            //---------------------------------
            // 项目属性
            r = new Document()
            {
                FirstGuideIdent = true
            };
            // The province comes from the application setting, not from the imported file.
            r.Info.Province = AppSetting.CurProvince;
            r.Name = a.AttribAsString(ResourceStrings.StringTable.lCt3WjtfUFd(249204));
            r.GcInfo.JJLX = a.AttribAsString(ResourceStrings.StringTable.lCt3WjtfUFd(232702));
            r.PayTaxMode = QdProjectHelper.ConvertPayTaxModeToEnum(a.AttribAsString(ResourceStrings.StringTable.lCt3WjtfUFd(232678)));
            gcxx = a.Element(ResourceStrings.StringTable.lCt3WjtfUFd(255248));
            // The total amount falls back to 0 when the attribute is absent, and is later copied
            // into the overview values.
            r.JE = gcxx.AttribAs(ResourceStrings.StringTable.lCt3WjtfUFd(254782), 0d);
            // Clearing first means only values written during this import remain in the overview;
            // ApplyDocumentAttributes then fills it, and the writes below run after it, so for a
            // shared key their value is the one set last.
            r.Gcms.Gcgk.Clear();
            measures = a.Element(ResourceStrings.StringTable.lCt3WjtfUFd(249162));
            ApplyDocumentAttributes(r, measures);
            SetZsm(r, measures, ResourceStrings.StringTable.lCt3WjtfUFd(255734));
            r.Info.Ration = GetRation(a.AttribAsString(ResourceStrings.StringTable.lCt3WjtfUFd(233700)));
            r.GcInfo.GCLX = Gclx;
            r.GcInfo.BZLB = a.AttribAsString(ResourceStrings.StringTable.lCt3WjtfUFd(232690));
            // The category is swapped between two table strings: a value equal to the first is
            // stored as the second and vice versa, and any other value is kept unchanged.
            if (r.GcInfo.BZLB == ResourceStrings.StringTable.lCt3WjtfUFd(174182))
            {
                r.GcInfo.BZLB = ResourceStrings.StringTable.lCt3WjtfUFd(131710);
            }
            else if (r.GcInfo.BZLB == ResourceStrings.StringTable.lCt3WjtfUFd(131710))
            {
                r.GcInfo.BZLB = ResourceStrings.StringTable.lCt3WjtfUFd(174182);
            }

            // The overview and AttributeValue keep the unswapped attribute, so IsSpecialBzlb tests
            // the file's own value, not the swapped GcInfo.BZLB.
            r.Gcms.Gcgk.SetValueAs<string>(ResourceStrings.StringTable.lCt3WjtfUFd(232690),
                a.AttribAsString(ResourceStrings.StringTable.lCt3WjtfUFd(232690)));
            // From here on IsSpecialBzlb reflects this file; any check made before this line would
            // see the value left by an earlier import.
            AttributeValue = a.AttribAsString(ResourceStrings.StringTable.lCt3WjtfUFd(232690));
            r.Gcms.Gcgk.SetValueAs<double>(ResourceStrings.StringTable.lCt3WjtfUFd(233126), r.JE);
            if (IsSpecialBzlb())
            {
                // Under the special category the same total is also stored under a second overview
                // key.
                r.Gcms.Gcgk.SetValueAs<double>(ResourceStrings.StringTable.lCt3WjtfUFd(256192), r.JE);
            }

            //---------------------------------
            // 单项工程及单位工程
            if (gcxx != null)
            {
                // Each matching child of the project-info element becomes one Dxgc, in document
                // order, with its amount defaulting to 0.
                foreach (XElement d in gcxx.Elements(ResourceStrings.StringTable.lCt3WjtfUFd(249216)))
                {
                    Dxgc dx = r.NewItem();
                    dx.Name = d.AttribAsString(ResourceStrings.StringTable.lCt3WjtfUFd(249228));
                    dx.JE = d.AttribAs(ResourceStrings.StringTable.lCt3WjtfUFd(238276), 0d);
                    foreach (XElement dg in d.Elements(ResourceStrings.StringTable.lCt3WjtfUFd(249244)))
                    {
                        Dwgc dw = dx.NewItem();
                        dw.Name = dg.AttribAsString(ResourceStrings.StringTable.lCt3WjtfUFd(249256));
                        dw.Info.Ration = GetRation(dg.AttribAsString(ResourceStrings.StringTable.lCt3WjtfUFd(233700)));
                        // Four optional children of the unit are read; each may be null and is
                        // checked before use, and zsm and hz are handed to
                        // AppendMainCatalogTables, which handles null itself.
                        XElement dws = dg.Element(ResourceStrings.StringTable.lCt3WjtfUFd(249272));
                        XElement zs = dg.Element(ResourceStrings.StringTable.lCt3WjtfUFd(249284));
                        XElement zsm = dg.Element(ResourceStrings.StringTable.lCt3WjtfUFd(254794));
                        XElement hz = dg.Element(ResourceStrings.StringTable.lCt3WjtfUFd(256510));

                        if (dws != null)
                        {
                            foreach (XElement sa in dws.Elements())
                            {
                                // Children with these two names are skipped here; the same two
                                // names are read as property and rate-table children under the zs
                                // items below.
                                if (sa.Name == ResourceStrings.StringTable.lCt3WjtfUFd(254818) ||
                                    sa.Name == ResourceStrings.StringTable.lCt3WjtfUFd(254830))
                                {
                                    continue;
                                }

                                // Every remaining child of dws becomes a new Fxgc whose own
                                // children are imported as Fbfx items.
                                Fxgc zsgc = dw.NewItem();
                                zsgc.Name = sa.AttribAsString(ResourceStrings.StringTable.lCt3WjtfUFd(256858));
                                zsgc.JE = sa.AttribAs(ResourceStrings.StringTable.lCt3WjtfUFd(256874), 0d);
                                AppendXms(sa.Elements(), zsgc.GetXmItems(XmListType.Fbfx), zsgc, ResourceStrings.StringTable.lCt3WjtfUFd(256924));
                                if (hz == null)
                                {
                                    continue;
                                }

                                // The shared summary element is appended once for each dws child,
                                // into that Fxgc's own summary table.
                                AppendFyTable(hz, zsgc.FyTables.ZjHz().FyItems, true, false);
                                FyItem ke = zsgc.FyTables.ZjHz().FyItems.Find(p => p.MC == ResourceStrings.StringTable.lCt3WjtfUFd(256758));
                                if (ke == null)
                                {
                                    continue;
                                }

                                // The matched summary item's total is overwritten with the section
                                // amount read from the file, so the file value replaces whatever
                                // AppendFyTable produced.
                                ke.HJ = zsgc.JE;
                                if (IsSpecialBzlb())
                                {
                                    ke.KZJ.HJ = ke.HJ;
                                }
                            }
                        }

                        // This snapshot of the catalogs created above lets zs children reuse them
                        // by name; removing a match means a second zs child with the same name
                        // gets a new catalog. Example: dws made "A" and zs lists "A" twice, so the
                        // first reuses "A" and the second creates a new Fxgc.
                        List<Fxgc> fxgce = dw.Catalogs.ToList();
                        if (zs != null)
                        {
                            foreach (XElement da in zs.Elements())
                            {
                                string fxname = da.AttribAsString(ResourceStrings.StringTable.lCt3WjtfUFd(256858));
                                double zfjf = da.AttribAs(ResourceStrings.StringTable.lCt3WjtfUFd(256874), 0d);
                                Fxgc fe = fxgce.FirstOrDefault(ij => ij.Name == fxname);
                                if (fe != null)
                                {
                                    fxgce.Remove(fe);
                                }
                                else
                                {
                                    // Only a newly created catalog takes its amount from zfjf; a
                                    // reused one keeps the amount set from dws.
                                    fe = dw.NewItem();
                                    fe.Name = fxname;
                                    fe.JE = zfjf;
                                }

                                // Measure items go into the Cs list, whereas dws children went
                                // into Fbfx.
                                XElement xms = da.Element(ResourceStrings.StringTable.lCt3WjtfUFd(254806));
                                if (xms != null)
                                {
                                    AppendXms(xms.Elements(), fe.GetXmItems(XmListType.Cs), fe, ResourceStrings.StringTable.lCt3WjtfUFd(256924));
                                }

                                XElement props = da.Element(ResourceStrings.StringTable.lCt3WjtfUFd(254818));
                                if (props != null)
                                {
                                    AppendGcProps(props.Elements(), fe.PropItems);
                                }

                                XElement fl = da.Element(ResourceStrings.StringTable.lCt3WjtfUFd(254830));
                                if (fl != null)
                                {
                                    AppendGcFlTable(fl.Elements(), fe.FlTable);
                                }

                                XElement fycs = da.Element(ResourceStrings.StringTable.lCt3WjtfUFd(257384));
                                if (fycs != null)
                                {
                                    // The KZJ flag for the measure fee table follows the special
                                    // category.
                                    AppendFyTable(fycs, fe.FyTables.FyCs().FyItems, true, IsSpecialBzlb());
                                }

                                // The summary is copied only into a catalog whose summary table is
                                // still empty, so a catalog already filled from dws is not
                                // appended twice.
                                if (hz != null && !fe.FyTables.ZjHz().FyItems.Any())
                                {
                                    AppendFyTable(hz, fe.FyTables.ZjHz().FyItems, false, false);
                                }

                                // This looks up a different item name than the dws branch, and its
                                // total is set from zfjf even for reused catalogs.
                                FyItem ke = fe.FyTables.ZjHz().FyItems.Find(p => p.MC == ResourceStrings.StringTable.lCt3WjtfUFd(256776));
                                if (ke == null)
                                {
                                    continue;
                                }

                                ke.HJ = zfjf;
                                if (IsSpecialBzlb())
                                {
                                    ke.KZJ.HJ = ke.HJ;
                                }
                            }
                        }

                        // Runs for every unit, even one without dws or zs children, so each unit
                        // gets a main catalog.
                        AppendMainCatalogTables(dw, zsm, hz);
                        // Only when the unit ends up with exactly one catalog are JE values copied
                        // to KZJ.HJ across its summary, measure and other-fee tables.
                        if (IsSpecialBzlb() && dw.GetCatalogs().Count == 1)
                        {
                            GcCatalog swz = dw.GetCatalogs()[0];
                            swz.FyTables.ZjHz().FyItems.ForEachFyItems(p =>
                            {
                                p.KZJ.HJ = p.JE;
                            }, true);
                            swz.FyTables.FyCs().FyItems.ForEachFyItems(p =>
                            {
                                p.KZJ.HJ = p.JE;
                            }, true);
                            swz.FyTables.Qtf().FyItems.ForEachFyItems(p =>
                            {
                                p.KZJ.HJ = p.JE;
                            }, true);
                        }
                    }
                }
            }

            //---------------------------------
            // 控制价存储信息
            var bzlb = a.AttribAsString(ResourceStrings.StringTable.lCt3WjtfUFd(232690));
            // Store info is generated when the raw category contains a table substring, a looser
            // test than IsSpecialBzlb.
            if (!string.IsNullOrEmpty(bzlb) && bzlb.Contains(ResourceStrings.StringTable.lCt3WjtfUFd(131744)))
            {
                r.GenerateStoreInfo(StoreElementType.Kzj);
            }

            // Called last, after all items and tables have been added.
            r.OnAfterNewDocument();

            return r;
        }

        /// <summary>
        /// 导入工料机及其半成品
        /// </summary>
        /// <param name="items"></param>
        /// <param name="a"></param>
        public override void Appendhls(IEnumerable<XElement> items, HLList a)
        {
            // Materialised once so the count and the loop do not enumerate the source twice.
            var q = items as XElement[] ?? items.ToArray();
            foreach (var j in q)
            {
                var name = j.AttribAsString(ResourceStrings.StringTable.lCt3WjtfUFd(167502));
                var bh = j.AttribAsString(ResourceStrings.StringTable.lCt3WjtfUFd(167494));
                var dw = j.AttribAsString(ResourceStrings.StringTable.lCt3WjtfUFd(183704));
                // An element is skipped only when it is the sole element and its name, code and
                // unit are all empty; with two or more elements even blank ones are added.
                // Example: one attribute-less element adds nothing, but the same element beside
                // another is added.
                if (q.Count() != 1 || !string.IsNullOrEmpty(name) ||
                    !string.IsNullOrEmpty(bh) ||
                    !string.IsNullOrEmpty(dw))
                {
                    var clInfo = a.NewItem();
                    clInfo.BH = bh;
                    clInfo.MC = name;
                    clInfo.DW = dw;
                    clInfo.GG = j.AttribAsString(ResourceStrings.StringTable.lCt3WjtfUFd(183684));
                    clInfo.LB =
                        ClUtils.DzClLb2Cllb(j.AttribAsString(ResourceStrings.StringTable.lCt3WjtfUFd(193078)),
                            name);
                    clInfo.Gyfs =
                        ClUtils.DzGyfs2Gyfs(j.AttribAsString(ResourceStrings.StringTable.lCt3WjtfUFd(248990)));
                    clInfo.JcSl = j.AttribAs(ResourceStrings.StringTable.lCt3WjtfUFd(235286), 0d);
                    clInfo.DJ = j.AttribAs(ResourceStrings.StringTable.lCt3WjtfUFd(181454), 0d);
                    clInfo.HJ = j.AttribAs(ResourceStrings.StringTable.lCt3WjtfUFd(248198), 0d);
                    clInfo.Zycl = j.AttribAs(ResourceStrings.StringTable.lCt3WjtfUFd(249002), false);
                    clInfo.YBH = j.AttribAsString(ResourceStrings.StringTable.lCt3WjtfUFd(232754));
                    clInfo.CLINFOBH = j.AttribAsString(ResourceStrings.StringTable.lCt3WjtfUFd(254464));
                    // Called only after quantity, price and total have all been assigned.
                    clInfo.UpdateJe();
                    var xms = j.Element(ResourceStrings.StringTable.lCt3WjtfUFd(249014));
                    if (xms != null)
                    {
                        // Nested items go into the new item's BcpItems, and the same single-blank
                        // rule applies at each level.
                        Appendhls(xms.Elements(), clInfo.BcpItems);
                    }
                }
            }
        }

        /// <summary>
        /// 导入单位工程主目录的费用表，目录不存在时新建
        /// </summary>
        /// <param name="b"></param>
        /// <param name="qtxs"></param>
        /// <param name="izG"></param>
        private void AppendMainCatalogTables(Dwgc b, XElement qtxs, XElement izG)
        {
            // Evaluated once and captured by the local function, so all four tables use the same
            // flag.
            var assignKzj = IsSpecialBzlb();

            void AppendCatalogTables(GcCatalog AFxgc, XElement AQtxs)
            {
                // Without the element no tables are appended, but the main catalog has still been
                // chosen or created.
                if (AQtxs == null)
                {
                    return;
                }

                // Only the other-fee and provisional-sum tables receive the KZJ flag; the last two
                // always get false.
                AppendFyTable(AQtxs.Element(ResourceStrings.StringTable.lCt3WjtfUFd(257552)), AFxgc.FyTables.Qtf().FyItems, true,
                    assignKzj);

                AppendFyTable(AQtxs.Element(ResourceStrings.StringTable.lCt3WjtfUFd(257588)), AFxgc.FyTables.Zlj().FyItems, false,
                    assignKzj);

                AppendFyTable(AQtxs.Element(ResourceStrings.StringTable.lCt3WjtfUFd(242010)), AFxgc.FyTables.Zygczgj().FyItems, true,
                    false);

                AppendFyTable(AQtxs.Element(ResourceStrings.StringTable.lCt3WjtfUFd(254854)), AFxgc.FyTables.Zcbfwf().FyItems, false,
                    false);
            }

            GcCatalog gMuB;
            // A lone catalog is treated as the main one whatever its name; otherwise it is
            // searched for by name and created if absent.
            if (b.GetCatalogs().Count == 1)
            {
                gMuB = b.GetCatalogs()[0];
            }
            else
            {
                gMuB = b.FindCatalog<GcCatalog>(ElementType.All,
                    AFxgc => AFxgc.Name == ResourceStrings.StringTable.lCt3WjtfUFd(256536), false);
                if (gMuB == null)
                {
                    gMuB = b.NewItem(ResourceStrings.StringTable.lCt3WjtfUFd(256536));
                    // Only a newly created main catalog is seeded from the summary element, and
                    // only when the unit has one.
                    if (izG != null)
                    {
                        AppendFyTable(izG.Elements(), gMuB.FyTables.ZjHz().FyItems, true, false);
                    }
                    if (assignKzj)
                    {
                        // Under the special category the named summary item and its nested items
                        // have JE copied to KZJ.HJ, but only for a catalog created here.
                        var taUwN = gMuB.FyTables.ZjHz().FyItems
                            .FirstOrDefault(p => p.MC == ResourceStrings.StringTable.lCt3WjtfUFd(254866));
                        if (taUwN != null)
                        {
                            taUwN.KZJ.HJ = taUwN.JE;
                            taUwN.FyItems.ForEachFyItems(p =>
                                {
                                    p.KZJ.HJ = p.JE;
                                }, true
                            );
                        }
                    }
                }
            }

            // Runs whether the catalog was found or created, so an existing main catalog still
            // receives these tables.
            AppendCatalogTables(gMuB, qtxs);
        }

        /// <summary>
        /// 将工程概况节点的属性写入工程概况
        /// </summary>
        public void ApplyDocumentAttributes(Document a, XElement b)
        {
            XElement gcgk, ou13yel;
            // Every attribute of the two child elements is stored as a string keyed by its name;
            // the second element is applied after the first, so a repeated name ends with the
            // second element's value.
            gcgk = b.Element(ResourceStrings.StringTable.lCt3WjtfUFd(255334));
            if (gcgk != null)
            {
                foreach (var attribute in gcgk.Attributes())
                {
                    a.Gcms.Gcgk.SetValueAs<string>(attribute.Name.ToStr(), attribute.Value);
                }
            }

            ou13yel = b.Element(ResourceStrings.StringTable.lCt3WjtfUFd(254880));
            if (ou13yel != null)
            {
                foreach (var sonNi in ou13yel.Attributes())
                {
                    a.Gcms.Gcgk.SetValueAs<string>(sonNi.Name.ToStr(), sonNi.Value);
                }
            }
        }
    }
}
