/*
 * Builds an XML export for a project item and its children. Unit writes the item's own fields,
 * then adds "item" child elements in a fixed order: one filled by SetFBFS, one supplementary-price
 * element, one from SetJJRGBB, one per child item, and a last one filled from the item's fee table
 * by SetCQHL. SetChildItem writes each child's fields, one element per HL entry, a blank
 * placeholder and the child's fee list. SetFyList and SetFyItem walk that fee list recursively, so
 * nested fee lists become nested "item" elements. An item's fee table is recalculated through the
 * project calculator whenever the item is not marked as calculated.
 */
using RaldaZa.Framework;
using RaldaZa.QD2013.Model;
using System;
using System.Linq;
using RaldaZa.QD2013.PrjCalc;
using System.Xml.Linq;
using RaldaZa.PrjCalcBiz;
using RaldaZa.Framework.Winform;
using RaldaZa.QD2013.StdWinform;
using RaldaZa.Excel.Model;
using PrjCalc;
using RaldaZa.Winform;
using RaldaZa.QD2013.QDBusiness.exports;
using PIEBasic;
using RaldaZa.QD2013.Model.Exporters;
using System.Data.SQLite;
using System.Transactions;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;

namespace RaldaZa.QD2013.QDBusiness.exports
{
    public partial class 云南全国导则导出
    {
        void Unit(XElement xe, XmItem item)
        {
            // Any exception raised inside this block, including one from the calculator, is
            // replaced by a new Exception with a fixed message and no inner exception.
            try
            {
                setCdata(xe, "XMZZJE", GetXMZZJE(item));
                setCdata(xe, "JSZZJE", GetJSZZJE(item));

                // With no XmTz items, qyhss is the XmTz's own qyhs. Otherwise each item
                // contributes its Name followed by its qyhs, appended with AddSegment and a comma
                // separator. Items where both parts are null or empty are skipped; for example,
                // items ("A","1") and (null,"") contribute only "A1".
                string qyhss = "";
                var xmTz = item.XmTz;
                if (xmTz.XmTzItems.Count == 0)
                {
                    qyhss = xmTz.qyhs;
                }
                else
                {
                    foreach (var x in xmTz.XmTzItems)
                    {
                        var x2 = string.Concat(x.Name, x.qyhs);
                        if (string.IsNullOrEmpty(x2))
                        {
                            continue;
                        }
                        qyhss = qyhss.AddSegment(x2, ",");
                    }
                    // In the multi-item branch, semicolons are turned into commas so the value
                    // uses one separator. The single-value branch is written unchanged.
                    if (qyhss.Contains(';'))
                    {
                        qyhss = qyhss.Replace(';', ',');
                    }
                }
                setCdata(xe, "qyhs", qyhss);
                setCdata(xe, "jslx", GetJSLX(item));
                setCdata(xe, "key268070", GetBH(item));
                SetNumber(xe, "key268096", GetJE(item));
                setCdata(xe, "XH2", "");
                SetNumber(xe, "key268082", GetSJ(item));
                SetNumber(xe, "key302256", 0);
                SetNumber(xe, "key298734", 0);
                SetNumber(xe, "key302276", 0);
                SetNumber(xe, "cjsxmqddj", 0);
                SetNumber(xe, "key302304", 0);
                SetNumber(xe, "cjsxmqdsl", GetZJ(item));
                SetValue(xe, "key268116", GetZT(item));

                setCdata(xe, "jsgslx", GetJSGSLX(item.ReversalParent<Dwgc>(true)));
                SetNumber(xe, "zydzs", 2);

                setCdata(xe, "glxjsqdgz", "");
                setCdata(xe, "mbgcqdgz", "");

                string zjfs = "";
                // An XmZjfs value outside these three cases leaves zjfs empty, so zjfdm becomes
                // "0" followed only by the GetSFWJ result.
                switch (GetZJFS(item))
                {
                    case XmZjfs.DjFs:
                        zjfs = "单价法";
                        break;
                    case XmZjfs.HjFs:
                        zjfs = "换算法";
                        break;
                    case XmZjfs.YjFs:
                        zjfs = "原价法";
                        break;
                }
                // For example, DjFs gives "0单价法" with GetSFWJ's text appended.
                string zjfdm = string.Concat("0", zjfs);
                zjfdm = string.Concat(zjfdm, GetSFWJ(item));
                setCdata(xe, "zjfdm", zjfdm);

                // Calculating first makes GetFyTable(false) return a table that reflects the
                // item's current data.
                if (item.Calced == false)
                {
                    GetProject().Calctor.FyTable_Calc(item, true);
                }
                // fytable is only consumed by the last block, SetCQHL, but is read here, right
                // after any recalculation.
                var fytable = item.GetFyTable(false);
                {
                    var xsxe = getStandardElement(xe, "item");
                    SetFBFS(xsxe, item);
                }
                {
                    var xsxe = getStandardElement(xe, "item");
                    SetSupplementPrice(xsxe, item);
                }
                {
                    var xsxe = getStandardElement(xe, "item");
                    SetJJRGBB(xsxe, item);
                }
                foreach (var x in item.Items)
                {
                    var xsxe = getStandardElement(xe, "item");
                    SetChildItem(xsxe, x);
                }
                {
                    var xsxe = getStandardElement(xe, "item");
                    SetCQHL(xsxe, fytable);
                }
            }
            catch
            {
                throw new Exception("导出失败");
            }
        }

        /// <summary>
        /// Writes the item's BZ and amount, a constant 2 under key191442, and a blank zjfdm.
        /// </summary>
        private void SetSupplementPrice(XElement xe, XmItem item)
        {
            setCdata(xe, "key298788", "");
            setCdata(xe, "key298814", GetBZ(item));
            SetNumber(xe, "key268096", GetJE(item));
            SetNumber(xe, "key191442", 2);
            setCdata(xe, "zjfdm", "");
        }

        /// <summary>
        /// Carries only JSZZJE, with a zero quantity and a blank zjfdm.
        /// </summary>
        private void SetJJRGBB(XElement xe, XmItem item)
        {
            setCdata(xe, "JSZZJE", GetJSZZJE(item));
            SetNumber(xe, "cjsxmqdsl", 0);
            setCdata(xe, "zjfdm", "");
        }

        /// <summary>
        /// Writes the same identity and money fields as Unit does for the parent, plus a fee value,
        /// the owner's name and the Dwgc-based jsgslx.
        /// </summary>
        private void SetChildItem(XElement xe, XmItem item)
        {
            setCdata(xe, "XMZZJE", GetXMZZJE(item));
            setCdata(xe, "JSZZJE", GetJSZZJE(item));
            setCdata(xe, "key268070", GetBH(item));
            SetNumber(xe, "key268096", GetJE(item));
            SetNumber(xe, "key268082", GetSJ(item));
            SetNumber(xe, "cjsxmqdsl", GetZJ(item));
            SetNumber(xe, "key298832", GetFyValue(item, "key192962"));
            SetNumber(xe, "key298854", 2);
            SetNumber(xe, "key298886", 2);
            setCdata(xe, "key298910", GetMC(GetOwner(item)));
            setCdata(xe, "jsgslx", GetJSGSLX(item.ReversalParent<Dwgc>(true)));
            setCdata(xe, "key298934", "");
            SetNumber(xe, "key298962", 0);
            SetNumber(xe, "key298978", 0);

            // Unlike Unit, this zjfdm starts with the literal "key268156", followed by the GetDJFS
            // and GetSFWJ results.
            string zjfdm = string.Concat("key268156", GetDJFS(item));
            zjfdm = string.Concat(zjfdm, GetSFWJ(item));
            setCdata(xe, "zjfdm", zjfdm);

            foreach (var hl in item.HLItems)
            {
                var subxe = getStandardElement(xe, "key268208");
                SetHLItem(subxe, hl);
            }
            // After one element per HL entry, a single placeholder element with blank and zero
            // fields follows.
            SetEmptyItem(getStandardElement(xe, "key302478"));

            if (item.Calced == false)
            {
                GetProject().Calctor.FyTable_Calc(item, true);
            }
            var fytable = item.GetFyTable(false);
            // A null or empty stored table falls back to Calctor.GetFyTable. SetFyList then
            // returns without output if the Root list is null.
            if (fytable == null || fytable.IsEmpty())
            {
                fytable = Calctor.GetFyTable(item);
            }
            SetFyList(xe, fytable.Root);
        }

        /// <summary>
        /// Gives the placeholder the same field set as the other item elements, with empty strings
        /// and zero.
        /// </summary>
        private void SetEmptyItem(XElement xe)
        {
            setCdata(xe, "XMZZJE", "");
            setCdata(xe, "JSZZJE", "");
            setCdata(xe, "key268070", "");
            SetNumber(xe, "key268096", 0);
            setCdata(xe, "jsgslx", "");
            setCdata(xe, "key298934", "");
            setCdata(xe, "zjfdm", "");
        }

        /// <summary>
        /// A null list writes nothing. Recursion through SetFyItem makes the nesting depth match
        /// the fee tree.
        /// </summary>
        private void SetFyList(XElement xe, FyList list)
        {
            if (list == null)
            {
                return;
            }
            foreach (var x in list)
            {
                var xsxe = getStandardElement(xe, "item");
                SetFyItem(xsxe, x);
            }
        }

        /// <summary>
        /// je goes to the price field (cjsxmqddj) and SL to the quantity field (cjsxmqdsl). The
        /// item's sub-list is then nested under this fee item's own element.
        /// </summary>
        void SetFyItem(XElement xe, FyItem item)
        {
            setCdata(xe, "cjsxmqdzzmc", item.FYMC);
            SetNumber(xe, "XH2", item.ItemOrder);
            SetNumber(xe, "cjsxmqddj", item.je);
            SetNumber(xe, "cjsxmqdsl", item.SL);
            setCdata(xe, "cjsxmqdzzgs", item.GSBiaoDanHao);
            setCdata(xe, "cjsxmqdzzdm", item.Code);
            SetFyList(xe, item.Items);
        }
    }
}
