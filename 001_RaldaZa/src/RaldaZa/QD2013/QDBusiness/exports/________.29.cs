/*
 * Builds XML for FyItem trees and for ClHzItem and HLItem records, all within the partial class.
 * Every element and tag goes through XmlCreateNode and XmlCreateTag, with tag names taken from
 * StringTable. For an FyItem tree, redanetExportFyItem writes a node's tags through
 * redanetExportFyItems and then descends only into children flagged IsCm. redanetExportFyRoot
 * writes a root header and flattens one level of children. The three exportClhzToOutdata variants
 * write per-item tag sets, and redanetTolongval turns a type string into the integer code that one
 * of them emits.
 */
using System;
using System.Xml.Linq;
using RaldaZa.QD2013.QDBusiness.Develop.clhzpx;
using RaldaZa.QD2013.Model;
using RaldaZa.QD2013.Model.工具类.ClHz;
using RaldaZa.QD2013.BLL;
using RaldaZa.QD2013.QDBusiness.工作量核对;
using RaldaZa.QD2013.QDBusiness.util;

namespace RaldaZa.QD2013.QDBusiness.exports
{
    public partial class 云南全国导则导出
    {
        /// <summary>
        /// Writes f's own tags onto par first, then adds one child node per entry in f.Children.
        /// Children with IsCm set recurse, so their subtrees nest to any depth. Other children get
        /// only their own tags, and their Children are not visited.
        /// </summary>
        private void redanetExportFyItem(XElement par, FyItem f)
        {
            XElement x;
            redanetExportFyItems(par, f);
            foreach (FyItem fy in f.Children)
            {
                // IsCm children and the other children get different element names, so a reader of
                // the XML can tell nested branches from leaves.
                if (fy.IsCm)
                {
                    x = XmlCreateNode(par, StringTable.Get(299314));
                    redanetExportFyItem(x, fy);
                }
                else
                {
                    x = XmlCreateNode(par, StringTable.Get(299374));
                    redanetExportFyItems(x, fy);
                }
            }
        }

        /// <summary>
        /// Writes the same seven tags in a fixed order for any FyItem; it serves both tree nodes
        /// and the flat children under the root.
        /// </summary>
        private void redanetExportFyItems(XElement par, FyItem f)
        {
            XmlCreateTag(par, StringTable.Get(4466), (string)redanetTimishu(f));
            XmlCreateTag(par, StringTable.Get(299354), (string)redanetGetHname(f));
            // The redanetIsHl result is boxed to object before redanetExportIshl turns it into the
            // tag's string.
            XmlCreateTag(par, StringTable.Get(268772), (string)redanetExportIshl((object)redanetIsHl(f)));
            XmlCreateTag(par, StringTable.Get(25780), redanetGetCode(f));
            XmlCreateTag(par, StringTable.Get(25886), redanetGetHseq(f));
            XmlCreateTag(par, StringTable.Get(165450), (string)redanetIsgcl(f));
            XmlCreateTag(par, StringTable.Get(190268), (string)redanetGetHcode(f));
        }

        /// <summary>
        /// With f null, only three tags are written: two empty strings and the fixed value, with no
        /// sequence tag and no children. With f set, children are written one level deep through
        /// redanetExportFyItems, so grandchildren are not exported here, unlike in
        /// redanetExportFyItem.
        /// </summary>
        private void redanetExportFyRoot(XElement par, FyItem f = null)
        {
            XmlCreateTag(par, StringTable.Get(4466), (string)(f == null ? "" : redanetTimishu(f)));
            if (f != null)
            {
                XmlCreateTag(par, StringTable.Get(25886), redanetGetHseq(f));
            }
            // This tag's value is read from the string table, not from f.
            XmlCreateTag(par, StringTable.Get(165450), StringTable.Get(232646));
            XmlCreateTag(par, StringTable.Get(190268), (string)(f == null ? "" : redanetGetHcode(f)));
            if (f != null)
            {
                foreach (FyItem fy in f.Children)
                {

                    XElement x = XmlCreateNode(par, StringTable.Get(269344));

                    this.redanetExportFyItems(x, fy);

                }
            }
        }

        /// <summary>
        /// Maps four specific strings to 3, 2, 4 and 6; any other input, including null, gives 0.
        /// For example, the string at table entry 180510 yields 4.
        /// </summary>
        private int redanetTolongval(string a)
        {
            if (string.Equals(a, StringTable.Get(180434)))
            {
                return 3;
            }
            if (a == StringTable.Get(180502))
            {
                return 2;
            }
            if (a == StringTable.Get(180510))
            {
                return 4;
            }
            if (a == StringTable.Get(180616))
            {
                return 6;
            }
            return 0;
        }

        private void exportClhzToOutdata(XElement par, ClHzItem list)
        {
            // Any failure inside a getter or XmlCreateTag surfaces as one Exception with a fixed
            // message. No inner exception is attached, so callers cannot see which tag failed.
            try
            {
                XmlCreateTag(par, StringTable.Get(268054), (string)redanetGetXmCode(list));
                XmlCreateTag(par, StringTable.Get(4466), (string)redanetTimishu(list));
                XmlCreateTag(par, StringTable.Get(268472), (string)redanetGetGkSpec(list));
                XmlCreateTag(par, StringTable.Get(268070), (string)redanetGetGkDwfhcode(list));
                XmlCreateTag(par, StringTable.Get(268096), redanetGetHnum(list));
                // Several tags get fixed empty strings, 0.0 or false whatever list holds, so only
                // the getter-backed tags vary between items.
                XmlCreateTag(par, StringTable.Get(299412), "");
                XmlCreateTag(par, StringTable.Get(268556), redanetGetGkPriceGetthis(list));
                XmlCreateTag(par, StringTable.Get(270758), 0.0);
                XmlCreateTag(par, StringTable.Get(274224), 0.0);
                XmlCreateTag(par, StringTable.Get(274200), 0.0);
                XmlCreateTag(par, StringTable.Get(274174), 0.0);
                XmlCreateTag(par, StringTable.Get(274154), 0.0);
                XmlCreateTag(par, StringTable.Get(299440), 0.0);
                XmlCreateTag(par, StringTable.Get(299470), 0.0);
                XmlCreateTag(par, StringTable.Get(268530), redanetGetGkPriceRateget(list));
                XmlCreateTag(par, StringTable.Get(299494), 0.0);
                XmlCreateTag(par, StringTable.Get(299514), 0.0);
                XmlCreateTag(par, StringTable.Get(299530), 0.0);
                XmlCreateTag(par, StringTable.Get(268502), redanetGetGkPriceFor(list));
                // The type string passes through redanetTolongval, so an unrecognised type exports
                // as 0.
                XmlCreateTag(par, StringTable.Get(191442), redanetTolongval((string)redanetGetType(list)));
                XmlCreateTag(par, StringTable.Get(299554), "");
                XmlCreateTag(par, StringTable.Get(299568), 0.0);
                // Written as true only when the type string exactly equals table entry 164830.
                XmlCreateTag(par, StringTable.Get(299586), (string)redanetGetType(list) == StringTable.Get(164830));
                XmlCreateTag(par, StringTable.Get(299606), 0.0);
                XmlCreateTag(par, StringTable.Get(268584), redanetGetGkFlag(list));
                XmlCreateTag(par, StringTable.Get(271760), false);
                // Maps redanetGetGkKfzkyc to 1, 2 or 3 by comparing it against three table
                // strings, else 0; the getter may be called up to three times for one item.
                XmlCreateTag(par, StringTable.Get(268654),
                        (redanetGetGkKfzkyc(list) == StringTable.Get(268686))
                        ? 1
                            : (redanetGetGkKfzkyc(list) == StringTable.Get(180640)
                                    ? 2
                                            : redanetGetGkKfzkyc(list) == StringTable.Get(268674)
                                            ? 3
                                            : 0
                                            )
                    );
                XmlCreateTag(par, StringTable.Get(299626), "");
                XmlCreateTag(par, StringTable.Get(268612), (string)redanetGetHszb(list));
                XmlCreateTag(par, StringTable.Get(289900), (string)redanetGetRmode(list));
                XmlCreateTag(par, StringTable.Get(289930), "");
                XmlCreateTag(par, StringTable.Get(268632), (string)redanetGetGkCoefficient(list));
                XmlCreateTag(par, StringTable.Get(190268), (string)redanetGetHcode(list));
            }
            catch
            {
                throw new Exception(StringTable.Get(303122));
            }
        }

        /// <summary>
        /// Writes a compact four-tag record. The quantity comes from redanetGetTotalNum rather than
        /// redanetGetHnum, and the flag tag holds the negation of redanetIsMain, so main items
        /// export false.
        /// </summary>
        private void exportClhzToOutdata是(XElement par, ClHzItem list)
        {
            XmlCreateTag(par, StringTable.Get(268054), (string)redanetGetXmCode(list));
            XmlCreateTag(par, StringTable.Get(268096), redanetGetTotalNum(list));
            XmlCreateTag(par, StringTable.Get(298996), !redanetIsMain(list));
            XmlCreateTag(par, StringTable.Get(190268), (string)redanetGetHcode(list));
        }

        /// <summary>
        /// Same four tags as exportClhzToOutdata是, but for an HLItem, with the quantity taken from
        /// redanetGetHnum instead of a total.
        /// </summary>
        private void exportClhzToOutdataHL(XElement par, HLItem list)
        {
            XmlCreateTag(par, StringTable.Get(268054), (string)redanetGetXmCode(list));
            XmlCreateTag(par, StringTable.Get(268096), redanetGetHnum(list));
            XmlCreateTag(par, StringTable.Get(298996), !redanetIsMain(list));
            XmlCreateTag(par, StringTable.Get(190268), (string)redanetGetHcode(list));
        }
    }
}
