/*
 * Applies or reverts configured adjustments to the composite unit price fee tables (FyZhdj) of the
 * project's catalogs. The configuration is read lazily from XML on first access, either from an
 * element embedded in Element or from DataFile. Each config item is matched to a table row by BL.
 * When IsExec is true, missing rows are created under a parent row found by FBL and existing rows
 * are overwritten. When IsExec is false, rows are deleted or their fields reset. Both the
 * single-table entry point and the whole-document walk filter catalogs through IsMatchedCatalog
 * and, when the independent fee is enabled, recompute rates and push them back into the table.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Xml.Linq;
using RaldaZa.QD2013.Model;
using RaldaZa.QD2013.QDCommon;
using RaldaZa.QD2013.QDCommon.枚举;

namespace RaldaZa.QD2013.QDBusiness.文件调整.Derived_WjtzXm
{
    /// <summary>
    /// ZHDJ文件调整
    /// </summary>
    public class ZhdjWjtzXm : WjtzXm
    {
        /// <summary>
        /// 调整配置列表
        /// </summary>
        private List<ZhdjWjtzXmCfgItem> mZhdjWjtzXmCfgItems;
        /// <summary>
        /// Reading the getter calls LoadDataFile first, so callers never see the list before
        /// loading. While loading keeps failing, it returns an empty list.
        /// </summary>
        public List<ZhdjWjtzXmCfgItem> ZhdjWjtzXmCfgItems
        {
            get { LoadDataFile(); return mZhdjWjtzXmCfgItems; }
            set { mZhdjWjtzXmCfgItems = value; }
        }

        /// <summary>
        /// 是否启用独立资源费
        /// </summary>
        private bool mUseIndepConsortion = false;

        /// <summary>
        /// 不参与调整的定额名称
        /// </summary>
        private string mIndepConsortionMc = null;
        /// <summary>
        /// 参与调整的区域代码
        /// </summary>
        private string mIndepConsortionBm = null;

        /// <summary>
        /// Region codes in mIndepConsortionBm are matched only when wrapped in this separator on
        /// both sides.
        /// </summary>
        private const string BmSeparator = ",";

        /// <summary>
        /// Loads at most once per instance. Loaded is set only at the end of a successful pass.
        /// </summary>
        public override void LoadDataFile()
        {//加载调整文件
            if (Loaded)
            {
                return;
            }

            // The list is recreated before parsing, so a failed or empty load still leaves a
            // non-null, empty list.
            mZhdjWjtzXmCfgItems = new List<ZhdjWjtzXmCfgItem>();
            try
            {
                // With no DataFile, the configuration comes from a child element of this item's
                // own XML. Otherwise it is read from the external file.
                XElement re = null;
                if (DataFile == null)
                {
                    re = Element.Element(XmlNames.DSF_Wjtx_Shujv) as XElement;
                }
                else
                {
                    re = XElement.Load(DataFile) as XElement;
                }

                if (re == null)
                {
                    // A missing root leaves Loaded false, so every later access to
                    // ZhdjWjtzXmCfgItems tries to load again.
                    return;
                }

                // All three root attributes are optional. Absent ones keep the defaults: false,
                // null and null.
                if (re.Attribute(XmlNames.DSF_Wjtx_UseIndepConsortion) != null)
                {
                    // Boolean.Parse throws on text other than true/false. The catch below then
                    // swallows it, and Loaded stays false.
                    mUseIndepConsortion = Boolean.Parse(re.Attribute(XmlNames.DSF_Wjtx_UseIndepConsortion).Value);
                }

                if (re.Attribute(XmlNames.DSF_Wjtx_IndepConsortionMc) != null)
                {
                    mIndepConsortionMc = (string)re.Attribute(XmlNames.DSF_Wjtx_IndepConsortionMc).Value;
                }

                if (re.Attribute(XmlNames.DSF_Wjtx_IndepConsortionBm) != null)
                {
                    mIndepConsortionBm = (string)re.Attribute(XmlNames.DSF_Wjtx_IndepConsortionBm).Value;
                }
                foreach (XElement el in re.Elements(XmlNames.DSF_Wjtx_WjtzXmCfg))
                {
                    ZhdjWjtzXmCfgItem item = new ZhdjWjtzXmCfgItem(el);
                    // ZDY is set from its own attribute after construction. Without the attribute,
                    // it keeps whatever the constructor gave it.
                    if (el.Attribute(XmlNames.DSF_Wjtx_ZDY) != null)
                    {
                        item.ZDY = Boolean.Parse((string)el.Attribute(XmlNames.DSF_Wjtx_ZDY).Value);
                    }
                    mZhdjWjtzXmCfgItems.Add(item);
                }
                Loaded = true;
            }
            catch
            { }
        }

        /// <summary>
        /// 执行单元文件调整
        /// </summary>
        /// <param name="element">当前需要调整的工程或者SubElement</param>
        public override void DoExecWjtz(Element element)
        {
            // Handles one element. XmItem only gets its composite price recalculated, and other
            // elements act only if they are a composite unit price fee table.
            if (element == null) { return; }

            if (element is XmItem)
            {
                var xmItem = element as XmItem;
                xmItem.ToCalcedZhDjCx(true);
                return;
            }

            FyTable vFyTable = element as FyTable;
            if (vFyTable == null)
            {
                return;
            }

            if (vFyTable.FyType != FyTableType.FyZhdj)
            { return; }

            // Only tables from a project whose region equals Area are adjusted. An empty Area
            // matches any region.
            if (ZhdjWjtzXmCfgItems == null) { return; }

            if (!string.IsNullOrEmpty(Area) && Area != Document.GcInfo.Region)
            {//如果不是当前项目定额区域，则不调整
                return;
            }

            // The summary mode picks the owning catalog. In unit-project mode it is the nearest
            // Dwgc, and in project mode the nearest Fxgc. In any other mode tGc stays null and
            // nothing is done.
            GcCatalog tGc = null;
            if (AppSetting.CurCalcHzFs == 工程汇总方式.单位工程)
            {
                tGc = vFyTable.ReversalParent<Dwgc>(false);
            }
            else if (AppSetting.CurCalcHzFs == 工程汇总方式.项目)
            {
                tGc = vFyTable.ReversalParent<Fxgc>(false);
            }

            if (tGc == null)
            {
                return;
            }

            if (!IsMatchedCatalog(tGc))
            {
                return;
            }

            // Config items are processed in list order. An item can only attach to a row that
            // earlier items or existing data have already made findable by FBL.
            foreach (var tItem in ZhdjWjtzXmCfgItems)
            {
                FyItem willSetItem = FindElementByBL(tItem, vFyTable);
                if (IsExec)
                {
                    if (willSetItem == null)
                    {
                        // A row missing in the table is created only if its FBL parent exists and
                        // any XMLB region restriction matches. Otherwise the item is skipped.
                        willSetItem = SetAdjustWjtzm(tItem, vFyTable);
                        if (willSetItem == null)
                        {
                            continue;
                        }
                        willSetItem.BH = tItem.BH;
                        willSetItem.MC = tItem.MC;
                        willSetItem.XTFL = tItem.FL;
                        willSetItem.FL = tItem.FL;
                        willSetItem.IsCustomFl = tItem.ZDY;
                        willSetItem.JSS = tItem.JSS;
                        willSetItem.BL = tItem.BL;
                        willSetItem.FLBL = tItem.QFBL;
                        willSetItem.JXBL = tItem.JXBL;
                        // The Add memento is generated after all fields are copied, so it captures
                        // the filled-in row.
                        MementoMonitorVistor.Notify(() => willSetItem.GenerateMemento(MementoKind.Add));
                        willSetItem.SetCalced(false, true);
                    }
                    else
                    {
                        // JSS is always overwritten on an existing row. The other fields change
                        // only when configured: a non-zero FL, or non-empty JXBL, BL and QFBL. For
                        // example, FL = 0 keeps the row's current rate.
                        willSetItem.JSS = tItem.JSS;
                        if (Math.Abs(tItem.FL) > double.Epsilon)
                        {
                            willSetItem.FL = tItem.FL;
                        }
                        if (!string.IsNullOrEmpty(tItem.JXBL))
                        {
                            willSetItem.JXBL = tItem.JXBL;
                        }
                        if (!string.IsNullOrEmpty(tItem.BL))
                        {
                            willSetItem.BL = tItem.BL;
                        }
                        if (!string.IsNullOrEmpty(tItem.QFBL))
                        {
                            willSetItem.FLBL = tItem.QFBL;
                        }
                    }
                }
                else
                {
                    // In restore mode a row that does not exist has nothing to undo.
                    if (willSetItem == null)
                    {
                        continue;
                    }
                    //复原操作
                    if (tItem.AllowDel)
                    {
                        MementoMonitorVistor.Notify(() => willSetItem.GenerateMemento(MementoKind.Delete));
                        willSetItem.RemoveThis();
                    }
                    else
                    {
                        if (!string.IsNullOrEmpty(tItem.ResetBl))
                        {
                            willSetItem.BL = tItem.ResetBl;
                        }
                        if (!string.IsNullOrEmpty(tItem.ResetJss))
                        {
                            willSetItem.JSS = tItem.ResetJss;
                        }
                        if (!string.IsNullOrEmpty(tItem.ResetQFBL))
                        {
                            willSetItem.FLBL = tItem.ResetQFBL;
                        }
                        if (Math.Abs(tItem.ResetFl) > double.Epsilon)
                        {
                            willSetItem.FL = tItem.ResetFl;
                        }
                    }
                    // After each restored item, the catalog and all its XmItems are marked
                    // uncalculated so totals are recomputed.
                    tGc.SetCalced(false, true);
                    tGc.ForEachXmItems(t => t.SetCalcState(false), true, true);
                }
            }

            // With the independent consortium fee in use, rates are recomputed and pushed back
            // into this table, and each nested catalog's rates into its own composite-price table
            // (a catalog without one is skipped).
            if (mUseIndepConsortion)
            {
                tGc.Qf(false);
                vFyTable.ResetFl(tGc.GetFlTable(), null, false);
                tGc.ForEachCatalogs<GcCatalog>(p => { p.Qf(false); p.FyTables.Zhdj()?.ResetFl(p.GetFlTable(), null, false); }, true, true);
            }
        }

        /// <summary>
        /// Creates an empty child row for config item a under the row whose BL equals a.FBL. The
        /// caller fills in its fields.
        /// </summary>
        private FyItem SetAdjustWjtzm(ZhdjWjtzXmCfgItem a, FyTable c)
        {
            if (a == null || c == null)
            {
                return null;
            }

            //限定区域的条目，只在当前区域添加
            if (!string.IsNullOrEmpty(a.XMLB))
            {
                var xzxx = a.XMLB;
                var dwgc = c.ReversalParent<Dwgc>(true);
                {
                    var dqdy = dwgc == null ? null : dwgc.GetProps(false).Find(p => p.Name == "qydm");
                    if (xzxx != (dqdy == null ? null : dqdy.Value))
                    {
                        return null;
                    }
                }
            }

            FyItem level = NewElementByBM(a.FBL, c);
            if (level == null)
            {
                return null;
            }
            return level.FyItems.Add();
        }


        /// <summary>
        /// Searches every row of table b, including nested rows, for BL equal to a, ignoring case.
        /// For example, "ab" matches "AB". If several rows match, the last one visited wins.
        /// </summary>
        private FyItem NewElementByBM(string a, FyTable b)
        {
            string bl = a;
            if (string.IsNullOrEmpty(bl) || b == null)
            {
                return null;
            }

            FyItem findedItem = null;
            b.FyItems.ForEachFyItems(p =>
            {
                if (!string.IsNullOrEmpty(p.BL) && p.BL.ToUpper() == bl.ToUpper())
                {
                    findedItem = p;
                }
            }, true);
            return findedItem;
        }

        /// <summary>
        /// Config items are found in a table by their own BL. SetAdjustWjtzm uses FBL with the same
        /// search to find the parent.
        /// </summary>
        private FyItem FindElementByBL(ZhdjWjtzXmCfgItem a, FyTable b)
        {
            return NewElementByBM(a.BL, b);
        }
        /// <summary>
        /// Whole-document variant. It records this item's name and exec state in Document.Jjyj,
        /// then adjusts every catalog, nested ones included.
        /// </summary>
        public override void DoExecWjtz()
        {
            if (ZhdjWjtzXmCfgItems == null) { return; }

            if (!string.IsNullOrEmpty(Area) && Area != Document.GcInfo.Region)
            {//如果不是当前项目定额区域，则不调整
                return;
            }

            // Recorded before any catalog is touched and before the region-only early returns
            // above, so a skipped region leaves no record.
            Document.Jjyj.SetWjtzXm(this.Name, IsExec);

            Action<GcCatalog> action = AdjustCatalog;
            Document.ForEachCatalogs(action, true, true);
        }

        private void AdjustCatalog(GcCatalog p)
        {
            GcCatalog gc = null;
            // In unit-project mode both Dwgc and Fxgc catalogs are adjusted, each with its own
            // table. In project mode only Fxgc catalogs are adjusted.
            if (AppSetting.CurCalcHzFs == 工程汇总方式.单位工程)
            {
                if (p is Dwgc || p is Fxgc)
                {
                    gc = p;
                }
            }
            else if (AppSetting.CurCalcHzFs == 工程汇总方式.项目)
            {
                if (p is Fxgc)
                {
                    gc = p;
                }
            }

            if (gc == null)
            {
                return;
            }

            if (!IsMatchedCatalog(gc))
            {
                return;
            }

            // The catalog may lack a composite price table. The lookups below then return null and
            // no rows are created.
            var vfyDj = gc.FyTables.Zhdj();
            foreach (var tItem in ZhdjWjtzXmCfgItems)
            {
                FyItem willSetItem = FindElementByBL(tItem, vfyDj);
                if (IsExec)
                {
                    if (willSetItem == null)
                    {
                        willSetItem = SetAdjustWjtzm(tItem, vfyDj);
                        if (willSetItem == null)
                        {
                            continue;
                        }
                        willSetItem.BH = tItem.BH;
                        willSetItem.MC = tItem.MC;
                        willSetItem.XTFL = tItem.FL;
                        willSetItem.FL = tItem.FL;
                        willSetItem.IsCustomFl = tItem.ZDY;
                        willSetItem.JSS = tItem.JSS;
                        willSetItem.BL = tItem.BL;
                        willSetItem.JXBL = tItem.JXBL;
                        willSetItem.FLBL = tItem.QFBL;
                        // Besides the fields copied in the single-table path, new rows here also
                        // get XMBM from the config.
                        willSetItem.XMBM = tItem.XMBM;
                        MementoMonitorVistor.Notify(() => willSetItem.GenerateMemento(MementoKind.Add));
                        willSetItem.SetCalced(false, true);
                    }
                    else
                    {
                        willSetItem.JSS = tItem.JSS;
                        if (Math.Abs(tItem.FL) > double.Epsilon)
                        {
                            willSetItem.FL = tItem.FL;
                        }
                        if (!string.IsNullOrEmpty(tItem.JXBL))
                        {
                            willSetItem.JXBL = tItem.JXBL;
                        }
                        if (!string.IsNullOrEmpty(tItem.BL))
                        {
                            willSetItem.BL = tItem.BL;
                        }
                        if (!string.IsNullOrEmpty(tItem.QFBL))
                        {
                            willSetItem.FLBL = tItem.QFBL;
                        }
                    }
                }
                else
                {
                    if (willSetItem == null)
                    {
                        continue;
                    }
                    //复原操作
                    if (tItem.AllowDel)
                    {
                        MementoMonitorVistor.Notify(() => willSetItem.GenerateMemento(MementoKind.Delete));
                        willSetItem.RemoveThis();
                    }
                    else
                    {
                        if (!string.IsNullOrEmpty(tItem.ResetBl))
                        {
                            willSetItem.BL = tItem.ResetBl;
                        }
                        if (!string.IsNullOrEmpty(tItem.ResetJss))
                        {
                            willSetItem.JSS = tItem.ResetJss;
                        }
                        if (!string.IsNullOrEmpty(tItem.ResetQFBL))
                        {
                            willSetItem.FLBL = tItem.ResetQFBL;
                        }
                        if (Math.Abs(tItem.ResetFl) > double.Epsilon)
                        {
                            willSetItem.FL = tItem.ResetFl;
                        }
                    }
                    gc.SetCalced(false, true);
                    gc.ForEachXmItems(t => t.SetCalcState(false), true, true);
                }
            }

            // Recomputes only this catalog's rates. Nested catalogs are reached by the document
            // walk itself.
            if (mUseIndepConsortion)
            {
                gc.Qf(false);
                vfyDj.ResetFl(gc.GetFlTable(), null, false);
            }
        }

        /// <summary>
        /// Decides whether catalog a takes part. A null catalog is accepted.
        /// </summary>
        private bool IsMatchedCatalog(GcCatalog a)
        {
            if (a == null)
            {
                return true;
            }

            // The catalog is excluded when its unit project's ration name is a substring of
            // mIndepConsortionMc. For example, with Mc "AB,CD", a ration "CD" is excluded.
            var dwgc = a.ReversalParent<Dwgc>(true);
            if (dwgc != null && !string.IsNullOrEmpty(mIndepConsortionMc))
            {
                var ration = dwgc.Info.Ration;
                if (!string.IsNullOrEmpty(ration) && mIndepConsortionMc.Contains(ration))
                {
                    return false;
                }
            }

            // With no region list, no "qydm" property, or an empty code, the catalog is accepted.
            if (string.IsNullOrEmpty(mIndepConsortionBm))
            {
                return true;
            }

            var qydm = a.PropItems.Find(p => p.Name == "qydm");
            if (qydm == null)
            {
                return true;
            }

            string code = qydm.Value;
            if (string.IsNullOrEmpty(code))
            {
                return true;
            }

            // The trimmed code must appear between separators. For example, with Bm ",11,12,", the
            // code " 12 " gives ",12," and matches. A list without leading and trailing commas can
            // never match its first or last code.
            if (mIndepConsortionBm.Contains(BmSeparator + code.Trim() + BmSeparator))
            {
                return true;
            }

            return false;
        }
    }
}
