/*
 * Builds a catalog tree from XML template elements. LoadCatalog fills one GcCatalog: it notifies
 * the memento monitor, copies four info values from the parent, reads attributes and the property
 * list through LoadGcProps, and runs province-specific steps for Dwgc. When asked, it recurses
 * through LoadChildCatalogs, which adds a child catalog for each matching element and calls
 * LoadCatalog on it. If the reversal id is non-empty, it then resets six fee tables for Fxgc or,
 * under one summary mode, for Dwgc. GetFyTable maps the same six fee template strings to the
 * matching table of a catalog.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Xml.Linq;
using RaldaZa.QDTkDocument;
using RaldaZa.QD2013.DataInterface;
using RaldaZa.QD2013.Model;
using RaldaZa.QD2013.ModelTranslater;
using RaldaZa.Framework.Util;
using RaldaZa.QDTkDocument.SafePassword;
using System.Linq;
using RaldaZa.QD2013.Assist;
using RaldaZa.QD2013.QDCommon;


using System.Runtime;
using System.Runtime.CompilerServices;

using System.Reflection.Emit;
using System.Windows;
using DevExpress.XtraEditors;
using System.Windows.Forms;

namespace RaldaZa.QD2013.TemplateCenter
{
    public static partial class DocTempleteHelper
    {
        /// <summary>
        /// Returns quietly when the owner or source is null, when the props element is missing, or
        /// when it has no matching children; otherwise it appends one GcProp to the owner's prop
        /// list for each child element.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private static void LoadGcProps(object owner, object source)
        {
            if (owner == null)
            {
                return;
            }
            if (source == null)
            {
                return;
            }
            XElement propsElement = (XElement)GetElement(source, XName.Get(sjXAZp5EZmyEY9VjtVe.AY40Ox5H1WEZHkJULQ7.Marsbs3Rmfa(147926)));
            if (propsElement == null)
            {
                return;
            }
            IEnumerable<XElement> propElements = propsElement.Elements((XName)XName.Get(sjXAZp5EZmyEY9VjtVe.AY40Ox5H1WEZHkJULQ7.Marsbs3Rmfa(148016)));
            if (!System.Linq.Enumerable.Any<System.Xml.Linq.XElement>(propElements))
            {
                return;
            }
            foreach (XElement propElement in propElements)
            {
                // The prop list is fetched again on every pass, and Add both creates the new
                // GcProp and appends it, so the number of items added equals the number of child
                // elements.
                GcProp prop = ((ElementList<GcProp>)GetCatalogPropItems(owner)).Add();
                SetKeyValueCode(prop, AttribText(propElement, sjXAZp5EZmyEY9VjtVe.AY40Ox5H1WEZHkJULQ7.Marsbs3Rmfa(154578)));
                SetKeyValueValue(prop, AttribText(propElement, sjXAZp5EZmyEY9VjtVe.AY40Ox5H1WEZHkJULQ7.Marsbs3Rmfa(154586)));
                SetElementName(prop, AttribText(propElement, sjXAZp5EZmyEY9VjtVe.AY40Ox5H1WEZHkJULQ7.Marsbs3Rmfa(154594)));
                // The hidden flag uses the false passed here as its default when the attribute
                // cannot be read as a bool.
                SetPropInVisible(prop, RaldaZa.Framework.Extension.XElementExtensions.AttribAs<bool>(propElement, sjXAZp5EZmyEY9VjtVe.AY40Ox5H1WEZHkJULQ7.Marsbs3Rmfa(154028), false));
            }
        }
        /// <summary>
        /// Loads one catalog from its XML element. When parent is given, its ration, province, Mbid
        /// and Mbmc are inherited first. Only when loadChildren is true is the whole subtree below
        /// the element loaded.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private static void LoadCatalog(object catalog, object parent, object element, bool loadChildren)
        {
            // The catalog is wrapped in an anonymous object so the lambdas below capture one typed
            // reference rather than casting again.
            var scope = new { catalog = (GcCatalog)catalog };
            // Both the catalog and its Info are passed to the memento monitor before any of their
            // fields are changed below.
            RaldaZa.QD2013.Model.MementoMonitorVistor.Notify(() => scope.catalog.GetMemento());
            RaldaZa.QD2013.Model.MementoMonitorVistor.Notify(() => scope.catalog.Info.GetMemento());
            if (parent != null)
            {
                SetTempleteInfoRation(CatalogInfo(scope.catalog), GetTempleteInfoRation(CatalogInfo(parent)));
                SetTempleteInfoProvince(CatalogInfo(scope.catalog), GetTempleteInfoProvince(CatalogInfo(parent)));
                SetTempleteInfoMbid(CatalogInfo(scope.catalog), GetTempleteInfoMbid(CatalogInfo(parent)));
                SetTempleteInfoMbmc(CatalogInfo(scope.catalog), GetTempleteInfoMbmc(CatalogInfo(parent)));
            }
            // The reversal id is read after the parent values are copied in. If it is empty, the
            // fee reset steps at the end of the method are skipped.
            string fileName = (string)GetReversalMbid(scope.catalog);
            SetTempleteInfoDirMc(CatalogInfo(scope.catalog), AttribText(element, sjXAZp5EZmyEY9VjtVe.AY40Ox5H1WEZHkJULQ7.Marsbs3Rmfa(154602)));
            SetElementName(scope.catalog, AttribText(element, sjXAZp5EZmyEY9VjtVe.AY40Ox5H1WEZHkJULQ7.Marsbs3Rmfa(2212)));
            // A failure while reading the property list is reported and loading goes on, so one
            // bad prop element does not stop the rest of the catalog from loading.
            try
            {
                LoadGcProps(scope.catalog, element);
            }
            catch (System.Exception ex)
            {
                ReportLoadError(FormatText(sjXAZp5EZmyEY9VjtVe.AY40Ox5H1WEZHkJULQ7.Marsbs3Rmfa(154616), ExceptionMessage(ex)));
            }
            SetTempleteInfoLocateId(CatalogInfo(scope.catalog), AttribText(element, sjXAZp5EZmyEY9VjtVe.AY40Ox5H1WEZHkJULQ7.Marsbs3Rmfa(2288)));
            SetCatalogBm(scope.catalog, AttribText(element, sjXAZp5EZmyEY9VjtVe.AY40Ox5H1WEZHkJULQ7.Marsbs3Rmfa(153468)));
            // Runs after the Bm attribute has been stored at the line above, so it works with the
            // loaded value.
            CallNewGcCatalogBm(scope.catalog, null, true);
            // Ymc takes the name that was just set from the element's attribute.
            SetCatalogYmc(scope.catalog, GetElementName(scope.catalog));
            SetCollapse(scope.catalog, true);
            // Both province checks apply only to Dwgc catalogs. Each compares the current province
            // with a different fixed text, and the second one saves back only when
            // CallGenerateHelper returns true.
            if (scope.catalog is RaldaZa.QD2013.Model.Dwgc && IsEqualText(GetCurProvince(), sjXAZp5EZmyEY9VjtVe.AY40Ox5H1WEZHkJULQ7.Marsbs3Rmfa(154638)))
            {
                InitPriceIndex(GetPriceRatioTbl((Dwgc)scope.catalog));
            }
            if (scope.catalog is RaldaZa.QD2013.Model.Dwgc
                && IsEqualText(GetCurProvince(), sjXAZp5EZmyEY9VjtVe.AY40Ox5H1WEZHkJULQ7.Marsbs3Rmfa(154648))
                && CallGenerateHelper((Dwgc)scope.catalog))
            {
                CallSaveToDwgc((Dwgc)scope.catalog);
            }
            // The identity Select just yields the child elements. The sequence is lazy, so it is
            // only walked if loadChildren is true.
            IEnumerable<XElement> childElements = System.Linq.Enumerable.Select<XElement, XElement>(((XContainer)element).Elements((XName)XName.Get(sjXAZp5EZmyEY9VjtVe.AY40Ox5H1WEZHkJULQ7.Marsbs3Rmfa(153442))), x => x);
            if (loadChildren)
            {
                // An empty template name makes LoadChildCatalogs accept every child whose type
                // attribute matches. The passed-down flag is always true, so the recursion
                // continues through all levels of nesting.
                LoadChildCatalogs(scope.catalog, childElements, "", true);
            }
            // Children are already loaded at this point, so an empty reversal id skips only the
            // fee table reset.
            if (string.IsNullOrEmpty(fileName))
            {
                return;
            }
            // The Fxgc branch returns on its own, so the summary mode check below never applies to
            // Fxgc catalogs.
            if (scope.catalog is RaldaZa.QD2013.Model.Fxgc)
            {
                try
                {
                    CallResetFyTj(scope.catalog, fileName);
                }
                catch (System.Exception ex)
                {
                    ReportLoadError(FormatText(sjXAZp5EZmyEY9VjtVe.AY40Ox5H1WEZHkJULQ7.Marsbs3Rmfa(154658), ExceptionMessage(ex)));
                }
                // The six resets share one try block, so if one throws, the ones after it are
                // skipped and a single error is reported.
                try
                {
                    ResetFyTable(scope.catalog, fileName, sjXAZp5EZmyEY9VjtVe.AY40Ox5H1WEZHkJULQ7.Marsbs3Rmfa(154138), "", "", false, false);
                    ResetFyTable(scope.catalog, fileName, sjXAZp5EZmyEY9VjtVe.AY40Ox5H1WEZHkJULQ7.Marsbs3Rmfa(154150), "", "", false, false);
                    ResetFyTable(scope.catalog, fileName, sjXAZp5EZmyEY9VjtVe.AY40Ox5H1WEZHkJULQ7.Marsbs3Rmfa(154160), "", "", false, false);
                    ResetFyTable(scope.catalog, fileName, sjXAZp5EZmyEY9VjtVe.AY40Ox5H1WEZHkJULQ7.Marsbs3Rmfa(154170), "", "", false, false);
                    ResetFyTable(scope.catalog, fileName, sjXAZp5EZmyEY9VjtVe.AY40Ox5H1WEZHkJULQ7.Marsbs3Rmfa(153634), "", "", false, false);
                    ResetFyTable(scope.catalog, fileName, sjXAZp5EZmyEY9VjtVe.AY40Ox5H1WEZHkJULQ7.Marsbs3Rmfa(154182), "", "", false, false);
                }
                catch (System.Exception ex)
                {
                    ReportLoadError(FormatText(sjXAZp5EZmyEY9VjtVe.AY40Ox5H1WEZHkJULQ7.Marsbs3Rmfa(154680), ExceptionMessage(ex)));
                }
                // CatalogQf still runs after either reset block has failed.
                CatalogQf(scope.catalog, false);
                return;
            }
            // Past this point, only a Dwgc catalog in the 单位工程 summary mode gets its fee tables
            // reset.
            if (GetCurCalcHzFs() != RaldaZa.QD2013.QDCommon.枚举.工程汇总方式.单位工程)
            {
                return;
            }
            if (!(scope.catalog is RaldaZa.QD2013.Model.Dwgc))
            {
                return;
            }
            try
            {
                CallResetFyTj(scope.catalog, fileName);
            }
            catch (System.Exception ex)
            {
                ReportLoadError(FormatText(sjXAZp5EZmyEY9VjtVe.AY40Ox5H1WEZHkJULQ7.Marsbs3Rmfa(154658), ExceptionMessage(ex)));
            }
            try
            {
                ResetFyTable(scope.catalog, fileName, sjXAZp5EZmyEY9VjtVe.AY40Ox5H1WEZHkJULQ7.Marsbs3Rmfa(154138), "", "", false, false);
                ResetFyTable(scope.catalog, fileName, sjXAZp5EZmyEY9VjtVe.AY40Ox5H1WEZHkJULQ7.Marsbs3Rmfa(154150), "", "", false, false);
                ResetFyTable(scope.catalog, fileName, sjXAZp5EZmyEY9VjtVe.AY40Ox5H1WEZHkJULQ7.Marsbs3Rmfa(154160), "", "", false, false);
                ResetFyTable(scope.catalog, fileName, sjXAZp5EZmyEY9VjtVe.AY40Ox5H1WEZHkJULQ7.Marsbs3Rmfa(154170), "", "", false, false);
                ResetFyTable(scope.catalog, fileName, sjXAZp5EZmyEY9VjtVe.AY40Ox5H1WEZHkJULQ7.Marsbs3Rmfa(153634), "", "", false, false);
                ResetFyTable(scope.catalog, fileName, sjXAZp5EZmyEY9VjtVe.AY40Ox5H1WEZHkJULQ7.Marsbs3Rmfa(154182), "", "", false, false);
            }
            catch (System.Exception ex)
            {
                ReportLoadError(FormatText(sjXAZp5EZmyEY9VjtVe.AY40Ox5H1WEZHkJULQ7.Marsbs3Rmfa(154680), ExceptionMessage(ex)));
            }
            // Runs after both reset blocks, whether or not they failed, and is the one step the
            // Dwgc path has that the Fxgc path lacks.
            ResetDwgcGcgk((RaldaZa.QD2013.Model.Dwgc)scope.catalog);
            CatalogQf(scope.catalog, false);
        }
        /// <summary>
        /// Adds a child catalog under catalog for each element whose type attribute equals a fixed
        /// text and whose id attribute equals templateName. An empty or null templateName accepts
        /// all such elements.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private static void LoadChildCatalogs(object catalog, IEnumerable<XElement> elements, object templateName, bool loadChildren)
        {
            // A null catalog is reported through ThrowTemplateError before the loop, which would
            // otherwise call Add on it.
            if (catalog == null)
            {
                ThrowTemplateError(sjXAZp5EZmyEY9VjtVe.AY40Ox5H1WEZHkJULQ7.Marsbs3Rmfa(154410));
            }
            foreach (XElement current in elements)
            {
                if (RaldaZa.Framework.Extension.XElementExtensions.AttribAsString(current, sjXAZp5EZmyEY9VjtVe.AY40Ox5H1WEZHkJULQ7.Marsbs3Rmfa(153480)) == sjXAZp5EZmyEY9VjtVe.AY40Ox5H1WEZHkJULQ7.Marsbs3Rmfa(40638))
                {
                    if (RaldaZa.Framework.Extension.XElementExtensions.AttribAsString(current, sjXAZp5EZmyEY9VjtVe.AY40Ox5H1WEZHkJULQ7.Marsbs3Rmfa(2288)) == (string)templateName || string.IsNullOrEmpty((string)templateName))
                    {
                        // Add creates the child inside catalog, and catalog is passed as the
                        // parent so the child inherits its ration, province, Mbid and Mbmc.
                        LoadCatalog(((RaldaZa.QD2013.Model.GcCatalog)catalog).Add(), catalog, current, loadChildren);
                    }
                }
            }
        }
        /// <summary>
        /// Returns the fee table of gcCatalog that matches feeTemplate, testing the same six texts
        /// that LoadCatalog passes to ResetFyTable. It returns null when none of them match.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static FyTable GetFyTable(GcCatalog gcCatalog, string feeTemplate)
        {
            // Stays null if feeTemplate matches none of the six branches; callers must handle that
            // case.
            FyTable fyTable = null;
            if (IsEqualText(feeTemplate, sjXAZp5EZmyEY9VjtVe.AY40Ox5H1WEZHkJULQ7.Marsbs3Rmfa(154138)))
            {
                fyTable = (FyTable)GetZhdj(GetCatalogFyTables(gcCatalog));
            }
            else if (IsEqualText(feeTemplate, sjXAZp5EZmyEY9VjtVe.AY40Ox5H1WEZHkJULQ7.Marsbs3Rmfa(154150)))
            {
                fyTable = (FyTable)GetQtf(GetCatalogFyTables(gcCatalog));
            }
            else if (IsEqualText(feeTemplate, sjXAZp5EZmyEY9VjtVe.AY40Ox5H1WEZHkJULQ7.Marsbs3Rmfa(154160)))
            {
                fyTable = (FyTable)GetFyCs(GetCatalogFyTables(gcCatalog));
            }
            else if (IsEqualText(feeTemplate, sjXAZp5EZmyEY9VjtVe.AY40Ox5H1WEZHkJULQ7.Marsbs3Rmfa(154170)))
            {
                fyTable = (FyTable)GetZjHz(GetCatalogFyTables(gcCatalog));
            }
            else if (IsEqualText(feeTemplate, sjXAZp5EZmyEY9VjtVe.AY40Ox5H1WEZHkJULQ7.Marsbs3Rmfa(153634)))
            {
                fyTable = (FyTable)GetYzgj(GetCatalogFyTables(gcCatalog));
            }
            else if (IsEqualText(feeTemplate, sjXAZp5EZmyEY9VjtVe.AY40Ox5H1WEZHkJULQ7.Marsbs3Rmfa(154182)))
            {
                fyTable = (FyTable)GetZjfy(GetCatalogFyTables(gcCatalog));
            }
            return fyTable;
        }
    }
}
