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
            XElement propsElement = (XElement)HNjYaXB5CjXVBD0P3LW2(source, q1RvpiB5KgkZpkEhQrlS(sjXAZp5EZmyEY9VjtVe.AY40Ox5H1WEZHkJULQ7.Marsbs3Rmfa(147926)));
            if (propsElement == null)
            {
                return;
            }
            IEnumerable<XElement> propElements = propsElement.Elements((XName)q1RvpiB5KgkZpkEhQrlS(sjXAZp5EZmyEY9VjtVe.AY40Ox5H1WEZHkJULQ7.Marsbs3Rmfa(148016)));
            // An empty props element leaves the owner untouched and creates no list entries.
            if (!System.Linq.Enumerable.Any<System.Xml.Linq.XElement>(propElements))
            {
                return;
            }
            foreach (XElement propElement in propElements)
            {
                // Add() creates and appends the entry before its fields are filled, so the entry
                // stays in the list even if a later attribute read throws.
                GcProp prop = ((ElementList<GcProp>)Fhvp9fBLXgGSpT8uD6lX(owner)).Add();
                LCG3FMB56PjlyU9vfNPy(prop, AJDargB54dabVX08JUBQ(propElement, sjXAZp5EZmyEY9VjtVe.AY40Ox5H1WEZHkJULQ7.Marsbs3Rmfa(154578)));
                o5UeqwB5q1sYHjO2DWR0(prop, AJDargB54dabVX08JUBQ(propElement, sjXAZp5EZmyEY9VjtVe.AY40Ox5H1WEZHkJULQ7.Marsbs3Rmfa(154586)));
                KfORW5B5YnMNxnSYXEaw(prop, AJDargB54dabVX08JUBQ(propElement, sjXAZp5EZmyEY9VjtVe.AY40Ox5H1WEZHkJULQ7.Marsbs3Rmfa(154594)));
                // The boolean attribute defaults to false when it is absent.
                GMusrXBLSR2N6oXdn4Yd(prop, RaldaZa.Framework.Extension.XElementExtensions.AttribAs<bool>(propElement, sjXAZp5EZmyEY9VjtVe.AY40Ox5H1WEZHkJULQ7.Marsbs3Rmfa(154028), false));
            }
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        private static void LoadCatalog(object catalog, object parent, object element, bool loadChildren)
        {
            DocTempleteHelper.kj scope = new DocTempleteHelper.kj();
            scope.catalog = (GcCatalog)catalog;
            // Both mementos are registered before any field changes, so the state they capture is
            // the state before loading.
            RaldaZa.QD2013.Model.MementoMonitorVistor.Notify(new System.Func<RaldaZa.QD2013.Model.IMemento>(scope.awb));
            RaldaZa.QD2013.Model.MementoMonitorVistor.Notify(new System.Func<RaldaZa.QD2013.Model.IMemento>(scope.awc));
            // The root node has no parent and keeps its own settings. Child nodes copy four
            // settings from the parent's object before their own attributes are read.
            if (parent != null)
            {
                zDmZkjB5ZL86W3Fuwu5s(HMnrwjB7fAcsirlrFt6S(scope.catalog), vNGTjNB5NR6hd45bT9uR(HMnrwjB7fAcsirlrFt6S(parent)));
                aBjJ0hBL8thyc0TPJ96f(HMnrwjB7fAcsirlrFt6S(scope.catalog), F6VyQMBLB9I236RDwZu1(HMnrwjB7fAcsirlrFt6S(parent)));
                psXWmcB7zrwofLAo0smi(HMnrwjB7fAcsirlrFt6S(scope.catalog), oe7LDLB51OmR4U84aVDG(HMnrwjB7fAcsirlrFt6S(parent)));
                Gt15ZqB5UwoVElJf2pb8(HMnrwjB7fAcsirlrFt6S(scope.catalog), ssqYjCB5b7auKo9yuNt2(HMnrwjB7fAcsirlrFt6S(parent)));
            }
            // The file name is read before the element's attributes are applied. The fee-table
            // steps below use this earlier value, not anything set later in this method.
            string fileName = (string)aIlVeYB5P5S8NOEH33Nl(scope.catalog);
            ypXKDTBLg9OwQHMWJJAR(HMnrwjB7fAcsirlrFt6S(scope.catalog), AJDargB54dabVX08JUBQ(element, sjXAZp5EZmyEY9VjtVe.AY40Ox5H1WEZHkJULQ7.Marsbs3Rmfa(154602)));
            KfORW5B5YnMNxnSYXEaw(scope.catalog, AJDargB54dabVX08JUBQ(element, sjXAZp5EZmyEY9VjtVe.AY40Ox5H1WEZHkJULQ7.Marsbs3Rmfa(2212)));
            // A failure here is reported and loading carries on, so a bad section in one node does
            // not stop the rest of the tree.
            try
            {
                NEdNdQBLtCmOIc5gMgGn(scope.catalog, element);
            }
            catch (System.Exception ex)
            {
                aUqDBrB7CQb7Xl3GwL9D(RV53InB5vjrM9GxFB3GR(sjXAZp5EZmyEY9VjtVe.AY40Ox5H1WEZHkJULQ7.Marsbs3Rmfa(154616), RLJDZPB58tqnJqOsmnFw(ex)));
            }
            WNW1n6BL2bSX2H5B5fR7(HMnrwjB7fAcsirlrFt6S(scope.catalog), AJDargB54dabVX08JUBQ(element, sjXAZp5EZmyEY9VjtVe.AY40Ox5H1WEZHkJULQ7.Marsbs3Rmfa(2288)));
            N2eq67BLhgZhBdXUuSnA(scope.catalog, AJDargB54dabVX08JUBQ(element, sjXAZp5EZmyEY9VjtVe.AY40Ox5H1WEZHkJULQ7.Marsbs3Rmfa(153468)));
            QS0bUfBLGqiEkRi5IGt7(scope.catalog, null, true);
            jChSrfBLMiEVAdeObb02(scope.catalog, fvCnn6B52xFfbvoXWWDK(scope.catalog));
            nwGUP2BLv3QOJVOkRr76(scope.catalog, true);
            // Runs only for Dwgc nodes, and only when the global value matches the given name.
            if (scope.catalog is RaldaZa.QD2013.Model.Dwgc && M5FWpNB7w9VLPquW1Kq6(h302QiBLFSrx6mLTqAnA(), sjXAZp5EZmyEY9VjtVe.AY40Ox5H1WEZHkJULQ7.Marsbs3Rmfa(154638)))
            {
                cKCsZhBLcc6EJnu7DDpY(y53l4vBLmflolUR0PsXM((Dwgc)scope.catalog));
            }
            if (scope.catalog is RaldaZa.QD2013.Model.Dwgc
                && M5FWpNB7w9VLPquW1Kq6(h302QiBLFSrx6mLTqAnA(), sjXAZp5EZmyEY9VjtVe.AY40Ox5H1WEZHkJULQ7.Marsbs3Rmfa(154648))
                && kl3RWlBLr96xvWDy8SE7((Dwgc)scope.catalog))
            {
                VUjaUsBLK6H06XBCHGX5((Dwgc)scope.catalog);
            }
            IEnumerable<XElement> childElements = System.Linq.Enumerable.Select<XElement, XElement>(((XContainer)element).Elements((XName)q1RvpiB5KgkZpkEhQrlS(sjXAZp5EZmyEY9VjtVe.AY40Ox5H1WEZHkJULQ7.Marsbs3Rmfa(153442))), DocTempleteHelper.kb.auu ?? (DocTempleteHelper.kb.auu = new System.Func<XElement, XElement>(DocTempleteHelper.kb.auk.avk)));
            // Children are loaded before this node's fee tables. This means a child's fee tables
            // are set up before its parent's.
            if (loadChildren)
            {
                LoadChildCatalogs(scope.catalog, childElements, "", true);
            }
            // With no file name, the node keeps whatever the template gave it and its fee tables
            // are left unchanged.
            if (E5mDE0B5XWs3O0LBZNCq(fileName))
            {
                return;
            }
            // For Fxgc nodes, the fee tables are always rebuilt whatever the summary mode. The
            // method returns here, so the Dwgc-only step further down never runs for them.
            if (scope.catalog is RaldaZa.QD2013.Model.Fxgc)
            {
                try
                {
                    G3tpnGB5jRW9jbbR4w8e(scope.catalog, fileName);
                }
                catch (System.Exception ex)
                {
                    aUqDBrB7CQb7Xl3GwL9D(RV53InB5vjrM9GxFB3GR(sjXAZp5EZmyEY9VjtVe.AY40Ox5H1WEZHkJULQ7.Marsbs3Rmfa(154658), RLJDZPB58tqnJqOsmnFw(ex)));
                }
                // All six fee tables are reset inside one try block. If one reset throws, the
                // tables after it are not reset, but the error is still reported.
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
                    aUqDBrB7CQb7Xl3GwL9D(RV53InB5vjrM9GxFB3GR(sjXAZp5EZmyEY9VjtVe.AY40Ox5H1WEZHkJULQ7.Marsbs3Rmfa(154680), RLJDZPB58tqnJqOsmnFw(ex)));
                }
                kyZCaSB5d3JRxdwwoJ4p(scope.catalog, false);
                return;
            }
            // Dwgc nodes get their file data and fee tables only when projects are summarized by
            // unit project (单位工程). In every other mode they return without them.
            if (t5EDSCB50VnFpuX2wKCg() != RaldaZa.QD2013.QDCommon.枚举.工程汇总方式.单位工程)
            {
                return;
            }
            if (!(scope.catalog is RaldaZa.QD2013.Model.Dwgc))
            {
                return;
            }
            try
            {
                G3tpnGB5jRW9jbbR4w8e(scope.catalog, fileName);
            }
            catch (System.Exception ex)
            {
                aUqDBrB7CQb7Xl3GwL9D(RV53InB5vjrM9GxFB3GR(sjXAZp5EZmyEY9VjtVe.AY40Ox5H1WEZHkJULQ7.Marsbs3Rmfa(154658), RLJDZPB58tqnJqOsmnFw(ex)));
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
                aUqDBrB7CQb7Xl3GwL9D(RV53InB5vjrM9GxFB3GR(sjXAZp5EZmyEY9VjtVe.AY40Ox5H1WEZHkJULQ7.Marsbs3Rmfa(154680), RLJDZPB58tqnJqOsmnFw(ex)));
            }
            // This runs after the fee tables are reset, so it sees the new tables.
            AUKIrpBL4eS2qVDgvu3C((RaldaZa.QD2013.Model.Dwgc)scope.catalog);
            kyZCaSB5d3JRxdwwoJ4p(scope.catalog, false);
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        private static void LoadChildCatalogs(object catalog, IEnumerable<XElement> elements, object templateName, bool loadChildren)
        {
            // The null check reports the problem but does not return. If the report does not
            // throw, the first matching element fails on the cast.
            if (catalog == null)
            {
                Pf1VoSgisQ(sjXAZp5EZmyEY9VjtVe.AY40Ox5H1WEZHkJULQ7.Marsbs3Rmfa(154410));
            }
            foreach (XElement current in elements)
            {
                if (RaldaZa.Framework.Extension.XElementExtensions.AttribAsString(current, sjXAZp5EZmyEY9VjtVe.AY40Ox5H1WEZHkJULQ7.Marsbs3Rmfa(153480)) == sjXAZp5EZmyEY9VjtVe.AY40Ox5H1WEZHkJULQ7.Marsbs3Rmfa(40638))
                {
                    if (RaldaZa.Framework.Extension.XElementExtensions.AttribAsString(current, sjXAZp5EZmyEY9VjtVe.AY40Ox5H1WEZHkJULQ7.Marsbs3Rmfa(2288)) == (string)templateName || string.IsNullOrEmpty((string)templateName))
                    {
                        LoadCatalog(((RaldaZa.QD2013.Model.GcCatalog)catalog).Add(), catalog, current, loadChildren);
                    }
                }
            }
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static FyTable GetFyTable(GcCatalog gcCatalog, string feeTemplate)
        {
            FyTable fyTable = null;
            if (M5FWpNB7w9VLPquW1Kq6(feeTemplate, sjXAZp5EZmyEY9VjtVe.AY40Ox5H1WEZHkJULQ7.Marsbs3Rmfa(154138)))
            {
                fyTable = (FyTable)tZQMBvBLqt2oFFI6mv8d(YphsevBLYQP9t0Sbwm3h(gcCatalog));
            }
            else if (M5FWpNB7w9VLPquW1Kq6(feeTemplate, sjXAZp5EZmyEY9VjtVe.AY40Ox5H1WEZHkJULQ7.Marsbs3Rmfa(154150)))
            {
                fyTable = (FyTable)ADmOkXBLxiohv1JZxbUX(YphsevBLYQP9t0Sbwm3h(gcCatalog));
            }
            else if (M5FWpNB7w9VLPquW1Kq6(feeTemplate, sjXAZp5EZmyEY9VjtVe.AY40Ox5H1WEZHkJULQ7.Marsbs3Rmfa(154160)))
            {
                fyTable = (FyTable)LSMmykBLIJIAm5NwSZCk(YphsevBLYQP9t0Sbwm3h(gcCatalog));
            }
            else if (M5FWpNB7w9VLPquW1Kq6(feeTemplate, sjXAZp5EZmyEY9VjtVe.AY40Ox5H1WEZHkJULQ7.Marsbs3Rmfa(154170)))
            {
                fyTable = (FyTable)lNMLQZBLA5PFdp3iLhTW(YphsevBLYQP9t0Sbwm3h(gcCatalog));
            }
            else if (M5FWpNB7w9VLPquW1Kq6(feeTemplate, sjXAZp5EZmyEY9VjtVe.AY40Ox5H1WEZHkJULQ7.Marsbs3Rmfa(153634)))
            {
                fyTable = (FyTable)Svx65EBLsHT65BVMku7n(YphsevBLYQP9t0Sbwm3h(gcCatalog));
            }
            else if (M5FWpNB7w9VLPquW1Kq6(feeTemplate, sjXAZp5EZmyEY9VjtVe.AY40Ox5H1WEZHkJULQ7.Marsbs3Rmfa(154182)))
            {
                fyTable = (FyTable)E8gRjABL7pfo32BkXTsx(YphsevBLYQP9t0Sbwm3h(gcCatalog));
            }
            return fyTable;
        }
    }
}
