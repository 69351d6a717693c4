/*
 * Builds the XML body of an export from the project model by adding child elements to a
 * caller-supplied XElement through XmlHelper. chongqing adds one "Array" node for each top-level
 * catalog, or for each of its children when the catalog is summed under unit-project aggregation.
 * xmlWriteXmList writes one "System.对象[]" record per item, with cost columns that depend on the
 * Kind value. It delegates the feature block to fillxmTz, the "v4_1"-only hl block to
 * xmlWriteHlList, and each item's qdzzb block to xmlWriteQdzItem. xmlWriteHlList in turn calls
 * xmlWriteHlItems for each hl entry.
 */
using System;
using System.Windows.Forms;
using System.Xml.Linq;
using RaldaZa.Framework.Core;
using RaldaZa.Utility;
using RaldaZa.QD2013.Model;
using RaldaZa.UI.Form;
using RaldaZa.QD2013.QDBusiness.complete;
using RaldaZa.QD2013.QDBusiness.库;
using RaldaZa.QD2013.Business;
using DevExpress.XtraTreeList.Nodes;
using System.Data;
using RaldaZa.QD2013.QDCommon;
using DevExpress.XtraSpreadsheet;
using DevExpress.XtraNavBar;
using RaldaZa.QD2013.QDBusiness.settings;
using DevExpress.XtraEditors;
using RaldaZa.UI.exceldo;
using RaldaZa.QD2013.QDCommon.枚举;

namespace RaldaZa.QD2013.QDBusiness.exports
{
    public partial class 重庆导则导出
    {
        private void chongqing(XElement xe,Dwgc dwgc) 
        {
            int fxBh = 1;

            foreach (var fxgc in dwgc.Catalogs) 
            {
                Action<GcCatalog> action = null;
                // Each call adds one empty "Array" child to xe, whichever catalog is passed in.
                action = g =>
                {
                    XElement xe1 = Utility.Tool.XmlHelper.NodeAdd(xe, "Array");
                };
                // A catalog that isSum reports, under unit-project aggregation, is replaced by its
                // direct children, and continue skips the call below. Only one level is flattened,
                // so grandchildren are not visited separately.
                if (Gcducs.Value==工程汇总方式.单位工程 && RaldaZa.QD2013.QDExpression.FxgcExpression.isSum(fxgc) )
                { 
                    foreach (var item in fxgc.Catalogs) action(item);
                    continue;
                }
                action(fxgc);
            }

        }



        private void xmlWriteXmList(XElement xe, XmList xmList)
        {
            foreach (XmItem xmi in xmList)
            {
                XElement xeChild = Utility.Tool.XmlHelper.NodeAdd(xe, "System.对象[]");
               
               
                Utility.Tool.XmlHelper.XmlAdd(xeChild, "txtxm", xmi.Xmmc);
                Utility.Tool.XmlHelper.XmlAdd(xeChild, "txtdw", xmi.Xmdw);
                Utility.Tool.XmlHelper.XmlAdd(xeChild, "dengji", xmi.DengJi);

                Utility.Tool.XmlHelper.XmlAdd(xeChild, "txtje", xmi.Xmje);
                // The Kind switch sets the cost columns. With "linbostyle", all three costs are 0.
                // With "linbostyleJianGuan", labor and material are 0 and 机械费 carries Xmje. With
                // any other Kind, Rgf, Clf and Xmje are written as stored.
                if (Kind == "linbostyle" || Kind == "linbostyleJianGuan")
                {
                    Utility.Tool.XmlHelper.XmlAdd(xeChild, "人工费", 0);
                    Utility.Tool.XmlHelper.XmlAdd(xeChild, "材料费", 0);
                    if (Kind == "linbostyle")
                    {
                        Utility.Tool.XmlHelper.XmlAdd(xeChild, "机械费", 0);
                    }
                    else
                    {
                        Utility.Tool.XmlHelper.XmlAdd(xeChild, "机械费", xmi.Xmje);
                    }
                }
                else
                {
                    Utility.Tool.XmlHelper.XmlAdd(xeChild, "人工费", xmi.Rgf);
                    Utility.Tool.XmlHelper.XmlAdd(xeChild, "材料费", xmi.Clf);
                    Utility.Tool.XmlHelper.XmlAdd(xeChild, "机械费", xmi.Xmje);
                }

               
                
                Utility.Tool.XmlHelper.XmlAdd(xeChild, "费用", KeyHelper.GetValue(xmi.Other1));
                // The rate is scaled by 100, so an Other2Value of 0.05 is written as 5.
                Utility.Tool.XmlHelper.XmlAdd(xeChild, "费率", Convert.ToDouble(xmi.Other2Value) * 100);
                Utility.Tool.XmlHelper.XmlAdd(xeChild, "是否五五", false);
                
                if (Kind == "linbostyleJianGuan")
                {
                    // Only the JianGuan style zeroes this column; every other Kind writes Xmhsje.
                    Utility.Tool.XmlHelper.XmlAdd(xeChild, "直接工程费", 0);
                }
                else
                {
                    Utility.Tool.XmlHelper.XmlAdd(xeChild, "直接工程费", xmi.Xmhsje);
                }

                // The result has the form prefix + Kind(Zjfs) + "(" + method name + ")" + "-" +
                // Zjfs, for example "ztgcfygs.zjf1…(单价法)-DjFs". A Zjfs value outside the three
                // cases leaves ss empty, which yields "()".
                string zjfs = "ztgcfygs.zjf1"+ new  XmZjfsHelper().Kind(xmi.Zjfs);
               
                string ss = "";
                switch (xmi.Zjfs)
                {
                    case XmZjfs.DjFs: ss = "单价法"; break;
                    case XmZjfs.HjFs: ss = "合价法"; break;
                    case XmZjfs.YjFs: ss = "预算法"; break;
                }
                zjfs += "(" + ss + ")";
                Utility.Tool.XmlHelper.XmlAdd(xeChild, "zjfs", zjfs + "-" + xmi.Zjfs);
                XElement xeBz = Utility.Tool.XmlHelper.NodeAdd(xeChild, "bz");

                // The bz node is always created, and fillxmTz guarantees it has at least one child
                // record.
                fillxmTz(xeBz, xmi.Tz);

                RaldaZa.QD2013.Model.GcKeyValueList<RaldaZa.QD2013.Model.项目.GzNrItem> gzList = xmi.Gznr.GzNrItems;
                // The gztzb block is written only when work-content items exist, with one topic
                // per item that carries just its Name.
                if (gzList.Count > 0)
                {
                    XElement xegz = Utility.Tool.XmlHelper.NodeAdd(xeChild, "gztzb");


                    foreach (var gzli in gzList)
                    {
                        XElement xet = Utility.Tool.XmlHelper.NodeAdd(xegz, "topic");
                        Utility.Tool.XmlHelper.XmlAdd(xet, "Name", gzli.Name);
                    }
                } 

                // Hl sub-items are exported only for the "v4_1" Kind and only when the list is
                // non-empty.
                if (Kind=="v4_1" && xmi.HlList.Count > 0)
                {
                    XElement xehl = Utility.Tool.XmlHelper.NodeAdd(xeChild, "hl");
                    xmlWriteHlList(xehl,xmi.HlList );
                }

                XElement xeqd= Utility.Tool.XmlHelper.NodeAdd(xeChild, "qdzzb");
                xmlWriteQdzItem(xeqd, xmi);

            }

        }

        private void fillxmTz(XElement xe, XmTz xmTz) 
        {
            Action<XElement, string, string> action = new Action<XElement, string, string>(xmltest);
            // When TzType is set, the whole feature set is written as one record with an empty
            // name and xmTz.ToString() as its value, and the per-item loop is skipped.
            if (xmTz.TzType)
            {
                XElement xeChirdTemp = Utility.Tool.XmlHelper.NodeAdd(xe, "System.对象[]");
                action(xeChirdTemp,"",  xmTz.ToString());
                return;
            }

            foreach (XmTzItem xmti in xmTz.XmTzItems)
            {
                XElement xeChirdTemp2 = Utility.Tool.XmlHelper.NodeAdd(xe, "System.对象[]");
                action(xeChirdTemp2, xmti.Name, xmti.Value);
            }

            // If there were no feature items, a blank name/value record is added, so the caller's
            // bz node never ends up empty.
            if (!xe.HasElements)
            { 
                XElement xe1 = Utility.Tool.XmlHelper.NodeAdd(xe, "System.对象[]");
                action(xe1, "", "");
            }
        }

        private void xmlWriteHlList(XElement xe, XmList hlList)
        {
            if (hlList == null)
            {
                return;
            }

            foreach (XmItem xmi in hlList)
            {
                XElement xeChild = Utility.Tool.XmlHelper.NodeAdd(xe, "hlxm");

                Utility.Tool.XmlHelper.XmlAdd(xeChild, "hlmc", xmi.Xmmc);
                Utility.Tool.XmlHelper.XmlAdd(xeChild, "txtdw", xmi.Xmdw);
                Utility.Tool.XmlHelper.XmlAdd(xeChild, "dengji", xmi.DengJi);

                // The template name comes from the nearest Fxgc ancestor. It stays empty when
                // there is no such ancestor or the ancestor has no Templete, and it passes through
                // getTempleteName either way.
                Fxgc fxgc = xmi.ReversalParent<Fxgc>(true);
                string templeteName = "";
                if (fxgc != null)
                {
                    TempleteInfo templete = fxgc.Templete;
                    if (templete != null)
                    {
                        templeteName = templete.Name;
                    }
                }
                Utility.Tool.XmlHelper.XmlAdd(xeChild, "mbmc", getTempleteName(templeteName));

                Utility.Tool.XmlHelper.XmlAdd(xeChild, "hlbm", xmi.Xmbm);
                Utility.Tool.XmlHelper.XmlAdd(xeChild, "hlxs", getHlXs(xmi));
                Utility.Tool.XmlHelper.XmlAdd(xeChild, "txtje", xmi.Xmje);
                Utility.Tool.XmlHelper.XmlAdd(xeChild, "hlsm", xmi.Bz);
                Utility.Tool.XmlHelper.XmlAdd(xeChild, "hlrgf", xmi.Rgf);
                Utility.Tool.XmlHelper.XmlAdd(xeChild, "hlclf", xmi.Clf);
                // Labor and material cost are written twice, under the hl-specific tags and under
                // the generic tags also used by xmlWriteXmList. Machinery cost is fixed at 0.
                Utility.Tool.XmlHelper.XmlAdd(xeChild, "人工费", xmi.Rgf);
                Utility.Tool.XmlHelper.XmlAdd(xeChild, "材料费", xmi.Clf);
                Utility.Tool.XmlHelper.XmlAdd(xeChild, "hljxf", 0);
                Utility.Tool.XmlHelper.XmlAdd(xeChild, "hlsfjs", xmi.IsCalc);

                // Unlike ordinary items, the method string here is built from Fylb, with no
                // method-name suffix.
                string zjfs = "ztgcfygs.hl" + xmi.Fylb;
                Utility.Tool.XmlHelper.XmlAdd(xeChild, "zjfs", zjfs + "-" + xmi.Zjfs);

                XElement xeHl = Utility.Tool.XmlHelper.NodeAdd(xeChild, "hlitems");
                xmlWriteHlItems(xeHl, xmi);

                XElement xeqd = Utility.Tool.XmlHelper.NodeAdd(xeChild, "qdzzb");
                xmlWriteQdzItem(xeqd, xmi);
            }
        }

        private void xmlWriteHlItems(XElement xe, XmItem xmi)
        {
            foreach (HLItem hl in xmi.HlItems)
            {
                XElement xeChild = Utility.Tool.XmlHelper.NodeAdd(xe, "hlitem");

                Utility.Tool.XmlHelper.XmlAdd(xeChild, "bh", hl.Bh);
                Utility.Tool.XmlHelper.XmlAdd(xeChild, "sl", hl.Sl);
                Utility.Tool.XmlHelper.XmlAdd(xeChild, "je", hl.Je);
                // lx is 1 only when the hl entry has more than one sub-item. A null list or one
                // with 0 or 1 entries gives 2; for example, 3 sub-items give 1 and a single
                // sub-item gives 2.
                Utility.Tool.XmlHelper.XmlAdd(xeChild, "lx", hl.Items != null && hl.Items.Count > 1 ? 1 : 2);
            }
        }
    }
}
