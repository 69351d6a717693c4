/*
 * Builds the XML export for one Dwgc unit and its Fxgc children, using helper calls from the rest
 * of this partial class. GenerateDwxm fills the given node in a fixed order: header attributes,
 * TopSec and ColDefine (via SetLimitValue), FeeFx (via GenerateFeeSection), the item lists, Body
 * rows and BottomSec. It reads an int from CV7rUKvIDlk for the Catalog attribute and then passes
 * that value plus one to dARrUB9Dvap. When Dwgc is null, the same skeleton is still emitted with
 * empty or zero values.
 */
using DevExpress.XtraTreeList.Nodes;
using DevExpress.XtraTreeList.Columns;
using System;
using System.Linq;
using System.Linq.Expressions;
using System.Windows.Forms;
using DevExpress.XtraTreeList;
using RaldaZa.QD2013.Utilities;
using RaldaZa.QD2013.Model;
using RaldaZa.QD2013.QDCommon;
using RaldaZa.QD2013.QDCommon.枚举;
using System.Xml.Linq;

namespace RaldaZa.QD2013.QDBusiness.exports {
    public partial class 重庆导则导出 {
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private void SetLimitValue(XElement mainNode, XElement detailNode, GcCatalog Gc) {
            // The four Fld attributes exist as empty strings even when the method returns early
            // because Tag9 is empty; the final SetAttributeValue calls replace them.
            AddAttribute(mainNode, "Fld1", "");
            AddAttribute(mainNode, "Fld4", "");
            AddAttribute(mainNode, "Fld3", "");
            AddAttribute(mainNode, "Fld2", "");
            try {
                var flds1 = "";
                var flds2 = "";
                var flds3 = "";
                var flds4 = "";


                string sz = Gc.Tag9.ToString();

                if (sz.IsNullOrEmpty()) {
                    return;
                }
                // Each separator in the literal becomes an ASCII comma, so "a；b、c|d" becomes
                // "a,b,c,d" before GetZyTzXms splits it.
                sz = "，；;、|".Aggregate(sz, (xx, o) => xx.Replace(o, ','));
                foreach (重庆导则导出.Tz itm in GetZyTzXms(sz, q91rUdv6b2S, false)) {
                    var tzName = (string)Rr0hi5JUsAeKbyaIEcJS(itm);
                    var caption = qNVrMmB0OQj(tzName);
                    var value = LJQrMOZCNLF((string)a39WsaJUIM3e3iVQsVuM(itm));
                    // An item with an empty caption adds no Item and fills no Fld value, but it
                    // can still produce a column below.
                    if (!caption.IsNullOrEmpty()) {
                        var nd = AddElement(mainNode, "Item");
                        AddAttribute(nd, "Text", caption);
                        AddAttribute(nd, "MenuText", tzName);
                        AddAttribute(nd, "Value", value);
                        AddAttribute(nd, "Format", "");
                        // If the same Fld name appears twice, the later value overwrites the
                        // earlier one.
                        if (tzName != null) {
                            if (tzName == "Fld2") {
                                flds2 = value;
                            }
                            if (tzName == "Fld3") {
                                flds3 = value;
                            }
                            if (tzName == "Fld4") {
                                flds4 = value;
                            }
                            if (tzName == "Fld1") {
                                flds1 = value;
                            }
                        }
                    }
                    // The column is decided separately from the caption, using J2SrM57etRg's
                    // result only.
                    var colCaption = J2SrM57etRg(tzName);
                    if (colCaption.IsNullOrEmpty()) {
                        continue;
                    }
                    var col = AddElement(detailNode, "Col");
                    AddAttribute(col, "Text", colCaption);
                    AddAttribute(col, "Value", value);
                }
                // SetAttributeValue overwrites the placeholders; a Fld that no item matched is
                // written as an empty string again.
                mainNode.SetAttributeValue("Fld2", flds2);
                mainNode.SetAttributeValue("Fld3", flds3);
                mainNode.SetAttributeValue("Fld4", flds4);
                mainNode.SetAttributeValue("Fld1", flds1);
            } catch (Exception ex) {
                // The message joins the class name with ex's full text, and the original exception
                // is not set as the inner exception.
                throw new Exception("重庆导则导出" + ex);
            }
        }
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private void GenerateDwxm(XElement node, Dwgc Dwgc = null) {
            // hlf carries this instance, the Body element and the running row id, which its kmp
            // method uses for each row.
            var hlf = new 重庆导则导出.bei();
            hlf.kmo = this;

            // Catalog takes the value before it is advanced, so a value of 5 writes "5" and then
            // passes 6 to dARrUB9Dvap.
            AddAttribute(node, "Catalog", CV7rUKvIDlk().ToString());
            // A null Dwgc yields empty strings and a zero tax rate, so the node keeps the same
            // attributes.
            AddAttribute(node, "MenuText", Dwgc == null ? "" : (string)aY6ebhJtO9bOd7HAYFi6(Dwgc));
            AddAttribute(node, "FileName", Dwgc == null ? "" : (string)hDMEp2JUG7YAC9n7aGpL(wEPAZrJU7VaAlE31xpMW(Dwgc)));
            AddNumberAttribute(node, "Taxrate", Dwgc == null ? 0 : JX9tgeJUyGu3H0bKGvHn(Dwgc));
            AddAttribute(node, "RptMbPath", Dwgc == null ? "" : Q1DrMDr9dnE((string)hDMEp2JUG7YAC9n7aGpL(wEPAZrJU7VaAlE31xpMW(Dwgc))));
            AddAttribute(node, "TaxMethod", ConvertPayTaxModeToStr(CaR1hTJtN9cuEVUOhGuA(ProjectDoc)));
            int Id = CV7rUKvIDlk();
            dARrUB9Dvap(Id + 1);

            if (Dwgc != null) {
                var topSec = AddElement(node, "TopSec");
                var cols = AddElement(node, "ColDefine");
                //生成模板上的列统计
                SetLimitValue(topSec, cols, Dwgc);
                if (cols != null) {
                    // A blank Col is appended after the columns SetLimitValue wrote, so it is
                    // always the last one.
                    var col = AddElement(cols, "Col");
                    AddAttribute(col, "Text", "");
                    AddAttribute(col, "Value", "");
                }
            }

            // FeeFx is always added; without a Dwgc it holds only the FeeSum row.
            GenerateFeeSection(AddElement(node, "FeeFx"), Dwgc);

            var csNode = AddElement(node, "CsItem");
            if (Dwgc != null) {
                VVHrMqbcRVM(csNode, Dwgc);
            }
            // GcItem is filled even for a null Dwgc, unlike CsItem and FxgcItem.
            var gcNode = AddElement(node, "GcItem");
            UcwrUrEXN8Y(gcNode, Dwgc);
            if (Dwgc != null) {
                var fxgcNode = AddElement(node, "FxgcItem");
                smYrULn5wQY(fxgcNode, Dwgc);
            }
            var titleNode = AddElement(node, "title");
            if (Dwgc != null) {
                ENirUsSXpQM(titleNode, Dwgc);
                var hjNode = AddElement(node, "HjGcItem");
                TWirUaSiVSS(hjNode, Dwgc);
                var rowNode = AddElement(node, "RowDefine");
                r0xrUn0UjAg(rowNode, Dwgc);

                var cjList = Dwgc.GetHlItems(XmListType.Fbfx | XmListType.Cs, true, true);
                // HLItem is written only for the QD2013ZYQD kind, while the FBFX and CS subsets
                // below are written for any kind through the same sPgrUw4koMW writer.
                if (cjList.Count > 0 && Kind == "QD2013ZYQD") {
                    var hlNode = AddElement(node, "HLItem");
                    jowrUEPrLAA(hlNode, cjList);
                }
                var fbfxlist = cjList.FindAll(qqq => qqq.Feename == "FBFX");
                if (fbfxlist.Count > 0) {
                    var fbfxNode = AddElement(node, "FbFxItem");
                    sPgrUw4koMW(fbfxNode, fbfxlist);
                }
                var cslist = cjList.FindAll(qqq => qqq.Feename == "CS");
                if (cslist.Count > 0) {
                    var csSbfxNode = AddElement(node, "CsSbfxItem");
                    sPgrUw4koMW(csSbfxNode, cslist);
                }
            }

            // Row ids start at 1 and rise by one after each call to the action.
            hlf.jscx = AddElement(node, "Body");
            hlf.id = 1;
            Action<GcCatalog> action = null;
            action = hlf.kmp;

            // In 单位工程 mode the unit itself is row 1, so two Fxgc children become rows 2 and 3;
            // otherwise they are rows 1 and 2.
            if (A6brPXJU4IF8Qgo2OUSd() == 工程汇总方式.单位工程) {
                action(Dwgc);
                hlf.id++;
            }
            if (Dwgc != null) {
                foreach (Fxgc Gc in Dwgc) {
                    action(Gc);
                    hlf.id++;
                }
            }

            // BottomSec is added after Body, making it the last section of the node.
            var bottomSec = AddElement(node, "BottomSec");
            lOnrUSi40HN(bottomSec, Dwgc);
        }
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private void GenerateFeeSection(XElement node, Dwgc Dwgc = null) {
            // The fee list is obtained through a chain of calls on Dwgc and written through the
            // bej helper's act delegate, which is set to its kmr method.
            if (Dwgc != null) {
                var feeWriter = new 重庆导则导出.bej();
                feeWriter.kmq = this;
                feeWriter.act = feeWriter.kmr;
                feeWriter.act(node, (FyList)y6Xo2ZJUppwnCieU6xBJ(m1YqZyJUSACT54TCV2nY(WCMjSyJUvWLmcopvWAqL(Dwgc))));
            }
            if (node == null) {
                return;
            }
            // FeeSum is added after the fee rows, so it is always their last child, with a rate of
            // 100 and zero amounts.
            var sumNode = AddElement(node, "FeeSum");
            AddAttribute(sumNode, "Code", "");
            AddAttribute(sumNode, "Caption", "");
            AddAttribute(sumNode, "Base", "");
            AddAttribute(sumNode, "BaseNote", "");
            AddAttribute(sumNode, "Remark", "");
            AddNumberAttribute(sumNode, "Rate", 100d);
            AddNumberAttribute(sumNode, "Taxrate", 0d);
            AddNumberAttribute(sumNode, "Amount", 0d);
            AddNumberAttribute(sumNode, "TaxAmount", 0d);
            AddAttribute(sumNode, "Format", "");
        }
    }
}
