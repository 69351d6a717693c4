/*
 * Reads a list of property definitions from XML and adds them to, or removes them from, the
 * property lists of project catalogs. The definitions come either from a separate data file under
 * FlashReport/Config or from the item's own Config child. They are parsed lazily through the
 * FytjWjtzXmCfgItem getter. When IsExec is true, each definition whose Bl is missing from a
 * catalog is added; when false, any matching property is removed and the catalog is recalculated.
 * A catalog is changed only if the configured region and project-type filter allow it. Changes
 * apply either to one given element or to every unit or sub-item catalog of the Document.
 */
using System;
using System.Xml.Linq;
using System.Collections.Generic;
using System.Linq;
using RaldaZa.Framework.Extension;
using RaldaZa.QD2013.Model;
using RaldaZa.QD2013.QDCommon;
using RaldaZa.QD2013.QDCommon.枚举;

namespace RaldaZa.QD2013.QDBusiness.文件调整.Derived_WjtzXm
{
    /// <summary>
    /// 纯动态项目文件调整
    /// </summary>
    public class FytjXmWjtzXm : WjtzXm
    {
        #region 属性
        private static List<GcProp> _GcPropList2 = null;
        public static List<GcProp> GcPropList2
        {
            get { return _GcPropList2; }
            set { _GcPropList2 = value; }
        }

        private List<FytjWjtzXmCfgItem> _FytjWjtzXmCfgItem;
        /// <summary>
        /// Each read calls LoadDataFile, so the first access parses the XML and later reads return
        /// the cached list once Loaded is set.
        /// </summary>
        public List<FytjWjtzXmCfgItem> FytjWjtzXmCfgItem
        {
            get
            {
                LoadDataFile();
                return _FytjWjtzXmCfgItem;
            }

            set { _FytjWjtzXmCfgItem = value; }
        }
        /// <summary>
        /// Taken from the Config element's gclx attribute; while null or empty, ApplyFilter lets
        /// every catalog through.
        /// </summary>
        private string _gclx = null;
        #endregion


        #region 方法

        /// <summary>
        /// Returns false only when both _gclx and the catalog's 工程类型 value are non-empty and _gclx
        /// neither equals nor contains the trimmed type. For example, _gclx "建筑,安装" with type " 安装
        /// " passes through Contains, while type "市政" is rejected.
        /// </summary>
        private bool ApplyFilter(GcCatalog item)
        {
            if (item == null)
                return true;

            if (string.IsNullOrEmpty(_gclx))
                return true;

            GcProp gclxProp = item.PropItems.Find(a => a.Name == "工程类型");
            if (gclxProp == null)
                return true;

            string gclx = (string)gclxProp.Value;
            if (string.IsNullOrEmpty(gclx))
                return true;

            if (_gclx != gclx.Trim() && !_gclx.Contains(gclx.Trim()))
                return false;

            return true;
        }

        public override void LoadDataFile()
        {
            if (Loaded)
                return;

            // The list is replaced before parsing, so a failed load leaves an empty or partial
            // list. Loaded stays false, so the next access parses again from scratch.
            _FytjWjtzXmCfgItem = new List<FytjWjtzXmCfgItem>();

            // Any exception during parsing is swallowed, including a null reference when the data
            // file has no FlashReport element.
            try
            {
                XElement ele = null;
                if (this.DataFile == null)
                    ele = this.Element.Element("Config");
                else
                {
                    ele = XElement.Load(DataFile);
                    ele = ele.Element("FlashReport").Element("Config");
                }
                // A missing Config returns without setting Loaded, so the empty list is rebuilt on
                // every access.
                if (ele == null)
                    return;
                if (ele.Attribute("gclx") != null)
                    _gclx = ele.Attribute("gclx").Value;

                foreach (XElement pEle in ele.Elements("GetSetCfg"))
                {
                    string cnname, enname, moder, fieldn, rowt, formatstr, cal, readonlyz;
                    bool readonlyk;
                    string macro;
                    FytjWjtzXmCfgItem item;

                    // The outputs map to item fields in order: cnname→Mc, enname→Bl (the name used
                    // to match properties), modek→Lx, moderz→Mrz (the default value),
                    // rowtpere→Xlkxx, formatstr→Qzfwxxz, cal→Fw, readonlyZ→Bz, readonlyK→Sfyc and
                    // gs→Gs.
                    GetFytjWjtps(pEle, out cnname, out enname, out moder, out fieldn, out rowt, out formatstr, out cal, out readonlyz, out readonlyk, out macro);

                    item = new FytjWjtzXmCfgItem();

                    item.Mc = cnname;
                    item.Bl = enname;
                    item.Lx = moder;
                    item.Mrz = fieldn;
                    item.Xlkxx = rowt;
                    item.Fw = cal;
                    item.Qzfwxxz = formatstr;
                    item.Bz = readonlyz;
                    item.Sfyc = readonlyk;
                    item.Gs = macro;
                    _FytjWjtzXmCfgItem.Add(item);
                }

                this.Loaded = true;
            }
            catch
            { }


        }

        private void GetFytjWjtps(XElement a, out string mc, out string bl,
            out string lx, out string mrz, out string rowt, out string formatstr,
            out string cal, out string readonlyz, out bool readonlyk,
             out string gs)
        {
            // A missing attribute leaves only its own output empty; the other values are kept.
            try
            {
                mc = (string)a.Attribute("cnname") ?? "";
                // Sfyc is true only when readonlyK is present and its text parses as true.
                readonlyk = a.Attribute("readonlyK") != null && a.Attribute("readonlyK").Value.ToParseBool();
                mrz = (string)a.Attribute("moderz") ?? "";

                bl = (string)a.Attribute("enname") ?? "";
                formatstr = (string)a.Attribute("formatstr") ?? "";
                lx = (string)a.Attribute("modek") ?? "";
                rowt = (string)a.Attribute("rowtpere") ?? "";
                cal = (string)a.Attribute("cal") ?? "";

                readonlyz = (string)a.Attribute("readonlyZ") ?? "";

                gs = (string)a.Attribute("gs") ?? "";

            }
            catch
            {
                // Every out parameter must be assigned on this path as well, so an exception
                // resets all of them, including values already read.
                mc = "";
                readonlyk = false;
                mrz = "";
                bl = "";
                formatstr = "";
                lx = "";
                rowt = "";
                cal = "";
                readonlyz = "";
                gs = "";
            }
        }

        /// <summary>
        /// 重载方法
        /// </summary>
        /// <param name="element"></param>
        public override void DoExecWjtz(Element element)
        {
            GcPropList list = null;
            GcCatalog catalog = null;

            if (element == null)
                return;

            if (!(element is GcCatalog))
                return;


            list = (GcPropList)((GcCatalog)element).PropItems;

            catalog = element as GcCatalog;

            // Reading the property here triggers the lazy load before the filter and the loop use
            // the definitions.
            if (this.FytjWjtzXmCfgItem == null)
            {
                return;
            }

            if (!ApplyFilter(catalog))
                return;

            if (list == null)
                return;

            // An empty Area applies everywhere; otherwise it must equal the document's region.
            if (!string.IsNullOrEmpty(Area) && Area != Document.GcInfo.Region)
                return;

            // The item's name and exec state are recorded on Document.Jjyj before any property
            // changes.
            Document.Jjyj.SetWjtzXm(this.Name, this.IsExec);

            int cnt = 0;
            // Adding happens only when no property with that name exists, so a repeated run adds
            // nothing new. A second definition with the same Bl finds the first one and is
            // skipped.
            foreach (FytjWjtzXmCfgItem item in FytjWjtzXmCfgItem)
            {
                GcProp prop = null;

                prop = list.Find(a => a.Name == item.Bl);

                if (IsExec)
                {
                    if (prop != null)
                        continue;

                    prop = list.Add();
                    prop.MC = item.Mc;
                    prop.Name = item.Bl;
                    prop.Value = item.Mrz;
                    prop.ValueList = item.Xlkxx;
                    prop.InVisible = item.Sfyc;
                    prop.GS = item.Gs;
                    prop.TYQFFW = item.Fw;
                    prop.TYQFFWLB = item.Qzfwxxz;

                    // The Add memento is generated after all fields are set. On removal, the
                    // Delete memento is generated before RemoveThis.
                    MementoMonitorVistor.Notify(() => prop.GenerateMemento(MementoKind.Add));
                    catalog.SetCalced(false, true);
                }
                else
                {
                    if (prop == null)
                        continue;

                    MementoMonitorVistor.Notify(() => prop.GenerateMemento(MementoKind.Delete));
                    prop.RemoveThis();
                    catalog.SetCalced(false, true);
                    cnt++;
                }
            }

            // Qf runs only when at least one property was removed; additions only mark the catalog
            // as not calculated.
            if (cnt > 0)
            {
                catalog.Qf(false);
            }
        }

        /// <summary>
        /// 执行文件调整
        /// </summary>
        public override void DoExecWjtz()
        {
            // Unlike the element overload, the type filter is applied per catalog inside the
            // callback.
            if (this.FytjWjtzXmCfgItem == null)
                return;

            if (!string.IsNullOrEmpty(Area) && Area != Document.GcInfo.Region)
                return;

            Document.Jjyj.SetWjtzXm(this.Name, this.IsExec);

            Action<GcCatalog> doAction = new Action<GcCatalog>(DoExecWjtzFor单位工程分项工程);
            Document.ForEachCatalogs(doAction, true, true);
        }

        private void DoExecWjtzFor单位工程分项工程(GcCatalog a)
        {
            GcPropList list = null;
            GcCatalog catalog = null;
            // Only Dwgc catalogs qualify in unit-summary mode, and only Fxgc catalogs that are not
            // ZFxgc qualify in sub-item mode. Any other summary mode changes nothing.
            if (AppSetting.CurCalcHzFs == 工程汇总方式.单位工程)
            {
                if (a is Dwgc)
                    catalog = (Dwgc)a;
            }
            else if (AppSetting.CurCalcHzFs == 工程汇总方式.分项工程)
            {
                if (!(a is ZFxgc) && a is Fxgc)
                    catalog = (Fxgc)a;
            }

            if (catalog == null)
                return;

            if (!ApplyFilter(catalog))
                return;

            // This path has no null check on the cast property list, unlike the single-element
            // overload.
            list = (GcPropList)catalog.PropItems;

            int cnt = 0;
            foreach (FytjWjtzXmCfgItem item in FytjWjtzXmCfgItem)
            {
                GcProp prop = null;
                prop = list.Find(x => x.Name == item.Bl);

                if (IsExec)
                {
                    if (prop != null)
                        continue;

                    prop = list.Add();
                    prop.MC = item.Mc;
                    prop.Name = item.Bl;
                    prop.Value = item.Mrz;
                    prop.ValueList = item.Xlkxx;
                    prop.InVisible = item.Sfyc;
                    prop.GS = item.Gs;
                    prop.TYQFFW = item.Fw;
                    prop.TYQFFWLB = item.Qzfwxxz;
                    MementoMonitorVistor.Notify(() => prop.GenerateMemento(MementoKind.Add));
                    catalog.SetCalced(false, true);
                }
                else
                {
                    if (prop == null)
                        continue;

                    MementoMonitorVistor.Notify(() => prop.GenerateMemento(MementoKind.Delete));
                    prop.RemoveThis();
                    catalog.SetCalced(false, true);
                    cnt++;
                }
            }

            // As in the element overload, recalculation is triggered only by removals.
            if (cnt > 0)
            {
                catalog.Qf(false);
            }
        }
        #endregion
    }
}
