/*
 * Supplies cell values for a tree-list band in the standard conversion form by overriding
 * GetNodeValueExtand from ElementListBandHelper. An HsItem gets no value; instead its 类型 is set to
 * 规范 or 普通 depending on whether pubdb returns public items for its database name. For any other
 * element the method takes a SjHsItem from the Tag of a GljXsItem and picks a branch by field
 * name. Most HS.Sjhs* fields read a numbered position of the item's cbjs string through
 * GetXsValue, while the rest read the element, pubdb, pubvisual or the item itself. Some branches
 * also change state, such as the item's 类型, the 工料机分部 entry in pubvisual, or content loaded into
 * the item.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Xml.XPath;
using RaldaZa.QD2013;
using RaldaZa.QD2013.QDBusiness;
using RaldaZa.QD2013.QDCommon;
using RaldaZa.QD2013.Model;
using RaldaZa.QD2013.Model.换算;
using RaldaZa.UIControl;
using DevExpress.XtraRichEdit;
using DevExpress.XtraRichEdit.API.Native;
using System.Windows.Forms;
using System.ServiceModel.Syndication;

namespace 标准换算.Actions
{
    public partial class StandardConversionBandHelper : ElementListBandHelper<StandardConversionFrm>
    {
        private IDocumentWorkspace workspace;
        private StandardConversionViewModel viewmodel;
        private bool bStandardConversion;
        private List<SjHsItem> tmpRealGlj;
        private SjHsHelper sjhsHelper;
        private List<string> cbjs;
        private List<string> debs;
        private List<SjHsMaterial> zcs;
        /// <summary>
        /// Returns o, which stays null when no branch matches fieldname or when the matching branch
        /// assigns nothing.
        /// </summary>
        public override object GetNodeValueExtand(Element element, string fieldname, object defvalue, TreeCellState cellstate, DevExpress.XtraTreeList.Columns.TreeListBand band)
        {
            object o = null;
            if (element is HsItem)
            {
                var curhsitem = element as HsItem;
                var dbname = curhsitem.getDataBaseName(pubdb);
                // A null result marks the item 普通; any non-null result, even an empty collection,
                // marks it 规范. Both paths return null, so this override gives an HsItem no value.
                var dejos = pubdb.GetPubHsItems(s => s.ds1 == dbname);
                if (dejos == null)
                {
                    curhsitem.类型 = "普通";
                    return o;
                }
                curhsitem.类型 = "规范";
                return o;
            }

            var curele = element as GljXsItem;
            // sjhsitem is null when element is not a GljXsItem or its Tag is not a SjHsItem; the
            // numeric branches below then pass an empty string to GetXsValue.
            SjHsItem sjhsitem = curele != null ? element.Tag as SjHsItem: null;
            if (fieldname == "HS.Sjhscoderyf")
            {
                // Each HS.Sjhs* field below is bound to a fixed position from 1 to 32 in the cbjs
                // string; for example HS.Sjhsglf reads position 15 and HS.Sjhshj reads position
                // 26.
                o = GetXsValue(1, sjhsitem != null ? sjhsitem.cbjs : "");
            }
            else if (fieldname == "HS.Sjhsdereryf")
            {
                o = GetXsValue(2, sjhsitem != null ? sjhsitem.cbjs : "");
            }
            else if (fieldname == "HS.Sjhszcfgf")
            {
                o = GetXsValue(3, sjhsitem != null ? sjhsitem.cbjs : "");
            }
            else if (fieldname == "HS.Sjhsjxrgf")
            {
                o = GetXsValue(4, sjhsitem != null ? sjhsitem.cbjs : "");
            }
            else if (fieldname == "HS.Sjhscodeclf")
            {
                o = GetXsValue(5, sjhsitem != null ? sjhsitem.cbjs : "");
            }
            else if (fieldname == "HS.Sjhsdereclf")
            {
                o = GetXsValue(6, sjhsitem != null ? sjhsitem.cbjs : "");
            }
            else if (fieldname == "HS.Sjhszcclxhf")
            {
                o = GetXsValue(7, sjhsitem != null ? sjhsitem.cbjs : "");
            }
            else if (fieldname == "HS.Sjhsjxclxhf")
            {
                o = GetXsValue(8, sjhsitem != null ? sjhsitem.cbjs : "");
            }
            else if (fieldname == "HS.Sjhszjf")
            {
                o = GetXsValue(9, sjhsitem != null ? sjhsitem.cbjs : "");
            }
            else if (fieldname == "HS.Sjhsrgcbscf")
            {
                o = GetXsValue(10, sjhsitem != null ? sjhsitem.cbjs : "");
            }
            else if (fieldname == "HS.Sjhsrgf")
            {
                o = GetXsValue(11, sjhsitem != null ? sjhsitem.cbjs : "");
            }
            else if (fieldname == "HS.Sjhsqyf")
            {
                o = GetXsValue(12, sjhsitem != null ? sjhsitem.cbjs : "");
            }
            else if (fieldname == "HS.Sjhsfrf")
            {
                o = GetXsValue(13, sjhsitem != null ? sjhsitem.cbjs : "");
            }
            else if (fieldname == "HS.Sjhslsf")
            {
                o = GetXsValue(14, sjhsitem != null ? sjhsitem.cbjs : "");
            }
            else if (fieldname == "HS.Sjhsglf")
            {
                o = GetXsValue(15, sjhsitem != null ? sjhsitem.cbjs : "");
            }
            else if (fieldname == "HS.Sjhszhsglf")
            {
                o = GetXsValue(16, sjhsitem != null ? sjhsitem.cbjs : "");
            }
            else if (fieldname == "HS.Sjhsrz1f")
            {
                o = GetXsValue(17, sjhsitem != null ? sjhsitem.cbjs : "");
            }
            else if (fieldname == "HS.Sjhsrz2f")
            {
                o = GetXsValue(18, sjhsitem != null ? sjhsitem.cbjs : "");
            }
            else if (fieldname == "HS.Sjhsrz3f")
            {
                o = GetXsValue(19, sjhsitem != null ? sjhsitem.cbjs : "");
            }
            else if (fieldname == "HS.Sjhslxsr1f")
            {
                o = GetXsValue(20, sjhsitem != null ? sjhsitem.cbjs : "");
            }
            else if (fieldname == "HS.Sjhslxsr2f")
            {
                o = GetXsValue(21, sjhsitem != null ? sjhsitem.cbjs : "");
            }
            else if (fieldname == "HS.Sjhslxsr3f")
            {
                o = GetXsValue(22, sjhsitem != null ? sjhsitem.cbjs : "");
            }
            else if (fieldname == "HS.Sjhssjf")
            {
                o = GetXsValue(23, sjhsitem != null ? sjhsitem.cbjs : "");
            }
            else if (fieldname == "HS.Sjhsjjf")
            {
                // Position 25 is not read by any field here.
                o = GetXsValue(24, sjhsitem != null ? sjhsitem.cbjs : "");
            }
            else if (fieldname == "HS.Sjhshj")
            {
                o = GetXsValue(26, sjhsitem != null ? sjhsitem.cbjs : "");
            }
            else if (fieldname == "HS.SjhsgfgljEx")
            {
                o = GetXsValue(27, sjhsitem != null ? sjhsitem.cbjs : "");
            }
            else if (fieldname == "HS.SjhsrgscfglfEx")
            {
                o = GetXsValue(28, sjhsitem != null ? sjhsitem.cbjs : "");
            }
            else if (fieldname == "HS.SjhscodegljEx")
            {
                o = GetXsValue(29, sjhsitem != null ? sjhsitem.cbjs : "");
            }
            else if (fieldname == "HS.SjhsderegljEx")
            {
                o = GetXsValue(30, sjhsitem != null ? sjhsitem.cbjs : "");
            }
            else if (fieldname == "HS.SjhszhsgfgljEx")
            {
                o = GetXsValue(31, sjhsitem != null ? sjhsitem.cbjs : "");
            }
            else if (fieldname == "HS.值")
            {
                o = GetXsValue(32, sjhsitem != null ? sjhsitem.cbjs : "");
            }
            else if (fieldname == "HS.编码")
            {
                o = curele.getID();
            }
            else if (fieldname == "HS.单位")
            {
                o = curele.监管类别;
            }
            else if (fieldname == "HS.名称")
            {
                o = curele.名称;
            }
            else if (fieldname == "HS.编制原因")
            {
                // This branch assigns nothing to o, so it returns null; its effect is to restore
                // the item or mark it 普通.
                var curdb = sjhsitem != null ? sjhsitem.pubdepu : null;
                if (curdb!=null)
                {
                    List<DePubHsLog> l = null;
                    // A DeSjHs supplies its own PubHsLogs without filtering, while any other
                    // database keeps only DePubHsLogs entries whose 性质 is "1". If neither list is
                    // available, l stays null, no log matches and the item is marked 普通.
                    if (curdb is DeSjHs)
                    {
                        l = (curdb as DeSjHs).PubHsLogs;
                    }else if(curdb.DePubHsLogs != null)
                    {
                        l = curdb.DePubHsLogs.Where(s => s.性质 == "1").ToList();
                    }
                    // The match key is the ten code fields joined in order with no separator: xmbm
                    // "01", xmgljbm "02" and the other eight empty give "0102", which must equal
                    // sjhsitem.编码 exactly.
                    var dephsitem = l != null ? l.Find(s => s.xmbm + s.xmgljbm + s.xmrglbm + s.xmsglbm + s.xmclbm + s.xmzcbm + s.xmizcbm + s.xmdbjbm + s.xmdpgzwzgbm + s.xmglzwzgbm == sjhsitem.编码) : null;
                    if (dephsitem != null)
                    {
                        // A matching log hands the item to the shared sjhsHelper for
                        // RestoreOneElement, with true as the second argument.
                        sjhsHelper.RestoreOneElement(sjhsitem,true);
                    }
                    else
                    {
                        sjhsitem.类型 = "普通";
                    }
                }
            }
            else if (fieldname == "HS.是否50预算可用")
            {
                // First throws InvalidOperationException if no bound data item has ID "Xmb", and
                // the cast throws if that item is not an XmItem.
                o = (XmItem)pubdb.getBindDataItems().First(s => s.ID == "Xmb");
            }
            else if (fieldname == "HS.单位换算")
            {
                // Without an item o stays null; an item that is not a KdHsItem yields an empty
                // string, and a KdHsItem yields its 单位换算方法.
                if (sjhsitem!=null)
                {
                    if (!(sjhsitem is KdHsItem))
                        o = "";
                    else
                        o = (sjhsitem as KdHsItem).单位换算方法;
                }
            }
            else if (fieldname == "HS.分部换算")
            {
                var fd = (string)pubvisual.get("所属分部");
                // Concatenating with an empty string turns a null 所属分部 into "", so the ToLower
                // call below still runs.
                string v = ("" + fd);
                // The prefix test ignores case. After the two prefix characters are removed, a
                // single remaining character is padded with a leading zero, so "ck5" gives "05分部"
                // and "CK12" gives "12分部". A bare "ck" gives just "分部". The result is also stored
                // in pubvisual under 工料机分部. Any other value gives an empty string and leaves
                // pubvisual unchanged.
                if (v.ToLower().StartsWith("ck"))
                {
                    v = v.Substring(2);
                    v = (v.Length == 1 ? "0" + v : v) + "分部";
                    o = v;
                    pubvisual.set("工料机分部", v);
                }else
                {
                    o = "";
                }
            }
            else if(fieldname == "HS.数据来源")
            {
                var ele = sjhsitem;
                // The type is read before loadContent runs, so the 普通 check below uses the value
                // the item held before loading.
                var hstype = ele.类型;
                sjhsitem.loadContent(SjHsItemDefine.sjhsitemType.整替);
                // When 含量依据 is empty after loading, the branch falls through and returns null.
                // Otherwise a 普通 item gets an empty string and any other type gets 含量依据.
                if (sjhsitem.含量依据 != "")
                {
                    o = hstype != "普通" ? (sjhsitem.含量依据) : "";
                    return o;
                }
            }
            return o;
        }

    }
}
